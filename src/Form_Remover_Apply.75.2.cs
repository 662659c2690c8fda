/*
 * Removes every trace of two driver name fragments from an offline Windows image by running a
 * chain of shell commands through one shared Process, starting and awaiting each in turn. For each
 * fragment it finds matching directories and files under the mounted image folder and matching
 * keys under HKLM\WR8_Software and HKLM\WR8_System. It makes the Administrators group owner of
 * each match with SetACL.exe, grants that group full control, then deletes the match. When
 * ActivateBootMount is checked, the first fragment is also removed from the boot image folder and
 * its WR8_Boot_ hives. An exception skips the remaining steps and calls RemoverApply_Error, and
 * totalCompo is reported to the background worker either way.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Directory holding SetACL.exe; every pass runs Folder_Apps\SetACL.exe twice for each
        /// match, once for the owner and once for the access entry.
        /// </summary>
        private string Folder_Apps;
        /// <summary>
        /// Reused for every pass; only StartInfo.Arguments changes between runs, so its executable
        /// and other StartInfo settings must already name a shell that accepts a /C command line.
        /// </summary>
        private Process Remove_Process;
        /// <summary>
        /// Value passed to ReportProgress when this method ends, after success or a caught failure
        /// alike.
        /// </summary>
        private int totalCompo;
        /// <summary>
        /// Root of the mounted install image searched by the file-system passes; the registry
        /// passes do not use it.
        /// </summary>
        private string WR8_MountFolder;
        /// <summary>
        /// Root of the mounted boot image, searched only when ActivateBootMount is checked.
        /// </summary>
        private string WR8_MountBootFolder;
        /// <summary>
        /// Name fragment matched against directory paths, file names and registry key names; it is
        /// set before each group of passes and read while each command string is built.
        /// </summary>
        private string component_Removed;
        /// <summary>
        /// Search root for the next pass: a path relative to the mount folder for file passes, or a
        /// full registry key for REG QUERY passes.
        /// </summary>
        private string folder_Removed;
        /// <summary>
        /// Receives the progress report at the end; ReportProgress throws InvalidOperationException
        /// unless the worker's WorkerReportsProgress is true.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bGW_RemoverApply;
        /// <summary>
        /// Its Checked state decides whether the boot-image passes run.
        /// </summary>
        private CheckBox ActivateBootMount;
        /// <summary>
        /// Runs 25 passes in order: eight on the install image for "netmyk", the same eight for
        /// "ykinx", then, if the box is checked, nine on the boot image for "netmyk" only. Each
        /// pass is one FOR /F loop that lists targets and then takes, opens up and deletes each
        /// one.
        /// </summary>
        private void RemoveDrivers_NetworkEthernetMarvellYukon()
        {
            // Compared with ActivateBootMount.Checked below, so the boot passes run only when the
            // box is checked.
            bool flag1 = true;
            Exception exception1 = (Exception)null;
            // Prefix for the error text built in the catch block.
            string text1 = null;
            try
            {
                this.component_Removed = "netmyk";
                this.folder_Removed = "Windows\\winsxs";
                // %X has one percent sign because the loop runs on a /C command line, not in a
                // batch file, and ^| escapes the pipe so it belongs to the listing inside the
                // parentheses. DIR /A:D /B /S prints every subdirectory's full path, and findstr
                // /C: keeps lines containing the fragment as a literal, case-sensitive substring.
                // tokens=* hands each whole line to %X. Making Administrators (S-1-5-32-544) owner
                // first lets the next SetACL call grant full control, and only then does RD /S /Q
                // delete the tree.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Each step is awaited before the next Start, because WaitForExit only waits for
                // the most recently started process.
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Reassigned to the same folder, because the next pass searches winsxs again, this
                // time for file names.
                this.folder_Removed = "Windows\\winsxs";
                // WHERE /r walks the folder recursively and prints each file whose name matches
                // *fragment*, a wildcard match that ignores case; DEL /F /Q force-deletes each
                // match without prompting, and /A:A limits it to files with the archive attribute
                // set.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // Directory pass over the driver store's FileRepository. Example: with
                // WR8_MountFolder "D:\Mount", the listing may yield
                // D:\Mount\Windows\System32\DriverStore\FileRepository\x_netmyk_y and also a
                // folder inside it, since findstr tests the whole path. FOR /F reads the full
                // listing before the loop body runs, so the inner folder's RD comes after its
                // parent is gone and finds nothing to remove.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\Inf";
                // File pass over Windows\Inf for names containing the fragment.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // File pass over the whole DriverStore, recursively, which also covers what the
                // FileRepository directory pass left in place.
                this.folder_Removed = "Windows\\System32\\DriverStore";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                // REG QUERY /S /K /F searches key names only, recursively, for the wildcard
                // pattern and prints the full path of each matching key. SetACL with -ot reg sets
                // the owner and full control on that key, then REG DELETE /F removes it with its
                // subkeys without asking. The hive must already be loaded under HKLM\WR8_Software,
                // or the query yields no keys and nothing is deleted.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                // Same key-name search under ControlSet001\Services of the hive loaded as
                // WR8_System.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                // Same key-name search under DriverDatabase of the hive loaded as WR8_System.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Second fragment; the eight passes above repeat unchanged with it.
                this.component_Removed = "ykinx";
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\Inf";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\System32\\DriverStore";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Releases the shell process's resources once the install-image passes are done;
                // the boot-image passes below call Start again on the same object.
                this.Remove_Process.Close();
                // flag1 is always true here, so this is a plain test of the checkbox.
                if (this.ActivateBootMount.Checked == flag1)
                {
                    // Reset because component_Removed still holds "ykinx"; only "netmyk" is
                    // removed from the boot image.
                    this.component_Removed = "netmyk";
                    this.folder_Removed = "Windows\\System32";
                    // The boot passes build on WR8_MountBootFolder and include a System32
                    // directory pass, which the install-image passes do not have.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\winsxs";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\Inf";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\System32";
                    // File pass over the boot image's System32, after its matching directories
                    // were removed above.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // File pass over winsxs\Manifests, catching matching files that were not
                    // inside a matched directory.
                    this.folder_Removed = "Windows\\winsxs\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Written with the long root name HKEY_LOCAL_MACHINE, which REG accepts the
                    // same as HKLM.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // SideBySide\Winners is searched only in the boot image's software hive.
                    this.folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Releases the process again after the last boot-image pass.
                    this.Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // A failing Start or WaitForExit lands here and skips the remaining passes; files
                // and keys already deleted stay deleted.
                var exception2 = ex;
                // text1 is null, and concatenating null in C# adds an empty string, so str holds
                // just the exception message.
                string str = text1 + exception2.Message + "";
                // Error handling is passed to RemoverApply_Error; control then falls through to
                // the progress report.
                RemoverApply_Error();
            }
            // Reached after success and after a caught failure alike, so the worker gets
            // totalCompo from this method in both cases.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
