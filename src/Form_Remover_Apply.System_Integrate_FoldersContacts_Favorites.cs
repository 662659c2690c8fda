/*
 * Applies the "System" group of image edits for one XML item. Element_System reads attribute 1 of
 * item i in Xml_Temp_BelraTro_List and routes to one handler, and each handler shown here reads
 * attribute 3 of that same item as its input. The integrate handlers build cmd /C command lines
 * that run DISM against the mounted image at WR8_MountFolder through the shared Remove_Process,
 * and wait for each run before going on. The folder handlers call Reg_WindowsMount, then write
 * Explorer shell-folder values and a RunOnce cleanup command under HKEY_LOCAL_MACHINE\WR8_Default.
 * Every handler catches its own exceptions, calls RemoverApply_Error, and then reports progress
 * with totalCompo, so the field i must name the item before the dispatch runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.DirectoryServices;
using Microsoft.Win32;
namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Dispatches on the label in attribute 1 of item i. The checks are separate ifs rather
        /// than else-if, but the labels are distinct, so at most one handler runs per call. A label
        /// that matches none of them does nothing and reports no progress from here.
        /// XmlAttributeCollection.Item returns null for an index past the end, so an item with
        /// fewer than two attributes throws on InnerText, outside any try block in this method.
        /// </summary>
        private void Element_System()
        {
			// The == comparison is ordinal and case-sensitive, so the label in the XML must match
			// each literal character for character.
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
        /// Checks a value before it is spliced between quotes in a command line, and throws
        /// ArgumentException naming the path when any character from Path.GetInvalidPathChars
        /// appears. A null or empty path passes. Callers run it inside their try blocks, so a
        /// rejection is reported through RemoverApply_Error and the command is never started.
        /// </summary>
        private static void EnsureCommandPath(string path)
        {
            // IndexOfAny returns -1 when no character matches, so any hit at index 0 or later
            // rejects the whole value; for example C:\Drv|x fails because | is in the invalid set.
            if (path != null && path.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                throw new ArgumentException("Illegal characters in path: " + path);
            }
        }

        /// <summary>
        /// Adds every driver package found under the folder in attribute 3 to the offline image in
        /// one cmd run. WHERE /r lists each *.inf file recursively, and FOR /F hands each listed
        /// path to its own DISM /Add-Driver call, so the number of DISM calls equals the number of
        /// .inf files found.
        /// </summary>
        private void System_IntegrateDrivers()
        {
            string text = null;
            Exception ex = null;
            try
            {
                // An empty attribute 3 means nothing was chosen for this item, so the whole step
                // is skipped, but progress is still reported after the try block.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    // Both values are checked before either is quoted into the command, so an
                    // invalid character in either stops the step before Remove_Process starts.
                    EnsureCommandPath(this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText);
                    EnsureCommandPath(this.WR8_MountFolder);
                    // The console window is shown only for this run. It is hidden again
                    // afterwards, and the catch block also sets it back to true, so later users of
                    // the shared Remove_Process start hidden unless they change it.
                    this.Remove_Process.StartInfo.CreateNoWindow = false;
                    // With attribute 3 = C:\Drv and mount folder C:\Mount the arguments read /C
                    // FOR /F "tokens=* delims= " %X IN ('WHERE /r "C:\Drv" "*.inf"') DO DISM
                    // /Image:"C:\Mount" /Add-Driver /Driver:"%X" /ForceUnsigned. tokens=* keeps
                    // each whole path as one token even with spaces, and %X takes a single percent
                    // sign because the loop runs on a /C command line, not from a batch file.
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
					this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText,
					"\" \"*.inf\"') DO DISM /Image:\"",
					this.WR8_MountFolder,
					"\" /Add-Driver /Driver:\"%X\" /ForceUnsigned"
				});
                    this.Remove_Process.Start();
                    // WaitForExit with no timeout blocks until cmd has finished the whole loop,
                    // which keeps this step from overlapping the next one.
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.StartInfo.CreateNoWindow = true;
                    // Close frees the resources of the finished run. The same Remove_Process
                    // object is started again by later handlers.
                    this.Remove_Process.Close();
                }
            }
            catch (Exception ex2)
            {
                // RemoverApply_Error reports the failure. CreateNoWindow is set back to true here
                // because an exception thrown after it was set to false, for example by Start,
                // would otherwise leave the window setting false for the next command.
                ex = ex2;
                text = "" + ex.Message + "";
                this.RemoverApply_Error();
                this.Remove_Process.StartInfo.CreateNoWindow = true;
            }
            // Runs on success, failure and skip alike, so each dispatched item reports progress
            // exactly once, always with the value in totalCompo.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Enables the NetFx3 feature in the offline image and uses the folder in attribute 3 as
        /// the payload source. /LimitAccess stops DISM from contacting Windows Update, so the
        /// needed files must already be in that folder.
        /// </summary>
        private void System_IntegrateNetFramwork35()
        {
            string text = null;
            Exception ex = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    EnsureCommandPath(this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText);
                    EnsureCommandPath(this.WR8_MountFolder);
                    this.Remove_Process.StartInfo.CreateNoWindow = false;
                    // With attribute 3 = D:\sources\sxs and mount folder C:\Mount this gives /C
                    // DISM /Image:"C:\Mount" /Enable-Feature /FeatureName:NetFx3
                    // /source:"D:\sources\sxs" /LimitAccess.
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C DISM /Image:\"",
					this.WR8_MountFolder,
					"\" /Enable-Feature /FeatureName:NetFx3 /source:\"",
					this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText,
					"\" /LimitAccess"
				});
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.StartInfo.CreateNoWindow = true;
                    this.Remove_Process.Close();
                }
            }
            catch (Exception ex2)
            {
                ex = ex2;
                text = "" + ex.Message + "";
                this.RemoverApply_Error();
                this.Remove_Process.StartInfo.CreateNoWindow = true;
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Installs update packages into the offline image in two phases from the folder in
        /// attribute 3. The first phase goes through a fixed list of .msu names in its Update_1
        /// subfolder and makes one DISM /Add-Package call per file present, in list order. The
        /// second phase hands the Updates subfolder to DISM in one call. Both phases share a
        /// scratch directory under Folder_Apps.
        /// </summary>
        private void System_IntegrateUpdates()
        {
            string text = null;
            Exception ex = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    EnsureCommandPath(this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText);
                    EnsureCommandPath(this.WR8_MountFolder);
                    // Folder_Apps is checked as well because it appears in the /ScratchDir
                    // argument of every DISM command below.
                    EnsureCommandPath(this.Folder_Apps);
                    // Scratch always starts empty. It is created when absent, and otherwise
                    // deleted recursively and created again, so files left from an earlier run do
                    // not reach DISM.
                    if (!Directory.Exists("" + this.Folder_Apps + "\\Scratch"))
                    {
                        Directory.CreateDirectory("" + this.Folder_Apps + "\\Scratch");
                    }
                    else
                    {
                        if (Directory.Exists("" + this.Folder_Apps + "\\Scratch"))
                        {
                            Directory.Delete("" + this.Folder_Apps + "\\Scratch", true);
                            Directory.CreateDirectory("" + this.Folder_Apps + "\\Scratch");
                        }
                    }
                    this.Remove_Process.StartInfo.CreateNoWindow = false;
                    // num counts the files in Update_1 and all its subfolders, or is 0 when
                    // Update_1 does not exist, so a missing folder skips the first phase without
                    // throwing. Example: attribute 3 = D:\Pkg with only
                    // D:\Pkg\Update_1\Windows8.1-KB2919355-x64.msu present gives num = 1, and of
                    // the fourteen checks below only the KB2919355-x64 check starts DISM.
                    int num = Directory.Exists("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\\Update_1") ? Directory.GetFiles("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\\Update_1", "*.*", SearchOption.AllDirectories).Length : 0;
                    // Each package is looked up by its exact file name directly in Update_1. A
                    // file with any other name, or in a subfolder, adds to num but is never
                    // installed by this phase.
                    if (num > 0)
                    {
                        // The order of these checks is the order of installation. Each x86 file is
                        // tried before its x64 twin, and each run finishes before the next check.
                        // When both architectures are present, both are attempted.
                        if (File.Exists("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\\Update_1\\Windows8.1-KB2919442-x86.msu"))
                        {
                            // Every Update_1 call adds /IgnoreCheck, which the Updates-folder call
                            // below leaves out, and points /ScratchDir at the freshly emptied
                            // Folder_Apps\Scratch.
                            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
						{
							"/C DISM /Image:\"",
							this.WR8_MountFolder,
							"\" /Add-Package /PackagePath:\"",
							this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText,
							"\\Update_1\\Windows8.1-KB2919442-x86.msu\" /ScratchDir:\"",
							this.Folder_Apps,
							"\\Scratch\" /IgnoreCheck"
						});
                            this.Remove_Process.Start();
                            this.Remove_Process.WaitForExit();
                        }
                        if (File.Exists("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\\Update_1\\Windows8.1-KB2919442-x64.msu"))
                        {
                            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
						{
							"/C DISM /Image:\"",
							this.WR8_MountFolder,
							"\" /Add-Package /PackagePath:\"",
							this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText,
							"\\Update_1\\Windows8.1-KB2919442-x64.msu\" /ScratchDir:\"",
							this.Folder_Apps,
							"\\Scratch\" /IgnoreCheck"
						});
                            this.Remove_Process.Start();
                            this.Remove_Process.WaitForExit();
                        }
                        if (File.Exists("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\\Update_1\\Windows8.1-KB2919355-x86.msu"))
                        {
                            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
						{
							"/C DISM /Image:\"",
							this.WR8_MountFolder,
							"\" /Add-Package /PackagePath:\"",
							this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText,
							"\\Update_1\\Windows8.1-KB2919355-x86.msu\" /ScratchDir:\"",
							this.Folder_Apps,
							"\\Scratch\" /IgnoreCheck"
						});
                            this.Remove_Process.Start();
                            this.Remove_Process.WaitForExit();
                        }
                        if (File.Exists("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\\Update_1\\Windows8.1-KB2919355-x64.msu"))
                        {
                            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
						{
							"/C DISM /Image:\"",
							this.WR8_MountFolder,
							"\" /Add-Package /PackagePath:\"",
							this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText,
							"\\Update_1\\Windows8.1-KB2919355-x64.msu\" /ScratchDir:\"",
							this.Folder_Apps,
							"\\Scratch\" /IgnoreCheck"
						});
                            this.Remove_Process.Start();
                            this.Remove_Process.WaitForExit();
                        }
                        if (File.Exists("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\\Update_1\\Windows8.1-KB2932046-x86.msu"))
                        {
                            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
						{
							"/C DISM /Image:\"",
							this.WR8_MountFolder,
							"\" /Add-Package /PackagePath:\"",
							this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText,
							"\\Update_1\\Windows8.1-KB2932046-x86.msu\" /ScratchDir:\"",
							this.Folder_Apps,
							"\\Scratch\" /IgnoreCheck"
						});
                            this.Remove_Process.Start();
                            this.Remove_Process.WaitForExit();
                        }
                        if (File.Exists("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\\Update_1\\Windows8.1-KB2932046-x64.msu"))
                        {
                            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
						{
							"/C DISM /Image:\"",
							this.WR8_MountFolder,
							"\" /Add-Package /PackagePath:\"",
							this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText,
							"\\Update_1\\Windows8.1-KB2932046-x64.msu\" /ScratchDir:\"",
							this.Folder_Apps,
							"\\Scratch\" /IgnoreCheck"
						});
                            this.Remove_Process.Start();
                            this.Remove_Process.WaitForExit();
                        }
                        if (File.Exists("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\\Update_1\\Windows8.1-KB2959977-x86.msu"))
                        {
                            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
						{
							"/C DISM /Image:\"",
							this.WR8_MountFolder,
							"\" /Add-Package /PackagePath:\"",
							this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText,
							"\\Update_1\\Windows8.1-KB2959977-x86.msu\" /ScratchDir:\"",
							this.Folder_Apps,
							"\\Scratch\" /IgnoreCheck"
						});
                            this.Remove_Process.Start();
                            this.Remove_Process.WaitForExit();
                        }
                        if (File.Exists("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\\Update_1\\Windows8.1-KB2959977-x64.msu"))
                        {
                            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
						{
							"/C DISM /Image:\"",
							this.WR8_MountFolder,
							"\" /Add-Package /PackagePath:\"",
							this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText,
							"\\Update_1\\Windows8.1-KB2959977-x64.msu\" /ScratchDir:\"",
							this.Folder_Apps,
							"\\Scratch\" /IgnoreCheck"
						});
                            this.Remove_Process.Start();
                            this.Remove_Process.WaitForExit();
                        }
                        if (File.Exists("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\\Update_1\\Windows8.1-KB2937592-x86.msu"))
                        {
                            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
						{
							"/C DISM /Image:\"",
							this.WR8_MountFolder,
							"\" /Add-Package /PackagePath:\"",
							this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText,
							"\\Update_1\\Windows8.1-KB2937592-x86.msu\" /ScratchDir:\"",
							this.Folder_Apps,
							"\\Scratch\" /IgnoreCheck"
						});
                            this.Remove_Process.Start();
                            this.Remove_Process.WaitForExit();
                        }
                        if (File.Exists("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\\Update_1\\Windows8.1-KB2937592-x64.msu"))
                        {
                            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
						{
							"/C DISM /Image:\"",
							this.WR8_MountFolder,
							"\" /Add-Package /PackagePath:\"",
							this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText,
							"\\Update_1\\Windows8.1-KB2937592-x64.msu\" /ScratchDir:\"",
							this.Folder_Apps,
							"\\Scratch\" /IgnoreCheck"
						});
                            this.Remove_Process.Start();
                            this.Remove_Process.WaitForExit();
                        }
                        if (File.Exists("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\\Update_1\\Windows8.1-KB2938439-x86.msu"))
                        {
                            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
						{
							"/C DISM /Image:\"",
							this.WR8_MountFolder,
							"\" /Add-Package /PackagePath:\"",
							this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText,
							"\\Update_1\\Windows8.1-KB2938439-x86.msu\" /ScratchDir:\"",
							this.Folder_Apps,
							"\\Scratch\" /IgnoreCheck"
						});
                            this.Remove_Process.Start();
                            this.Remove_Process.WaitForExit();
                        }
                        if (File.Exists("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\\Update_1\\Windows8.1-KB2938439-x64.msu"))
                        {
                            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
						{
							"/C DISM /Image:\"",
							this.WR8_MountFolder,
							"\" /Add-Package /PackagePath:\"",
							this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText,
							"\\Update_1\\Windows8.1-KB2938439-x64.msu\" /ScratchDir:\"",
							this.Folder_Apps,
							"\\Scratch\" /IgnoreCheck"
						});
                            this.Remove_Process.Start();
                            this.Remove_Process.WaitForExit();
                        }
                        if (File.Exists("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\\Update_1\\Windows8.1-KB2934018-x86.msu"))
                        {
                            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
						{
							"/C DISM /Image:\"",
							this.WR8_MountFolder,
							"\" /Add-Package /PackagePath:\"",
							this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText,
							"\\Update_1\\Windows8.1-KB2934018-x86.msu\" /ScratchDir:\"",
							this.Folder_Apps,
							"\\Scratch\" /IgnoreCheck"
						});
                            this.Remove_Process.Start();
                            this.Remove_Process.WaitForExit();
                        }
                        if (File.Exists("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\\Update_1\\Windows8.1-KB2934018-x64.msu"))
                        {
                            this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
						{
							"/C DISM /Image:\"",
							this.WR8_MountFolder,
							"\" /Add-Package /PackagePath:\"",
							this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText,
							"\\Update_1\\Windows8.1-KB2934018-x64.msu\" /ScratchDir:\"",
							this.Folder_Apps,
							"\\Scratch\" /IgnoreCheck"
						});
                            this.Remove_Process.Start();
                            this.Remove_Process.WaitForExit();
                        }
                    }
                    num = 0;
                    // The recursive file count under Updates only decides whether the single DISM
                    // call below runs. The count is not used to pick files.
                    num = Directory.GetFiles("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\\Updates", "*.*", SearchOption.AllDirectories).Length;
                    if (num > 0)
                    {
                        // The Updates folder itself is the /PackagePath, so DISM gets the whole
                        // folder in one call. Example: attribute 3 = D:\Pkg and Folder_Apps =
                        // C:\App give /C DISM /Image:"<mount>" /Add-Package
                        // /PackagePath:"D:\Pkg\Updates" /ScratchDir:"C:\App\Scratch".
                        this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C DISM /Image:\"",
						this.WR8_MountFolder,
						"\" /Add-Package /PackagePath:\"",
						this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText,
						"\\Updates\" /ScratchDir:\"",
						this.Folder_Apps,
						"\\Scratch\""
					});
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                    }
                    // Scratch is removed only on this path. The catch block resets CreateNoWindow
                    // but does not delete it, and the emptying step at the start of the next run
                    // of this method clears it instead.
                    this.Remove_Process.StartInfo.CreateNoWindow = true;
                    if (Directory.Exists("" + this.Folder_Apps + "\\Scratch"))
                    {
                        Directory.Delete("" + this.Folder_Apps + "\\Scratch", true);
                    }
                    this.Remove_Process.Close();
                }
            }
            catch (Exception ex2)
            {
                ex = ex2;
                text = "" + ex.Message + "";
                this.RemoverApply_Error();
                this.Remove_Process.StartInfo.CreateNoWindow = true;
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Redirects the Contacts folder to the path in attribute 3 and schedules removal of the
        /// old folder. Both Explorer keys get the same path, Shell Folders as REG_SZ and User Shell
        /// Folders as REG_EXPAND_SZ, so a value such as D:\Users\%USERNAME%\Contacts is expanded
        /// when read from the second key. The value name is the known-folder ID for Contacts.
        /// </summary>
        private void System_FoldersContacts()
        {
            string text = null;
            Exception ex = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    // Reg_WindowsMount is called before any write under
                    // HKEY_LOCAL_MACHINE\WR8_Default, here and in each folder handler below.
                    this.Reg_WindowsMount();
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", "{56784854-C6CB-462B-8169-88E350ACB882}", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "", RegistryValueKind.String);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders", "{56784854-C6CB-462B-8169-88E350ACB882}", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "", RegistryValueKind.ExpandString);
                    // REG ADD with /F /V and no /D writes the named RunOnce value as an empty
                    // string and replaces any existing value without a prompt. Registry.SetValue
                    // then stores the real command under the same name. This run leaves
                    // CreateNoWindow alone, so it uses whatever setting the shared Remove_Process
                    // was left with.
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\RunOnce\" /F /V \"FolderRemove_Contacts\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                    // The command is stored as REG_SZ, so %USERPROFILE% stays literal in the
                    // registry and is expanded by cmd.exe when the RunOnce entry runs. RMDIR /S /Q
                    // then deletes the old Contacts folder and everything in it without asking.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\RunOnce", "FolderRemove_Contacts", "cmd.exe /c RMDIR /S /Q \"%USERPROFILE%\\Contacts\"", RegistryValueKind.String);
                }
            }
            catch (Exception ex2)
            {
                // No process setting is reset in this catch. The error is only reported, and
                // progress still follows.
                ex = ex2;
                text = "" + ex.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Follows the same sequence as the Contacts handler, but here the Explorer value name is
        /// the plain word Desktop rather than a known-folder ID. The RunOnce entry
        /// FolderRemove_Desktop deletes %USERPROFILE%\Desktop.
        /// </summary>
        private void System_FoldersDesktop()
        {
            string text = null;
            Exception ex = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    this.Reg_WindowsMount();
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", "Desktop", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "", RegistryValueKind.String);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders", "Desktop", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "", RegistryValueKind.ExpandString);
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\RunOnce\" /F /V \"FolderRemove_Desktop\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\RunOnce", "FolderRemove_Desktop", "cmd.exe /c RMDIR /S /Q \"%USERPROFILE%\\Desktop\"", RegistryValueKind.String);
                }
            }
            catch (Exception ex2)
            {
                ex = ex2;
                text = "" + ex.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// The Documents location is stored under the value name Personal in both Explorer keys.
        /// The RunOnce entry and the folder it deletes use the name Documents instead.
        /// </summary>
        private void System_FoldersDocuments()
        {
            string text = null;
            Exception ex = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    this.Reg_WindowsMount();
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", "Personal", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "", RegistryValueKind.String);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders", "Personal", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "", RegistryValueKind.ExpandString);
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\RunOnce\" /F /V \"FolderRemove_Documents\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\RunOnce", "FolderRemove_Documents", "cmd.exe /c RMDIR /S /Q \"%USERPROFILE%\\Documents\"", RegistryValueKind.String);
                }
            }
            catch (Exception ex2)
            {
                ex = ex2;
                text = "" + ex.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Like Contacts, Downloads is keyed in both Explorer keys by its known-folder ID. The
        /// RunOnce entry FolderRemove_Downloads deletes %USERPROFILE%\Downloads.
        /// </summary>
        private void System_FoldersDownloads()
        {
            string text = null;
            Exception ex = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    this.Reg_WindowsMount();
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", "{374DE290-123F-4565-9164-39C4925E467B}", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "", RegistryValueKind.String);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders", "{374DE290-123F-4565-9164-39C4925E467B}", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "", RegistryValueKind.ExpandString);
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\RunOnce\" /F /V \"FolderRemove_Downloads\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\RunOnce", "FolderRemove_Downloads", "cmd.exe /c RMDIR /S /Q \"%USERPROFILE%\\Downloads\"", RegistryValueKind.String);
                }
            }
            catch (Exception ex2)
            {
                ex = ex2;
                text = "" + ex.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Favorites uses the plain value name Favorites in both Explorer keys. Attribute 3 is
        /// written as given, with no check that the path exists, and this step creates no
        /// directory.
        /// </summary>
        private void System_FoldersFavorites()
        {
            string text = null;
            Exception ex = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    this.Reg_WindowsMount();
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders", "Favorites", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "", RegistryValueKind.String);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders", "Favorites", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "", RegistryValueKind.ExpandString);
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\RunOnce\" /F /V \"FolderRemove_Favorites\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\RunOnce", "FolderRemove_Favorites", "cmd.exe /c RMDIR /S /Q \"%USERPROFILE%\\Favorites\"", RegistryValueKind.String);
                }
            }
            catch (Exception ex2)
            {
                ex = ex2;
                text = "" + ex.Message + "";
                this.RemoverApply_Error();
            }
            // Progress for this item is reported even when attribute 3 was empty or a registry
            // write threw, matching every other handler in this file.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
