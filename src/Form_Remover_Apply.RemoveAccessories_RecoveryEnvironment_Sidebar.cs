/*
 * Strips the Windows Recovery Environment and the Windows Sidebar from a Windows image mounted at
 * WR8_MountFolder and from registry keys under HKLM\WR8_Software. Each step writes a cmd-style
 * command line into StartInfo.Arguments of the shared Remove_Process, starts it and waits for it.
 * The fields component_Removed and folder_Removed supply the search text and the place searched.
 * Every command finds matching directories, files or keys, gives the Administrators group
 * (S-1-5-32-544) ownership and full control through SetACL.exe in Folder_Apps, and then deletes
 * them. Both methods end by reporting totalCompo as progress through bGW_RemoverApply, whether
 * their steps succeeded or not.
 */
#region USINGS

using System;
using System.Windows.Forms;

#endregion

namespace BelraTro
{
	#region WINDOWS FORM CLASS

	public partial class Form_Remover_Apply : Form
	{
		#region WINDOWS RECOVERY ENVIRONMENT METHOD

		/// <summary>
		/// Removes WinRE in a fixed sequence. It first handles three winsxs component texts, then
		/// files named with ReAgentc, boot.sdi, ReInfo.dll and ReAgent, then directories whose
		/// paths contain Recovery. Last, it deletes the Reliability\WinRE key in both the 64-bit
		/// and Wow6432Node views. Each step runs to completion before the next starts. A search
		/// that finds nothing simply runs no deletion.
		/// </summary>
		private void RemoveAccessories_WindowsRecoveryEnvironment()
		{
			// Any exception, such as Start failing, jumps to RemoverApply_Error and skips every
			// remaining step, Close included. Commands that already ran stay applied.
			try
			{
				// component_Removed and folder_Removed are class fields that the command string
				// reads when it is built. Each must be assigned before its Arguments line, and
				// both keep the last step's values after the method returns.
				component_Removed = "windows-winre";
				folder_Removed = @"Windows\winsxs";
                
				// DIR /A:D /B /S prints the full path of every directory below the mounted folder.
				// findstr /C: keeps the lines containing the text, case-sensitively, since /I is
				// not given. FOR /F reads the whole listing first, and tokens=* keeps each line
				// whole so paths with spaces survive. For each path the body sets the owner,
				// grants full control recursively, then runs RD /S /Q twice. Because the match is
				// on the full path, subfolders of a matched folder are listed too; once their
				// parent is gone, those entries name missing paths.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| " + "findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				// Start is followed by WaitForExit here, so this command has finished before the
				// next command is started through the same object.
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Manifests is searched for files rather than folders, so this step uses the WHERE
				// and DEL form.
				folder_Removed = @"Windows\winsxs\Manifests";

				// WHERE /r searches the folder and all of its subfolders for names matching *text*
				// and prints one full path per file; with no match no path line reaches the loop.
				// DEL /F deletes read-only files and /Q skips prompts. /A:A limits deletion to
				// files whose archive attribute is set.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Registry paths are not joined to WR8_MountFolder; they name keys under
				// HKLM\WR8_Software directly, so only keys present there when the step runs are
				// found.
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

				// REG QUERY /S /K /F "*text*" searches key names only, recursively, and prints
				// each matching key's full path. SetACL receives -ot reg for those keys. REG
				// DELETE /F then removes each key together with its subkeys, without prompting.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// The three-step block of winsxs folders, manifest files and Winners keys repeats
				// for each component text, and only component_Removed changes between blocks. The
				// text is matched literally as written, so it must equal the substring that
				// appears in the names.
				component_Removed = "windows-w..verytools.resources";
				folder_Removed = @"Windows\winsxs";
                
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| " + "findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\winsxs\Manifests";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
                
				// Second repeat of the three-step block; folder_Removed is reset to winsxs because
				// the previous block left it on the Winners key.
				component_Removed = "windows-w..veryagent.resources";
				folder_Removed = @"Windows\winsxs";
                
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| " + "findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\winsxs\Manifests";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
                
				// Third repeat; after it the method leaves winsxs and searches the System32 and
				// SysWOW64 trees instead.
				component_Removed = "windows-w..ouppolicy.resources";
				folder_Removed = @"Windows\winsxs";
                
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| " + "findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\winsxs\Manifests";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// The pattern is *ReAgentc*, so any file in the System32 tree, subfolders
				// included, whose name contains ReAgentc in any letter case is deleted, not only
				// an exact name.
				component_Removed = "ReAgentc";
				folder_Removed = @"Windows\System32";
                
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Only folder_Removed changes here, so component_Removed must still hold the value
				// set for the System32 search.
				folder_Removed = @"Windows\SysWOW64";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// The wildcards on both sides mean longer names that contain boot.sdi also match.
				component_Removed = "boot.sdi";
				folder_Removed = @"Windows\System32";
                
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\SysWOW64";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Same System32 then SysWOW64 pair as above, for names containing ReInfo.dll.
				component_Removed = "ReInfo.dll";
				folder_Removed = @"Windows\System32";
                
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\SysWOW64";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Only PolicyDefinitions and its subfolders are searched; any file whose name
				// contains ReAgent is deleted there.
				component_Removed = "ReAgent";
				folder_Removed = @"Windows\PolicyDefinitions";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
                
				// Recovery is a case-sensitive substring of the whole directory path. Every
				// directory under System32 with Recovery anywhere in its path is therefore
				// removed, along with its contents, not only a folder named Recovery.
				component_Removed = "Recovery";
				folder_Removed = @"Windows\System32";
                
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| " + "findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\SysWOW64";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| " + "findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// These last two steps target one fixed key each, so no search loop is used and
				// SetACL and REG DELETE act on the key path directly. A missing key only makes
				// those commands fail. The code never reads an exit code, so the method continues.
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Reliability\WinRE";

				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// The same key under Wow6432Node, the registry view used by 32-bit programs.
				folder_Removed = @"HKLM\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Reliability\WinRE";

				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Reached only when every step ran without an exception.
				Remove_Process.Close();
			}
			catch (Exception)
			{
				RemoverApply_Error();
			}

			// Runs after both success and failure, so progress advances even when the removal
			// stopped early.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
                
        #endregion END WINDOWS RECOVERY ENVIRONMENT METHOD

		#region WINDOWS SIDEBAR METHOD

		/// <summary>
		/// Removes the Sidebar. It starts with the windows-sidebar winsxs block in the same form as
		/// the WinRE method. It then removes Windows Sidebar folders under the default profile,
		/// both Program Files trees and two service profiles. Next come Sidebar.adml and
		/// Sidebar.admx files under winsxs. Last are keys under Classes whose names contain a GUID.
		/// </summary>
		private void RemoveAccessories_WindowsSidebar()
		{
			// An exception skips all later steps and Close, but the progress report after the
			// catch still runs.
			try
			{
				component_Removed = "windows-sidebar";
				folder_Removed = @"Windows\winsxs";
                
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| " + "findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\winsxs\Manifests";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
                Remove_Process.WaitForExit();
                
				// The text contains a space. findstr /C: treats it as one phrase, so only paths
				// containing "Windows Sidebar" match; without /C: either word alone would match.
				component_Removed = "Windows Sidebar";
				folder_Removed = @"Users\Default\AppData\Local\Microsoft";
                
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| " + "findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// The whole Program Files tree is listed, so a Windows Sidebar folder at any depth
				// is removed.
				folder_Removed = @"Program Files";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| " + "findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// The path is quoted inside the DIR command, so the space and parentheses stay
				// part of one argument.
				folder_Removed = @"Program Files (x86)";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| " + "findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// The same search runs in the LocalService profile and then the NetworkService
				// profile.
				folder_Removed = @"Windows\ServiceProfiles\LocalService\AppData\Local\Microsoft";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| " + "findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\ServiceProfiles\NetworkService\AppData\Local\Microsoft";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| " + "findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
                Remove_Process.WaitForExit();
                
				// Only the file search is used here, across the entire winsxs tree, so any file
				// whose name contains Sidebar.adml is deleted.
				component_Removed = "Sidebar.adml";
				folder_Removed = @"Windows\winsxs";
                
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
                Remove_Process.WaitForExit();
                
				// Same as the step above for Sidebar.admx; folder_Removed is set again although
				// its value is unchanged.
				component_Removed = "Sidebar.admx";
				folder_Removed = @"Windows\winsxs";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
                Remove_Process.WaitForExit();
                
				// The GUID is matched as plain text against key names below Classes. Every key
				// whose name contains it, at any depth, is deleted with its subkeys.
				component_Removed = "924ccc1b-6562-4c85-8657-d177925222b6";
				folder_Removed = @"HKLM\WR8_Software\Classes";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Reached only when every Sidebar step ran without an exception.
				Remove_Process.Close();
			}
			catch (Exception)
			{
				RemoverApply_Error();
			}

			// Reports totalCompo after success and failure alike, as in the WinRE method.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
        
		#endregion END WINDOWS SIDEBAR METHOD
	}

	#endregion END WINDOWS FORM CLASS
}
