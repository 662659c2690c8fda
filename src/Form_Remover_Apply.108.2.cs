/*
 * Removes every trace of the sisraid2 driver from a mounted Windows image by running a series of
 * command-line jobs through one shared process object. Three lambdas build the command text, and
 * they read folder_Removed and component_Removed when called, so each step assigns those fields
 * first, then sets the arguments, starts the process and waits. The driver folders are removed
 * first, then the loose files, then the matching registry keys. The same passes repeat on the boot
 * image only when ActivateBootMount is checked, and progress is reported once at the end.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Any exception stops the remaining steps, calls RemoverApply_Error, and still reaches the
		/// progress report.
		/// </summary>
		private void RemoveDrivers_StorageSISRAIDController()
		{
			// flag is never changed, so the later test simply checks whether the box is checked.
			bool flag = true;
			// Lists every directory under root\folder_Removed, keeps those whose path contains
			// component_Removed, makes Administrators (SID S-1-5-32-544) the owner with full
			// control through SetACL, then removes the tree with RD.
			Func<string, string> folderArguments = root =>
				"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + root + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO "
				+ this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
				+ this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			// Does the same for files: WHERE /r searches recursively for names matching
			// *component*, and after the ownership and ACL change each match is deleted with DEL
			// /F.
			Func<string, string> fileArguments = root =>
				"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + root + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO "
				+ this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
				+ this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
			// Takes no root because folder_Removed holds the full registry path; REG QUERY /S /K
			// /F returns the subkeys whose names match, and each one is deleted with REG DELETE
			// /F.
			Func<string> registryArguments = () =>
				"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO "
				+ this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
				+ this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			try
			{
				// Must be set before any lambda runs, because every command line embeds this
				// value.
				this.component_Removed = "sisraid2";
				this.folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
				// With folder_Removed set to Windows\System32\DriverStore\FileRepository, this
				// searches WR8_MountFolder\Windows\System32\DriverStore\FileRepository for
				// directories whose paths contain sisraid2.
				this.Remove_Process.StartInfo.Arguments = folderArguments(this.WR8_MountFolder);
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\winsxs";
				this.Remove_Process.StartInfo.Arguments = folderArguments(this.WR8_MountFolder);
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\Inf";
				// The file passes run after the directory passes, so they only reach files left
				// outside the folders already removed.
				this.Remove_Process.StartInfo.Arguments = fileArguments(this.WR8_MountFolder);
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\System32\\Drivers";
				this.Remove_Process.StartInfo.Arguments = fileArguments(this.WR8_MountFolder);
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\System32\\DriverStore";
				this.Remove_Process.StartInfo.Arguments = fileArguments(this.WR8_MountFolder);
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\winsxs\\Manifests";
				this.Remove_Process.StartInfo.Arguments = fileArguments(this.WR8_MountFolder);
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// These keys sit under the WR8_Software and WR8_System names below HKLM, so they
				// can only be found while those hives are present at those paths.
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				this.Remove_Process.StartInfo.Arguments = registryArguments();
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
				this.Remove_Process.StartInfo.Arguments = registryArguments();
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
				this.Remove_Process.StartInfo.Arguments = registryArguments();
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
				this.Remove_Process.StartInfo.Arguments = registryArguments();
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Every job above has already been waited on, so nothing is still running when the
				// process is closed.
				this.Remove_Process.Close();
				// The boot passes search Windows\System32 itself rather than the DriverStore
				// folders.
				if (this.ActivateBootMount.Checked == flag)
				{
					this.component_Removed = "sisraid2";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = folderArguments(this.WR8_MountBootFolder);
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.folder_Removed = "Windows\\winsxs";
					this.Remove_Process.StartInfo.Arguments = folderArguments(this.WR8_MountBootFolder);
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.folder_Removed = "Windows\\Inf";
					this.Remove_Process.StartInfo.Arguments = fileArguments(this.WR8_MountBootFolder);
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = fileArguments(this.WR8_MountBootFolder);
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.folder_Removed = "Windows\\winsxs\\Manifests";
					this.Remove_Process.StartInfo.Arguments = fileArguments(this.WR8_MountBootFolder);
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
					this.Remove_Process.StartInfo.Arguments = registryArguments();
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					this.Remove_Process.StartInfo.Arguments = registryArguments();
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
					this.Remove_Process.StartInfo.Arguments = registryArguments();
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
					this.Remove_Process.StartInfo.Arguments = registryArguments();
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.Remove_Process.Close();
				}
			}
			catch (Exception)
			{
				// The steps are not rolled back, so anything deleted before the failure stays
				// deleted.
				this.RemoverApply_Error();
			}
			// totalCompo is reported both on success and after an error.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
	}
}
