/*
 * Strips every trace of the adp80xx storage driver from a mounted offline Windows image by running
 * a series of shell commands, one after another, through the form's single reusable
 * Remove_Process. Each step stores a search root in folder_Removed, builds a cmd-style FOR /F line
 * that lists matching folders, files or registry keys, and for each match first takes ownership
 * and grants full access with SetACL before deleting it. The main image under WR8_MountFolder is
 * always processed; a second pass over WR8_MountBootFolder and the WR8_Boot_* hives runs only when
 * ActivateBootMount is checked. Any exception stops the remaining steps, and progress is reported
 * either way.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{

		#region RemoverApply_Drivers_Storage_Adaptec_SAS_Controller

		/// <summary>
		/// Steps run strictly in sequence because every step rewrites StartInfo.Arguments on the
		/// same Process object, so each Start must be followed by WaitForExit before the next
		/// command line is assigned.
		/// </summary>
		private void RemoveDrivers_StorageAdaptecSASController ()
		{
            //REMOVE FUNCTION - ADAPTEC
            Exception e = default(Exception);
            // Collects the exception text in the catch block below.
            string errorMessage = null;
            e = null;
            try {
                // component_Removed is a substring, not an exact name, so every folder, file or
                // key whose path contains adp80xx anywhere is a target. Both fields are instance
                // state and keep their last values after this method returns.
                this.component_Removed = "adp80xx";
                // Folder pass: directories are removed before the individual file passes further
                // down.
                this.folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // DIR /A:D /B /S lists every subdirectory under the root as a full path, and
                // findstr /C:adp80xx keeps only lines containing that literal text; the caret
                // escapes the pipe so cmd runs it inside the FOR's quoted command. For example,
                // with WR8_MountFolder set to C:\Mount, the search root is
                // C:\Mount\Windows\System32\DriverStore\FileRepository. tokens=* with an empty
                // delims passes each full path, spaces included, as %X. For each path, SetACL
                // first sets the owner and then adds a full-control entry, recursing into child
                // containers and objects, so that RD /S /Q can delete the tree.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Blocks until the whole FOR loop has finished, so the next assignment cannot
                // overwrite arguments of a running command.
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Same directory search and delete, now under WinSxS, reusing the Arguments
                // template with the new root.
                this.folder_Removed = "Windows\\WinSxS";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\Inf";
                // File pass: WHERE /r searches the root recursively for file names matching
                // *adp80xx* and prints full paths. DEL /A:A only selects files that have the
                // archive attribute, and /F also removes read-only files once SetACL has granted
                // access.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Driver binaries whose names contain the substring are deleted from
                // System32\Drivers.
                this.folder_Removed = "Windows\\System32\\Drivers";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Covers files under the whole DriverStore that the FileRepository directory pass
                // did not already remove.
                this.folder_Removed = "Windows\\System32\\DriverStore";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Manifest files are matched by file name here, after the WinSxS directory pass
                // has already run.
                this.folder_Removed = "Windows\\WinSxS\\Manifests";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Registry pass: the root is a key path under HKLM, so the image's hives must
                // already be loaded there under these WR8_ names before this runs.
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F searches subkey names recursively for the wildcard pattern.
                // SetACL is called with -ot reg so ownership and access change on keys instead of
                // files, and REG DELETE /F removes each matched key without prompting.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Searches the ControlSet001 service entries in the loaded system hive for keys
                // named after the driver.
                this.folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Last registry step for the main image; removes DriverDatabase keys whose names
                // contain the substring.
                this.folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Releases the resources of the last run; the boot pass below still assigns new
                // arguments and calls Start on the same object.
                this.Remove_Process.Close();
                // The boot image is processed only when this option is checked; otherwise the
                // method goes straight to reporting progress.
                if (this.ActivateBootMount.Checked) {
                    // Set again so the boot pass searches for the same driver name.
                    this.component_Removed = "adp80xx";
                    this.folder_Removed = "Windows\\System32";
                    // Boot pass directory search: identical to the main pass but rooted at
                    // WR8_MountBootFolder and starting from all of Windows\System32 instead of the
                    // FileRepository folder.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\WinSxS";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\Inf";
                    // File search in the boot image's Inf folder, using the same WHERE, SetACL and
                    // DEL sequence as the main pass.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // File search across all of the boot image's System32, including its Drivers
                    // and DriverStore subfolders.
                    this.folder_Removed = "Windows\\System32";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\WinSxS\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Written with the long HKEY_LOCAL_MACHINE root name, which REG QUERY accepts
                    // as the same root as HKLM.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // The remaining boot registry steps repeat the main image's key searches
                    // against the WR8_Boot_* hives.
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
                    // Releases the process after the final boot step.
                    this.Remove_Process.Close();
                }
            } catch (Exception ex) {
                // Any exception, for example from Start, ends the sequence here, so the steps
                // after the failing one never run.
                e = ex;
                errorMessage = errorMessage + "" + e.Message + "";
                // Error handling is passed on to the form's shared error routine.
                this.RemoverApply_Error();
            }
            // Runs after the try/catch whether or not an error occurred, so progress is reported
            // on both paths.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);

        }

		#endregion

	}
}
