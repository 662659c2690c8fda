/*
 * Cleans and shrinks the Windows image mounted at WR8_MountFolder, and the boot image at
 * WR8_MountBootFolder when ActivateBootMount is checked, by building cmd-style /C command lines
 * into the shared Remove_Process and starting it once per step. The form fields component_Removed
 * and folder_Removed are spliced into the command text, so they must be assigned before each
 * Arguments string is built. Removal commands first give ownership and full control to the
 * well-known Administrators SID S-1-5-32-544 using SetACL.exe from Folder_Apps, then delete. Any
 * exception goes to RemoverApply_Error, and afterwards progress is reported through
 * bGW_RemoverApply, in the first method only when the current list item asks for it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		// Find 'Optimizations_WindowsUneededCleanupFiles'

		private void Optimizations_WindowsUneededCleanupFiles()
		{

			try
			{
				// Each pass searches the whole mounted tree for files ending in the given suffix;
				// the field is reused for the next suffix, so the Arguments line must follow each
				// assignment.
				component_Removed = ".log";
				// WHERE /r lists matching paths one per line, and tokens=* with a space delimiter
				// keeps a path containing spaces as one %X value. For each path, SetACL sets the
				// owner and then grants full control so DEL /F /Q can delete it; /A:A limits DEL
				// to files carrying the archive attribute.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\" \"*" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();

				component_Removed = ".log1";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\" \"*" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();

				component_Removed = ".log2";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\" \"*" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();

				component_Removed = ".old";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\" \"*" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();

				// Only this last launch is waited on here, so the file count below runs after it
				// has finished.
				Remove_Process.WaitForExit();

				// The WindowsApps folder is handled only if it exists in the image.
				if (Directory.Exists(WR8_MountFolder + "\\Program Files\\WindowsApps"))
				{
					// Counts every file at any depth, not folders; an empty tree gives 0.
					int appCount = Directory.GetFiles(WR8_MountFolder + "\\Program Files\\WindowsApps", "*.*", SearchOption.AllDirectories).Length;

					// A count of 0 or 1 means the folder is treated as empty and removed; for
					// example, a single leftover file gives 1 and the folder goes, while two files
					// give 2 and it stays.
					if (appCount < 2)
					{
						component_Removed = "WindowsApps";
						folder_Removed = "Program Files";

						// DIR /A:D /B /S lists every subfolder under Program Files, and findstr
						// /C: keeps those whose path contains WindowsApps as a literal substring;
						// ^| escapes the pipe inside the FOR command. This first pass takes
						// ownership and clears the hidden and read-only flags with ATTRIB on each
						// match and what lies below it.
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & ATTRIB -H -R \"%X\" /S /D";
						Remove_Process.Start();

						// The delete pass below must not start until the attributes are cleared,
						// hence this wait.
						Remove_Process.WaitForExit();

						// Same listing and permission steps, then RD /S /Q removes each matching
						// folder tree; RD is issued twice for the same path.
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
						Remove_Process.Start();

						Remove_Process.WaitForExit();
					}
				}

				// Releases the handle of the last run before the boot-image steps reuse
				// Remove_Process.
				Remove_Process.Close();


				// The boot image gets the same four suffix passes, here each waited on before the
				// next starts, plus a pass limited to the ManifestCache folder.
				if (ActivateBootMount.Checked)
				{
					component_Removed = ".log";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\" \"*" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();

					Remove_Process.WaitForExit();

					component_Removed = ".log1";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\" \"*" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();

					Remove_Process.WaitForExit();

					component_Removed = ".log2";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\" \"*" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();

					Remove_Process.WaitForExit();

					component_Removed = ".old";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\" \"*" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();

					Remove_Process.WaitForExit();

					// Only the boot image has Windows\winsxs\ManifestCache searched, for files
					// ending in _blobs.bin; folder_Removed narrows the WHERE root to that folder.
					component_Removed = "_blobs.bin";
					folder_Removed = "Windows\\winsxs\\ManifestCache";

					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();

					Remove_Process.WaitForExit();

					Remove_Process.Close();
				}
			}
			catch (Exception e)
			{
				// The exception text is copied to a local and RemoverApply_Error is called;
				// execution then falls through to the progress check.
				string errorMessage = "" + e.Message + "";

				RemoverApply_Error();
			}

			// Runs whether or not an error was caught. Progress is reported only when the third
			// attribute (index 2) of list item i has the exact text true; for example, True or an
			// empty value skips the report.
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
			{
				bGW_RemoverApply.ReportProgress(totalCompo);
			}
		}



		// Find 'Optimizations_WindowsWinsxsFolderCompression'

		private void Optimizations_WindowsWinsxsFolderCompression()
		{

			// totalSteps is text used only in the status line: 7 steps for the main image, 14 when
			// the boot image is also processed.
			string totalSteps = null;

			try
			{
				totalSteps = "7";

				if (ActivateBootMount.Checked)
				{
					totalSteps = "14";
				}

				// Each step posts its number over totalSteps, for example "-  3 / 7" or "- 10 /
				// 14"; single-digit numbers carry an extra space so the width matches.
				RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Remover_Apply_Text.Text + " -  1 / " + totalSteps + "");
				// Saves the current permissions of WinSxS and everything below it into WinSxS.acl
				// in the Windows folder; this must come before the ownership and grant steps, or
				// the file would record the altered permissions.
				Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\Windows\\WinSxS\" /save \"" + WR8_MountFolder + "\\Windows\\WinSxS.acl\" /t";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Remover_Apply_Text.Text + " -  2 / " + totalSteps + "");
				// takeown /r makes the current account owner of the whole tree, so the grant below
				// can be applied.
				Remove_Process.StartInfo.Arguments = "/C takeown /f \"" + WR8_MountFolder + "\\Windows\\WinSxS\" /r";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Remover_Apply_Text.Text + " -  3 / " + totalSteps + "");
				// The command interpreter expands %USERDOMAIN% and %USERNAME%, granting the
				// running account full control recursively so compact can rewrite every file.
				Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\Windows\\WinSxS\" /grant \"%USERDOMAIN%\\%USERNAME%\":(F) /t";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Remover_Apply_Text.Text + " -  4 / " + totalSteps + "");
				// compact /c compresses, /s recurses from the given folder, /a includes hidden and
				// system files, and /i keeps going after errors; * matches every file.
				Remove_Process.StartInfo.Arguments = "/C compact /s:\"" + WR8_MountFolder + "\\Windows\\WinSxS\" /c /a /i *";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Remover_Apply_Text.Text + " -  5 / " + totalSteps + "");
				// Ownership goes back to TrustedInstaller before the saved permissions are
				// restored.
				Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\Windows\\WinSxS\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Remover_Apply_Text.Text + " -  6 / " + totalSteps + "");
				// Restore targets the parent Windows folder because the saved entries are named
				// relative to it, starting with WinSxS.
				Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\Windows\" /restore \"" + WR8_MountFolder + "\\Windows\\WinSxS.acl\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Remover_Apply_Text.Text + " -  7 / " + totalSteps + "");
				// Deleting the saved ACL file last keeps it out of the image; only the restore
				// step above needs it.
				Remove_Process.StartInfo.Arguments = "/C DEL /F /Q /A:A \"" + WR8_MountFolder + "\\Windows\\WinSxS.acl\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();



				// Steps 8 to 14 repeat the same sequence on the boot image, in the same order and
				// for the same reasons.
				if (ActivateBootMount.Checked)
				{
					RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Remover_Apply_Text.Text + " -  8 / " + totalSteps + "");
					Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountBootFolder + "\\Windows\\WinSxS\" /save \"" + WR8_MountBootFolder + "\\Windows\\WinSxS.acl\" /t";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Remover_Apply_Text.Text + " -  9 / " + totalSteps + "");
					Remove_Process.StartInfo.Arguments = "/C takeown /f \"" + WR8_MountBootFolder + "\\Windows\\WinSxS\" /r";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Remover_Apply_Text.Text + " - 10 / " + totalSteps + "");
					Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountBootFolder + "\\Windows\\WinSxS\" /grant \"%USERDOMAIN%\\%USERNAME%\":(F) /t";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Remover_Apply_Text.Text + " - 11 / " + totalSteps + "");
					Remove_Process.StartInfo.Arguments = "/C compact /s:\"" + WR8_MountBootFolder + "\\Windows\\WinSxS\" /c /a /i *";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Remover_Apply_Text.Text + " - 12 / " + totalSteps + "");
					Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountBootFolder + "\\Windows\\WinSxS\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Remover_Apply_Text.Text + " - 13 / " + totalSteps + "");
					Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountBootFolder + "\\Windows\" /restore \"" + WR8_MountBootFolder + "\\Windows\\WinSxS.acl\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Remover_Apply_Text.Text + " - 14 / " + totalSteps + "");
					Remove_Process.StartInfo.Arguments = "/C DEL /F /Q /A:A \"" + WR8_MountBootFolder + "\\Windows\\WinSxS.acl\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
				}

				Remove_Process.Close();
			}
			catch (Exception e)
			{
				string errorMessage = "" + e.Message + "";

				RemoverApply_Error();
			}

			// Reported unconditionally, also after an error was handled.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}



		// Find 'Optimizations_EXPERT_NetFrameworkCleanup'

		private void Optimizations_EXPERT_NetFrameworkCleanup()
		{
			try
			{
				// All removals are skipped when ProtectMetroUIApps is checked; only Close and the
				// progress report still run.
				if (!ProtectMetroUIApps.Checked)
				{
					// Folders whose path contains GAC_32 are removed from both Windows\assembly
					// and Windows\Microsoft.NET\assembly; findstr matches substrings, so any
					// subfolder path containing the name is listed too.
					component_Removed = "GAC_32";
					folder_Removed = "Windows\\assembly";

					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					// The two launches for one name run back to back, and a single wait follows
					// the second.
					Remove_Process.Start();

					folder_Removed = "Windows\\Microsoft.NET\\assembly";

					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();

					Remove_Process.WaitForExit();

					component_Removed = "GAC_64";
					folder_Removed = "Windows\\assembly";

					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();

					folder_Removed = "Windows\\Microsoft.NET\\assembly";

					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();

					Remove_Process.WaitForExit();

					// GAC_MSIL and NativeImages_ are searched only under Windows\assembly.
					component_Removed = "GAC_MSIL";
					folder_Removed = "Windows\\assembly";

					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();

					Remove_Process.WaitForExit();

					// NativeImages_ works as a prefix, so every folder whose path contains it,
					// whatever follows the underscore, is removed.
					component_Removed = "NativeImages_";
					folder_Removed = "Windows\\assembly";

					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();

					Remove_Process.WaitForExit();
				}

				Remove_Process.Close();
			}
			catch (Exception e)
			{
				string errorMessage = "" + e.Message + "";

				RemoverApply_Error();
			}

			// Progress is reported unconditionally, including after an error or when the removals
			// were skipped.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
