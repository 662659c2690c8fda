/*
 * Strips the driver components whyperkbd, wnetvsc.inf and dc21x4vm from a Windows image mounted
 * under WR8_MountFolder, along with matching registry keys under HKLM\WR8_Software and
 * HKLM\WR8_System. Each pass rewrites the arguments of the shared Remove_Process and starts a
 * command-interpreter FOR /F loop (the /C syntax of cmd.exe). The loop lists matching folders,
 * files or keys. For each hit, SetACL.exe from Folder_Apps makes the Administrators SID owner and
 * grants it full control, and then the item is deleted. Passes run strictly one after another,
 * because each waits for the process to exit before the next overwrites the arguments. Both
 * methods share component_Removed and folder_Removed as scratch state, and each ends by reporting
 * totalCompo through bGW_RemoverApply, on success and after RemoverApply_Error alike.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace BelraTro
{
    /// <summary>
    ///     Application Removal ------------------------------------------------------------------------------------------
    /// </summary>
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Folder holding SetACL.exe. It is inserted inside quotes together with "\SetACL.exe", so
        /// a space in this path does not split the command.
        /// </summary>
        private string Folder_Apps;
        /// <summary>
        /// One Process object is reused for every pass. Only StartInfo.Arguments changes between
        /// runs, so the rest of StartInfo must already describe a program that accepts /C followed
        /// by a command line. Every Start is followed by WaitForExit, so one pass is never still
        /// running when the next one rewrites the arguments.
        /// </summary>
        private Process Remove_Process;
        /// <summary>
        /// Passed to ReportProgress at the end of each removal method. Neither method here changes
        /// it, so whatever value it holds when a method ends is what gets reported.
        /// </summary>
        private int totalCompo;
        /// <summary>
        /// Root of the mounted image. Each file pass appends a backslash and a relative folder, so
        /// with WR8_MountFolder = C:\Mount and folder_Removed = Windows\Inf the searched path is
        /// C:\Mount\Windows\Inf. Registry passes do not use it.
        /// </summary>
        private string WR8_MountFolder;

        #region Removing Drivers

        #region HyperVKeyboard

        /// <summary>
        /// Search text for every pass. findstr /C: uses it as a literal substring on folder paths,
        /// while WHERE and REG QUERY /F get it wrapped as *text*. It is set once per driver and
        /// kept for all of that driver's passes.
        /// </summary>
        private string component_Removed;
        /// <summary>
        /// Scope of the current pass. For file passes it is a path relative to WR8_MountFolder; for
        /// registry passes it is a full key path. It is overwritten before every pass and shared by
        /// both methods, so its value only means something while one of them is running.
        /// </summary>
        private string folder_Removed;

        /// <summary>
        /// Removes everything matching whyperkbd in three stages: whole folders under
        /// DriverStore\FileRepository and winsxs, then loose files under Inf, DriverStore and
        /// winsxs\Manifests, then keys under SideBySide\Winners. The folder passes come first, so
        /// the later DriverStore file search only meets matching files that sat outside the folders
        /// already deleted. An exception from any pass skips the rest, but progress is still
        /// reported.
        /// </summary>
        private void RemoveDrivers_HyperVKeyboard()
        {
            string msg = null;
            Exception e = null;

            try
            {
                // whyperkbd.sys --------------------------------------------------------------------------

                // File Delete

                component_Removed = "whyperkbd";

                // First folder pass: matching directories under DriverStore\FileRepository are
                // deleted whole, together with their contents.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // FOR /F with tokens=* runs the DO part once per output line and takes the whole
                // line as %X, so paths containing spaces stay intact. DIR /A:D /B /S prints the
                // full path of every folder below the root, and findstr /C: keeps the lines that
                // contain component_Removed as a literal, case-sensitive substring. The pipe is
                // written ^| so it belongs to the quoted listing command instead of ending the FOR
                // line. A single % works because this text runs as a command line, not from a
                // batch file.
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                                                     + WR8_MountFolder + "\\" + folder_Removed
                                                     + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // For each folder found, SetACL first makes the group with SID S-1-5-32-544
                // (built-in Administrators) owner of the folder and all its contents (-rec
                // cont_obj). It then grants that group full control, and only after that does RD
                // /S /Q remove the tree without prompting. Ownership comes first because an owner
                // can rewrite permissions even when the current ones deny access. The & separators
                // run each command whether or not the previous one succeeded.
                Remove_Process.Start();
                // Blocks until this pass ends, because the next statement overwrites
                // StartInfo.Arguments and starts the same Process again. The exit code is not
                // read, so a pass that finds nothing counts as finished just like one that deleted
                // items.
                Remove_Process.WaitForExit();

                // Same folder pass over all of winsxs: any directory whose full path contains
                // whyperkbd is owned, granted and removed.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                                                     + WR8_MountFolder + "\\" + folder_Removed
                                                     + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // File passes replace the listing with WHERE /r, which walks the tree for files
                // matching *whyperkbd*, and they end with DEL /F /Q /A:A instead of RD. /F deletes
                // read-only files, /Q suppresses prompts and /A:A restricts deletion to files that
                // carry the archive attribute. For example, with the mount at C:\Mount the listing
                // is WHERE /r "C:\Mount\Windows\Inf" "*whyperkbd*", which yields full file paths
                // such as one ending in whyperkbd.inf.
                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                                                     + WR8_MountFolder + "\\" + folder_Removed
                                                     + "\" \"*" + component_Removed + "*\"') DO \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Searches the whole DriverStore, not just FileRepository. It therefore reaches
                // matching files in sibling folders after the folder pass above has already
                // removed the matching FileRepository directories.
                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                                                     + WR8_MountFolder + "\\" + folder_Removed
                                                     + "\" \"*" + component_Removed + "*\"') DO \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only winsxs\Manifests is searched for loose files here, whereas the earlier
                // folder pass covered all of winsxs.
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                                                     + WR8_MountFolder + "\\" + folder_Removed
                                                     + "\" \"*" + component_Removed + "*\"') DO \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Registry Delete

                folder_Removed =
                    "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY key /S /K /F "*whyperkbd*" recurses below the key (/S), matches key
                // names only (/K) and uses the pattern given after /F, so the full path of each
                // matching subkey becomes %X. SetACL then runs with -ot reg to take ownership and
                // grant full control, and REG DELETE /F removes that key and its subkeys without
                // asking. The root HKLM\WR8_Software must already exist when this runs; nothing in
                // this method creates or loads it.
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                                                     + folder_Removed + "\" /S /K /F \"*"
                                                     + component_Removed + "*\"') DO \"" + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Releases what the component holds for the last started process. The call sits
                // inside the try, so it is skipped whenever an earlier pass throws.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // Any exception from setting up or starting a pass, such as Start failing to
                // launch the program, lands here and skips every remaining pass for this method.
                // The exception and its message are kept in locals, and RemoverApply_Error is
                // called before falling through to the progress report.
                e = ex;
                msg = "" + e.Message + "";

                RemoverApply_Error();
            }

            // Reached on both the success path and the failure path, so the worker reports
            // totalCompo once per method call. ReportProgress throws InvalidOperationException
            // unless bGW_RemoverApply has WorkerReportsProgress enabled, and the value reaches the
            // ProgressChanged handler as ProgressPercentage.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion HyperVKeyboard

        #region HyperVNetwork

        /// <summary>
        /// Runs the same kinds of passes for two names in turn, first wnetvsc.inf and then
        /// dc21x4vm. Each name gets winsxs folders and files, FileRepository folders, Inf and
        /// DriverStore files, and then keys under CurrentVersion\Setup, ControlSet001\Services and
        /// DriverDatabase. Both names share one try, so an exception during the wnetvsc.inf passes
        /// also skips every dc21x4vm pass before progress is reported.
        /// </summary>
        private void RemoveDrivers_HyperVNetwork()
        {
            string msg = null;
            Exception e = null;

            try
            {
                // netvsc.sys --------------------------------------------------------------------------

                component_Removed = "wnetvsc.inf";

                // File Delete

                folder_Removed = "Windows\\winsxs";
                // The search text includes the .inf extension, so findstr keeps only folder paths
                // that contain the full text wnetvsc.inf; a path containing only wnetvsc without
                // that extension does not match.
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                                                     + WR8_MountFolder + "\\" + folder_Removed
                                                     + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";
                // Second pass over the same winsxs root, this time for files. The folder pass has
                // already removed matching directories, so WHERE now finds matching files
                // elsewhere. The pattern *wnetvsc.inf* matches a file named wnetvsc.inf but not
                // one named wnetvsc.sys.
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                                                     + WR8_MountFolder + "\\" + folder_Removed
                                                     + "\" \"*" + component_Removed + "*\"') DO \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // DriverStore\FileRepository folders whose paths contain wnetvsc.inf are removed
                // whole here, before the Inf and DriverStore file passes below.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                                                     + WR8_MountFolder + "\\" + folder_Removed
                                                     + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\Inf";
                // Loose files under Windows\Inf whose names contain wnetvsc.inf are owned, granted
                // and deleted, subject to the archive-attribute filter of DEL /A:A.
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                                                     + WR8_MountFolder + "\\" + folder_Removed
                                                     + "\" \"*" + component_Removed + "*\"') DO \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // This waits for the Inf pass before the DriverStore file pass starts.
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\DriverStore";
                // DriverStore-wide file pass. It runs after the FileRepository folder pass, so it
                // only reaches matching files left outside the removed directories.
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                                                     + WR8_MountFolder + "\\" + folder_Removed
                                                     + "\" \"*" + component_Removed + "*\"') DO \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Registry Delete

                folder_Removed =
                    "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                // Subkeys of CurrentVersion\Setup under the WR8_Software root whose names contain
                // wnetvsc.inf are removed. The three registry passes then run in the order Setup,
                // Services, DriverDatabase, each with its own owner, grant and delete chain per
                // key.
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                                                     + folder_Removed + "\" /S /K /F \"*"
                                                     + component_Removed + "*\"') DO \"" + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                // Because /S makes the search recursive, any key at any depth under
                // ControlSet001\Services whose name contains the text is deleted along with its
                // subkeys. Parent keys whose own names do not match are kept.
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                                                     + folder_Removed + "\" /S /K /F \"*"
                                                     + component_Removed + "*\"') DO \"" + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                // Same owner, grant and delete chain as the two registry passes above. Only the
                // line splitting of the string differs; the command text it builds has the same
                // form.
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                                                     + folder_Removed
                                                     + "\" /S /K /F \"*" + component_Removed
                                                     + "*\"') DO \"" + Folder_Apps
                                                     +
                                                     "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     +
                                                     "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This is the last wait before component_Removed switches to the next name.
                Remove_Process.WaitForExit();


                // dc21x4vm.sys --------------------------------------------------------------------------

                component_Removed = "dc21x4vm";

                // File Delete

                folder_Removed = "Windows\\winsxs";
                // Folder pass over winsxs for dc21x4vm. Because it runs before the file pass
                // below, files inside the removed directories are already gone when WHERE
                // searches.
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                                                     + WR8_MountFolder + "\\" + folder_Removed
                                                     + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                                                     + WR8_MountFolder + "\\" + folder_Removed
                                                     + "\" \"*" + component_Removed + "*\"') DO \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // FileRepository folders whose paths contain dc21x4vm are removed whole, mirroring
                // the wnetvsc.inf folder pass.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                                                     + WR8_MountFolder + "\\" + folder_Removed
                                                     + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                                                     + WR8_MountFolder + "\\" + folder_Removed
                                                     + "\" \"*" + component_Removed + "*\"') DO \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // As in the first driver's DriverStore file pass, only files outside the
                // FileRepository folders removed above can still match here.
                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                                                     + WR8_MountFolder + "\\" + folder_Removed
                                                     + "\" \"*" + component_Removed + "*\"') DO \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Registry Delete

                folder_Removed =
                    "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                // Registry stage for dc21x4vm, in the same Setup, Services, DriverDatabase order
                // used for wnetvsc.inf.
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                                                     + folder_Removed + "\" /S /K /F \"*"
                                                     + component_Removed + "*\"') DO \"" + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                                                     + folder_Removed + "\" /S /K /F \"*"
                                                     + component_Removed + "*\"') DO \"" + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner"
                                                     +
                                                     " -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                                                     + folder_Removed
                                                     + "\" /S /K /F \"*" + component_Removed
                                                     + "*\"') DO \"" + Folder_Apps
                                                     +
                                                     "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""
                                                     + Folder_Apps
                                                     +
                                                     "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Final pass of the method. Close follows only after this process has exited, so
                // no started process is still running when the object is released.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // An exception in either driver's passes ends up here. RemoverApply_Error is
                // called once, and progress is still reported below.
                e = ex;
                msg = "" + e.Message + "";

                RemoverApply_Error();
            }

            // Reports totalCompo whether or not the passes completed, which keeps the worker's
            // progress moving past this component even after a failure.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion HyperVNetwork

        #endregion Removing Drivers

        #region Application Removal

        /// <summary>
        /// Worker whose ReportProgress each removal method calls as its last step. ProgressChanged
        /// is raised through the synchronization context captured when the worker was started,
        /// which for a form is normally the UI thread, so handlers there can update controls while
        /// the passes run on the worker thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bGW_RemoverApply;

        #endregion Application Removal
    }
}
