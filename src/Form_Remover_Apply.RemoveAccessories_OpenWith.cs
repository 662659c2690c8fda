/*
 * Removes the Open With feature from a mounted Windows image by running a fixed series of shell
 * command lines, one at a time, through the shared Remove_Process. Before each step, the fields
 * component_Removed and folder_Removed are set and spliced into StartInfo.Arguments. The process
 * is then started and waited on, so each step ends before the next is built. Most steps search a
 * folder under WR8_MountFolder or a key under HKLM\WR8_Software for names containing the component
 * text, then take ownership of each match, grant full access and delete it. The last steps act on
 * fixed keys or values.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		private void RemoveAccessories_OpenWith()
		{
			// Both locals are filled only in the catch block, so they stay null when every step
			// runs.
			string errorMessage = null;
			Exception newError = null;
			try
			{
				// Remove OpenWith
				component_Removed = "windows-openwith";
				// Each match goes to SetACL twice, both times recursing through containers and
				// objects: first the built-in Administrators group (S-1-5-32-544) is made owner,
				// then that group is given full control. Only after that does the shell's delete
				// command run on the match.
				folder_Removed = @"Windows\winsxs";
				// FOR /F with tokens=* and empty delims takes each output line whole as %X, so
				// paths with spaces stay intact. The caret keeps the outer shell from splitting at
				// the pipe. With WR8_MountFolder of C:\Mount, the listing becomes DIR /A:D /B /S
				// "C:\Mount\Windows\winsxs" | findstr /C:"windows-openwith". That yields the full
				// path of every folder whose path contains that literal text.
				Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
							  + (WR8_MountFolder + (@"\"
							  + (folder_Removed + ("\" ^| findstr /C:\""
							  + (component_Removed + ("\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
							  + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"")))))))))));
				// Waiting here keeps the Manifests and SideBySide passes from starting while
				// this folder pass is still running.
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\winsxs\Manifests";
				// WHERE /r lists, recursively, each file whose name matches *windows-openwith*.
				// Unlike the DIR pass, it matches file names, not folder paths. DEL /A:A selects
				// only files with the archive attribute set, so matches without it stay.
				Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
							  + (WR8_MountFolder + (@"\"
							  + (folder_Removed + ("\" \"*"
							  + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
							  + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"")))))))))));
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				// REG QUERY /S /K searches key names recursively and prints each matching key's
				// full path. The path has no WR8_MountFolder part because it names a loaded key
				// directly. The -ot reg switch makes SetACL treat %X as a key, and REG DELETE /F
				// removes it and its subkeys without prompting.
				Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
							  + (folder_Removed + ("\" /S /K /F \"*"
							  + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
							  + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F")))))))));
				Remove_Process.Start();
				// This waits for the SideBySide pass. The two earlier passes were already
				// waited on.
				Remove_Process.WaitForExit();

				// Remove Open With dialog
				component_Removed = "OpenWith";
				// The search text is now OpenWith without the windows- prefix, so this pass and
				// the System32 and SysWOW64 passes delete every archive-flagged file whose name
				// contains it.
				folder_Removed = @"Windows\ToastData";
				Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
							  + (WR8_MountFolder + (@"\"
							  + (folder_Removed + ("\" \"*"
							  + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
							  + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"")))))))))));
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\System32";
				Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
							  + (WR8_MountFolder + (@"\"
							  + (folder_Removed + ("\" \"*"
							  + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
							  + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"")))))))))));
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\SysWOW64";
				Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
							  + (WR8_MountFolder + (@"\"
							  + (folder_Removed + ("\" \"*"
							  + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
							  + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"")))))))))));
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				component_Removed = "OEMDefaultAssociations";
				// folder_Removed is set again even though it already holds this path, so the step
				// reads the same as the others.
				folder_Removed = @"Windows\System32";
				Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
							  + (WR8_MountFolder + (@"\"
							  + (folder_Removed + ("\" \"*"
							  + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
							  + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"")))))))))));
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// This text contains a space, and the quotes around the /F pattern keep it as one
				// argument.
				component_Removed = "Open With";
				folder_Removed = @"HKLM\WR8_Software\Classes\*\shellex\ContextMenuHandlers";
				Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
							  + (folder_Removed + ("\" /S /K /F \"*"
							  + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
							  + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F")))))))));
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				component_Removed = "OpenWith";
				folder_Removed = @"HKLM\WR8_Software\Classes\Unknown\shell";
				Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
							  + (folder_Removed + ("\" /S /K /F \"*"
							  + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
							  + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F")))))))));
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// This identifier string is matched anywhere in key names across all of Classes,
				// so every key containing it is deleted, wherever it sits.
				component_Removed = "e44e9428-bdbc-4987-a099-40dc8fd255e7";
				folder_Removed = @"HKLM\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
							  + (folder_Removed + ("\" /S /K /F \"*"
							  + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
							  + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F")))))))));
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Remove registry keys
				component_Removed = "Windows.SystemToast.OpenWith";
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\PushNotifications\Applications";
				Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
							  + (folder_Removed + ("\" /S /K /F \"*"
							  + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
							  + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F")))))))));
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// There is no search here: the fixed key goes straight to both SetACL calls and to
				// REG DELETE. If the key is absent, the commands fail inside the shell, exit codes
				// are not checked, and no exception reaches the catch block.
				folder_Removed = @"HKLM\WR8_Software\Classes\Applications\OpenWith.exe";
				Remove_Process.StartInfo.Arguments = ("/C "
							  + (Folder_Apps + ("\\SetACL.exe -on \""
							  + (folder_Removed + ("\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
							  + (Folder_Apps + ("\\SetACL.exe -on \""
							  + (folder_Removed + ("\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
							  + (folder_Removed + "\" /F"))))))))));
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\OpenWith";
				Remove_Process.StartInfo.Arguments = ("/C "
							  + (Folder_Apps + ("\\SetACL.exe -on \""
							  + (folder_Removed + ("\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
							  + (Folder_Apps + ("\\SetACL.exe -on \""
							  + (folder_Removed + ("\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
							  + (folder_Removed + "\" /F"))))))))));
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				component_Removed = "4D0471B859942316_Windows_SystemToast_OpenWith_lnk_x86.lnk";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
				// Ownership and access change on the whole InboxApp key, but REG DELETE with /V
				// removes only the one named value. The key and its other values stay.
				Remove_Process.StartInfo.Arguments = ("/C "
							  + (Folder_Apps + ("\\SetACL.exe -on \""
							  + (folder_Removed + ("\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
							  + (Folder_Apps + ("\\SetACL.exe -on \""
							  + (folder_Removed + ("\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
							  + (folder_Removed + ("\" /F /V \""
							  + (component_Removed + "\""))))))))))));
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// The key is the same as in the x86 step, and only the value name changes.
				component_Removed = "4D0471B859942316_Windows_SystemToast_OpenWith_lnk_amd64.lnk";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
				Remove_Process.StartInfo.Arguments = ("/C "
							  + (Folder_Apps + ("\\SetACL.exe -on \""
							  + (folder_Removed + ("\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
							  + (Folder_Apps + ("\\SetACL.exe -on \""
							  + (folder_Removed + ("\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
							  + (folder_Removed + ("\" /F /V \""
							  + (component_Removed + "\""))))))))))));
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// This runs only after the final step's wait returns.
				Remove_Process.Close();
			}
			catch (Exception ex)
			{
				// An exception from any step, such as Process.Start failing to launch, skips all
				// later steps.
				newError = ex;
				errorMessage = ("" + (newError.Message + ""));
				RemoverApply_Error();
			}
			// This sits outside the try block, so progress is reported with totalCompo whether all
			// steps ran or an exception cut them short.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
