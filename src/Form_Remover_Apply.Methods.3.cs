/*
 * Strips named Windows components out of an offline image rooted at WR8_MountFolder, and out of
 * registry keys under HKLM\WR8_Software, by running command-prompt lines through the shared
 * Remove_Process object. Each step first sets the shared fields component_Removed and
 * folder_Removed. It then builds a /C command from them and starts it. The command lists matching
 * directories, files or registry keys; for each match, it runs SetACL from Folder_Apps to make the
 * BUILTIN\Administrators group (SID S-1-5-32-544) the owner with full control, and then deletes
 * the match. All three methods close Remove_Process when their steps finish without throwing, and
 * report totalCompo to bGW_RemoverApply whether or not an exception was caught.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		#region "Methods"

		/// <summary>
		/// Removes the windows-mobsync side-by-side folders and manifests, their SideBySide\Winners
		/// registry keys, SyncCenter.dll from System32 and SysWOW64, and every key under the
		/// image's Classes whose name contains one of the listed identifier strings. Every Start
		/// here is waited on, so a later search never overlaps a deletion still in progress.
		/// </summary>
		private void RemoveAccessories_ControlPanelSyncCenterFolderFiles()
		{
		    string TextBoxMessage = null;
		    Exception backgroundWorkerError = null;
		    try
		    {
		        // The command strings read component_Removed and folder_Removed at the moment they
		        // are built, so both fields must be assigned before the Arguments line; a later
		        // step that leaves a field untouched reuses its previous value.
		        component_Removed = "windows-mobsync";
		        folder_Removed = "Windows\\winsxs";
		        // FOR /F with tokens=* and a space delimiter hands each whole output line of the
		        // quoted command to %X, so paths containing spaces stay intact. DIR /A:D /B /S
		        // prints the full path of every directory below winsxs, and findstr /C: keeps the
		        // lines containing the literal text; the caret escapes the pipe so it belongs to
		        // the inner command rather than to the FOR. A single % is correct on a /C command
		        // line, where the doubled form used in batch files would not expand.
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		        // Start launches the command without waiting, so each Start is followed by a
		        // WaitForExit before the next command begins.
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        // component_Removed still holds windows-mobsync, so this step reuses it against
		        // the Manifests folder, this time targeting files rather than directories.
		        folder_Removed = "Windows\\winsxs\\Manifests";
		        // WHERE /r walks the folder recursively and prints every file whose name matches
		        // the *name* wildcard. For each hit the & chain runs all three commands regardless
		        // of earlier failures: ownership is taken first so that the ACE grant that follows
		        // can be written, and only then does DEL remove the file. DEL /A:A picks only
		        // files with the archive attribute, so a match without that attribute is left in
		        // place.
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        // Registry steps use a key path with no WR8_MountFolder prefix, because REG
		        // addresses keys directly under HKLM, where the image's hive is expected under the
		        // name WR8_Software. REG QUERY /S /K /F searches every subkey for key names
		        // matching the wildcard and prints each matching key's full path, which becomes
		        // %X.
		        folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		        // -ot reg points SetACL at registry keys instead of files, and -rec cont_obj
		        // carries the owner and ACE change down to every subkey, so REG DELETE /F can
		        // remove the whole key without prompting.
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        // New component name: the next two steps search for files whose names contain
		        // SyncCenter.dll, first under System32 and then under SysWOW64.
		        component_Removed = "SyncCenter.dll";
		        folder_Removed = "Windows\\System32";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        // Only the folder changes here; the file pattern set for the System32 step is
		        // reused.
		        folder_Removed = "Windows\\SysWOW64";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        // From here on, each step searches the whole Classes subtree for one identifier
		        // string, so that subtree is scanned once per identifier. Because the pattern is
		        // *identifier*, any key whose name merely contains the string matches, for example
		        // a name that wraps it in braces.
		        component_Removed = "9C73F5E5-7AE7-4E32-A8E8-8D23B85255BF";
		        // Each block reassigns folder_Removed to the same Classes path, so deleting or
		        // reordering blocks does not change which key any remaining block searches.
		        folder_Removed = "HKLM\\WR8_Software\\Classes";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        component_Removed = "2E9E59C0-B437-4981-A647-9C34B9B90891";
		        folder_Removed = "HKLM\\WR8_Software\\Classes";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        component_Removed = "3734FF83-6764-44B7-A1B9-55F56183CDB0";
		        folder_Removed = "HKLM\\WR8_Software\\Classes";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        component_Removed = "4B534112-3AF6-4697-A77C-D62CE9B9E7CF";
		        folder_Removed = "HKLM\\WR8_Software\\Classes";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        component_Removed = "576C9E85-1300-4EF5-BF6B-D00509F4EDCD";
		        folder_Removed = "HKLM\\WR8_Software\\Classes";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        component_Removed = "6295DF27-35EE-11D1-8707-00C04FD93327";
		        folder_Removed = "HKLM\\WR8_Software\\Classes";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        component_Removed = "71D99464-3B6B-475C-B241-E15883207529";
		        folder_Removed = "HKLM\\WR8_Software\\Classes";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        component_Removed = "7A0F6AB7-ED84-46B6-B47E-02AA159A152B";
		        folder_Removed = "HKLM\\WR8_Software\\Classes";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        component_Removed = "B32D3949-ED98-4DBB-B347-17A144969BBA";
		        folder_Removed = "HKLM\\WR8_Software\\Classes";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        component_Removed = "BC48B32F-5910-47F5-8570-5074A8A5636A";
		        folder_Removed = "HKLM\\WR8_Software\\Classes";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        component_Removed = "D63AA156-D534-4BAC-9BF1-55359CF5EC30";
		        folder_Removed = "HKLM\\WR8_Software\\Classes";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();

		        component_Removed = "E413D040-6788-4C22-957E-175D1C513A34";
		        folder_Removed = "HKLM\\WR8_Software\\Classes";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        component_Removed = "F04CC277-03A2-4277-96A9-77967471BDFF";
		        folder_Removed = "HKLM\\WR8_Software\\Classes";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        component_Removed = "F1390A9A-A3F4-4E5D-9C5F-98F3BD8D935C";
		        folder_Removed = "HKLM\\WR8_Software\\Classes";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        component_Removed = "F20487CC-FC04-4B1E-863F-D9801796130B";
		        folder_Removed = "HKLM\\WR8_Software\\Classes";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        // Each identifier step starts only after the previous REG DELETE pass has ended,
		        // so keys already removed by an earlier identifier are not listed again here.
		        component_Removed = "289978AC-A101-4341-A817-21EBA7FD046D";
		        folder_Removed = "HKLM\\WR8_Software\\Classes";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        // Close releases the process resources held by Remove_Process. It is reached only
		        // when every step returned without throwing.
		        Remove_Process.Close();
		    }
		    catch (Exception ex)
		    {
		        // Only exceptions raised in this program, such as a failed Start or WaitForExit,
		        // arrive here. A command that fails inside the command prompt, such as a SetACL or
		        // REG DELETE call that finds nothing, does not throw. Any exception skips all
		        // remaining steps of this method before RemoverApply_Error is called.
		        backgroundWorkerError = ex;
		        TextBoxMessage = TextBoxMessage + backgroundWorkerError.Message + "";
		        RemoverApply_Error();
		    }
		    
		    // Progress is reported outside the try block, so bGW_RemoverApply receives totalCompo
		    // after success and after the error path alike.
		    bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Removes the control panel namespace keys whose names contain one identifier, first under
		/// ...\Explorer\ControlPanel\NameSpace and then under the matching Wow6432Node path.
		/// </summary>
		private void RemoveAccessories_ControlPanelSystem()
		{
		    string TextBoxMessage = null;
		    Exception backgroundWorkerError = null;
		    try
		    {
		        // The identifier mixes lower-case and upper-case letters; REG QUERY /F without /C
		        // matches case-insensitively, so keys spelled in either case are found.
		        component_Removed = "BB06C0E4-D293-4f75-8A90-CB05B6477EEE";
		        // This method spells the root HKEY_LOCAL_MACHINE instead of HKLM; REG accepts both
		        // forms for the same root key.
		        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        
		        // Same identifier, now under Wow6432Node, the branch that holds the 32-bit
		        // registry view of the same software keys.
		        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        // Close releases Remove_Process only when both namespace steps returned without
		        // throwing.
		        Remove_Process.Close();
		    }
		    catch (Exception ex)
		    {
		        // As in the Sync Center method, any exception ends the remaining steps and passes
		        // control to RemoverApply_Error.
		        backgroundWorkerError = ex;
		        TextBoxMessage = TextBoxMessage + backgroundWorkerError.Message + "";
		        RemoverApply_Error();
		    }
		    
		    // Runs on both the success and the error path, reporting totalCompo.
		    bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Removes windows-systemcpl from winsxs, its manifests and its SideBySide\Winners keys,
		/// systemcpl.dll from System32 and SysWOW64, and Classes keys containing any of three
		/// identifiers. One of those identifiers is the one RemoveAccessories_ControlPanelSystem
		/// removes from the ControlPanel namespace.
		/// </summary>
		private void RemoveAccessories_ControlPanelSystemFiles()
		{
		    string TextBoxMessage = null;
		    Exception backgroundWorkerError = null;
		    try
		    {
		        // findstr matches the text anywhere in a directory path, so a matching directory
		        // and its subdirectories are all listed. RD /S on the parent already removes the
		        // children before their own lines are reached.
		        component_Removed = "windows-systemcpl";
		        folder_Removed = "Windows\\winsxs";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		        Remove_Process.Start();
		        
		        folder_Removed = "Windows\\winsxs\\Manifests";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		        Remove_Process.Start();
		        
		        // SideBySide\Winners keys for the same windows-systemcpl name, searched in the
		        // registry rather than in the mounted folder.
		        folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        // Switches the file pattern to systemcpl.dll; the System32 step and the SysWOW64
		        // step that follows both use it.
		        component_Removed = "systemcpl.dll";
		        folder_Removed = "Windows\\System32";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		        Remove_Process.Start();
		        
		        folder_Removed = "Windows\\SysWOW64";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        // Reuses the identifier from RemoveAccessories_ControlPanelSystem, this time
		        // searching the Classes tree instead of the ControlPanel namespace.
		        component_Removed = "BB06C0E4-D293-4f75-8A90-CB05B6477EEE";
		        folder_Removed = "HKLM\\WR8_Software\\Classes";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        // Second of three Classes identifiers; the command is identical to the first, and
		        // only component_Removed changes.
		        component_Removed = "45FD65ED-6BC2-47ae-B391-9E2B79F07C52";
		        folder_Removed = "HKLM\\WR8_Software\\Classes";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        
		        component_Removed = "00A77FF7-A514-493e-B721-CDF8CB0F5B59";
		        folder_Removed = "HKLM\\WR8_Software\\Classes";
		        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		        Remove_Process.Start();
		        Remove_Process.WaitForExit();
		        
		        // Close releases Remove_Process only when every step in this method returned
		        // without throwing.
		        Remove_Process.Close();
		    }
		    catch (Exception ex)
		    {
		        // Any exception skips the remaining Classes deletions and passes control to
		        // RemoverApply_Error.
		        backgroundWorkerError = ex;
		        TextBoxMessage = TextBoxMessage + backgroundWorkerError.Message + "";
		        RemoverApply_Error();
		    }
		    
		    // Reports totalCompo to bGW_RemoverApply after success or after a caught exception,
		    // the same way as the other two methods.
		    bGW_RemoverApply.ReportProgress(totalCompo);
		}
		#endregion
	}
}
