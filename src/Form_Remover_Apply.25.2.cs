/*
 * Removes IMAPI-related components from a mounted Windows image by building command lines for the
 * shared Remove_Process and starting it once per search. For each component, a name fragment goes
 * into component_Removed and a search root into folder_Removed, and the two are spliced into a
 * command string written for cmd.exe. That string finds matching folders, files or registry keys,
 * takes ownership of each one with SetACL, grants full control and deletes it. The process's file
 * name and other start settings must already be set elsewhere, because this method only swaps
 * Arguments before each Start. Any exception hands off to RemoverApply_Error, and progress is
 * reported at the end either way.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Runs a fixed, ordered list of removal commands and returns nothing; the only results are
		/// the changes made to the mounted image and the progress report at the end. Only
		/// exceptions raised in this process, such as a failed Start, reach the catch block. A
		/// failing DEL, RD, REG or SetACL inside a child shell does not throw here.
		/// </summary>
		private void RemoveAccessories_Imapi()
		{
			string Data_Error;
			Exception e;
			// Both locals start as null, so the catch block always overwrites them before it reads
			// them.
			Data_Error = null;
			e = null;
			
			// Every step reuses the same Remove_Process object, so the order matters: Arguments
			// must be set before each Start, because Start launches whatever command line is
			// current at that moment.
			try
			{
				//Remove Imapi component...
				
				//WINDOWS-IMAPI
				
				component_Removed = "windows-imapi";
				// The search root is relative to WR8_MountFolder, so with a mount folder M, this
				// pass scans "M\Windows\winsxs" and everything below it.
				folder_Removed = "Windows\\winsxs";
				// FOR /F with "tokens=* delims= " passes each output line whole to %X, without its
				// leading spaces. DIR /A:D /B /S lists every subfolder as a bare full path. The
				// pipe to findstr /C: keeps the paths that contain the component text as a literal
				// substring, and ^| escapes the pipe so it runs inside the FOR. For each match,
				// SetACL makes S-1-5-32-544 (the built-in Administrators group) the owner, grants
				// that group full control with recursion into containers and objects, and then RD
				// removes the folder tree quietly.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				// No wait follows this Start, so the manifest search below is started straight
				// after it.
				Remove_Process.Start();
				
				// Manifest files are matched by a wildcard file search, not by folder name, so
				// this pass removes single files.
				folder_Removed = "Windows\\winsxs\\Manifests";
				// WHERE /r walks the folder recursively and prints full paths of files matching
				// "*text*". For "windows-imapi" under mount folder M, the search is WHERE /r
				// "M\Windows\winsxs\Manifests" "*windows-imapi*". Each file gets the same owner
				// and ACE change as above, then DEL /F /Q /A:A deletes it, forcing read-only
				// files, without prompting, and only where the file has the archive attribute.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				
				// Registry paths are not joined to WR8_MountFolder; they name keys under the
				// WR8_Software root directly.
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				// REG QUERY with /S /K /F searches key names only, recursively, for the wildcard
				// pattern. Each listed key gets its owner and ACE changed through SetACL with -ot
				// reg, and then REG DELETE /F removes it without asking.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				// This is the only wait in the group, so the next component's commands start only
				// after this registry pass has ended.
				Remove_Process.WaitForExit();
				
				//WINDOWS-I..LESYSTEMSUPPORT-MOF
				
				component_Removed = "windows-i..lesystemsupport-mof";
				// This group has the same three passes as the first (winsxs folders, manifest
				// files, SideBySide keys); only the component text changes.
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				//WINDOWS-I..EMSUPPORT.RESOURCES
				
				component_Removed = "windows-i..emsupport.resources";
				// Again the same three-pass pattern, with this component text as the filter.
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				//WINDOWS-I..EGACYSHIM.RESOURCES
				
				component_Removed = "windows-i..egacyshim.resources";
				// Same three-pass pattern. The fragment contains "..", which is matched literally
				// by findstr /C: and by the WHERE and REG wildcards.
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				//WINDOWS-I..2-FILESYSTEMSUPPORT
				
				component_Removed = "windows-i..2-filesystemsupport";
				// This is the last component handled with the winsxs/Manifests/SideBySide pattern.
				// Later groups target system folders and class keys instead.
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				//IMAPI
				
				component_Removed = "imapi";
				// The broad fragment "imapi" removes every file whose name contains it anywhere
				// below System32 in the mount, using the same WHERE-based file pass as the
				// manifest steps.
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				
				// SysWOW64 gets the same file search. This Start is followed by a wait, but the
				// System32 search started just before it is not waited on.
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				// The wait makes sure the file passes have finished before the IMAPI key itself is
				// deleted.
				Remove_Process.WaitForExit();
				
				// This path uses the full HKEY_LOCAL_MACHINE form and names one key exactly, so no
				// search is needed.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\IMAPI";
				// With no FOR loop, the command applies SetACL ownership, then the full-control
				// ACE, then REG DELETE /F to this single key. The string pieces join to an
				// ordinary REG DELETE command.
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & RE" + "G D" + "ELETE \"" + folder_Removed + "\" /F";
				
				Remove_Process.Start();
				// The wait keeps the class-key sweeps below from starting before this key is gone.
				Remove_Process.WaitForExit();
				
				//11D3-9144-00104BA11C5E
				
				component_Removed = "11D3-9144-00104BA11C5E";
				// From here on, each group searches key names under WR8_Software\Classes that
				// contain the fragment, including partial identifiers such as this one. Any key
				// whose name holds the fragment anywhere is removed.
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				// This uses the same REG QUERY /S /K /F loop as the SideBySide passes, so
				// ownership, ACE and delete are applied to every matching key.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				// Class-key sweeps are started in pairs: this one is not waited on, and the wait
				// comes after the next sweep.
				Remove_Process.Start();
				
				//IMAPI.DLL
				
				component_Removed = "IMAPI.DLL";
				// The search is for key names containing "IMAPI.DLL". Because /F is a pattern
				// match on names, any key that merely contains this text is also caught.
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				// This wait closes the first pair of class sweeps.
				Remove_Process.WaitForExit();
				
				//8A03567A-63CB-4BA8-BAF6-52119816D1EF
				
				component_Removed = "8A03567A-63CB-4BA8-BAF6-52119816D1EF";
				// The full identifier works as a literal substring inside the "*...*" pattern, so
				// keys with or without surrounding braces would both match.
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				
				//IMAPI.MS
				
				component_Removed = "IMAPI.MS";
				// "IMAPI.MS" is a prefix that can match longer key names that start with it.
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				// This wait ends the pair before the next fragment is searched.
				Remove_Process.WaitForExit();
				
				//5B0F-8F00-5D77AFBE261E
				
				component_Removed = "5B0F-8F00-5D77AFBE261E";
				// Like the fragment at the start of the class sweeps, this is a partial
				// identifier. Every key name that contains these segments is deleted, whatever
				// precedes them.
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				
				//IMAPI2.Ms
				
				component_Removed = "IMAPI2.Ms";
				// The mixed case "IMAPI2.Ms" is passed unchanged to the REG QUERY pattern.
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				// This wait pairs with the sweep started just above it.
				Remove_Process.WaitForExit();
				
				//D2FFD834-958B-426d-8470-2A13879C6A91
				
				component_Removed = "D2FFD834-958B-426d-8470-2A13879C6A91";
				// The lowercase "d" inside the identifier is passed to the pattern as written.
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				
				//2204-11DD-966A-001AA01BBC58
				
				component_Removed = "2204-11DD-966A-001AA01BBC58";
				// Another partial identifier, removed in the same way as the other class-key
				// fragments.
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				// This wait closes this pair of class sweeps.
				Remove_Process.WaitForExit();
				
				//9D65-49CE-B335-40630D901227
				
				component_Removed = "9D65-49CE-B335-40630D901227";
				// This partial identifier is swept with the same class-key command.
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				
				//975B-59BE-A960-9A2A262853A5
				
				component_Removed = "975B-59BE-A960-9A2A262853A5";
				// This one is also partial. Its wait, below, ends the pair.
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				//IMAPI2FS.DLL
				
				component_Removed = "IMAPI2FS.DLL";
				// "IMAPI2FS.DLL" is matched as a name fragment, just like "IMAPI.DLL" above.
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				
				//CEEE3B62-8F56-4056-869B-EF16917E3EFC
				
				component_Removed = "CEEE3B62-8F56-4056-869B-EF16917E3EFC";
				// This full identifier is searched in the same loop. Its wait ends the pair.
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				//IMAPI2FS.
				
				component_Removed = "IMAPI2FS.";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				
				//6CA38BE5-FBBB-4800-95A1-A438865EB0D4
				
				component_Removed = "6CA38BE5-FBBB-4800-95A1-A438865EB0D4";
				// This full identifier's sweep is waited on before the next pair begins.
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				//199D0C19-11E1-40eb-8EC2-C8C822A07792
				
				component_Removed = "199D0C19-11E1-40eb-8EC2-C8C822A07792";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				
				//F7FB4B9B-6D96-4d7b-9115-201B144811EF
				
				component_Removed = "F7FB4B9B-6D96-4d7b-9115-201B144811EF";
				// This sweep closes its pair with the wait below.
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				//D7644B2C-1537-4767-B62F-F1387B02DDFD
				
				component_Removed = "D7644B2C-1537-4767-B62F-F1387B02DDFD";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				
				//7CFF842C-7E97-4807-8304-910DD8F7C051
				
				component_Removed = "7CFF842C-7E97-4807-8304-910DD8F7C051";
				// This is the final class-key sweep. Its wait is the last one before the process
				// object is closed.
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " + "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + "-rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				// Closing follows this wait, so the handle is released only after the final sweep
				// has ended.
				Remove_Process.WaitForExit();
				
				//Close Remove_Process
				Remove_Process.Close();
			}
			catch (Exception ex)
			{
				// The exception is kept in the local before its message is copied out, so both
				// locals hold the failure.
				e = ex;
				Data_Error = "" + e.Message + "";
				// After the error handler returns, execution continues, so the progress report
				// below still runs.
				RemoverApply_Error();
			}
			
			// This runs on success and after a caught exception alike, always reporting totalCompo
			// through the background worker.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
