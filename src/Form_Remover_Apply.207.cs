/*
 * Deletes every directory, file and registry key whose name contains one of a fixed set of
 * game-related strings or GUIDs, searching the directory tree under WR8_MountFolder and the
 * registry key HKLM\WR8_Software. The work runs as a long sequence of steps. Each step writes its
 * search term into the field component_Removed and its search root into folder_Removed, then
 * builds a cmd command line in Remove_Process.StartInfo.Arguments. It starts the one shared
 * Process and waits for it to exit before the next step begins. Each command takes ownership of
 * every match and grants full control through SetACL.exe in Folder_Apps, then deletes the match.
 * Only C# exceptions reach the catch, which calls RemoverApply_Error, and progress is reported
 * through bGW_RemoverApply on both paths.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		#region MultimediaJuegos
		
		/// <summary>
		/// Takes no parameters and returns nothing. Everything it uses comes from form state:
		/// WR8_MountFolder, Folder_Apps, Remove_Process, totalCompo and bGW_RemoverApply must all
		/// be set before the call. Every argument string starts with /C and uses FOR /F and %X,
		/// which is cmd syntax. So Remove_Process.StartInfo must already name the command
		/// interpreter, and this method changes only Arguments.
		/// </summary>
		void RemoveMultimedia_GamesExplorer()
		{
			string dir_reg_rm = null;
			Exception eg = null;
			// One try block covers every step. An exception from any Start or WaitForExit
			// therefore skips all remaining steps, and deletions already made by earlier steps
			// stay made.
			try
			{
				// Remove GamesExplorerFolder (Pt I)
				component_Removed = "windows-gameexplorer";
				// DIR /A:D /B /S in the next command prints the full path of every directory
				// beneath this root. findstr /C: keeps only lines that contain component_Removed
				// as a literal, case-sensitive substring. The match is made against the whole
				// path, so subfolders of a matched folder are listed too. Once the parent tree is
				// gone, RD on those child paths finds nothing to remove.
				folder_Removed = @"Windows\winsxs";
				// FOR /F with tokens=* runs the quoted inner command and puts each whole output
				// line into %X, with leading spaces stripped. %X uses a single percent sign
				// because it runs on a command line, not in a batch file. The caret before the
				// pipe keeps the pipe inside the inner command instead of applying it to FOR.
				// Example: with WR8_MountFolder = C:\Mnt, the inner command is DIR /A:D /B /S
				// "C:\Mnt\Windows\winsxs" | findstr /C:"windows-gameexplorer".
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				// For each matched path, the commands joined by & run in order, and each one runs
				// whether or not the one before it succeeded. SetACL first makes SID S-1-5-32-544,
				// the built-in Administrators group, the owner of the folder and everything under
				// it (-rec cont_obj). It then grants that group full control, and RD /S /Q removes
				// the tree without prompting. Ownership is set first because an owner may rewrite
				// the access list even when the current list denies it access.
				Remove_Process.Start();
				// WaitForExit blocks this thread until the whole FOR loop has finished. Without it
				// the next Start would launch before this one ends, and later steps would search a
				// tree the current step is still deleting. The exit code is never read, so a
				// command that fails inside cmd goes unnoticed here.
				Remove_Process.WaitForExit();
				// The search term stays the same, but this step looks for files rather than
				// folders, and only under the Manifests directory.
				folder_Removed = @"Windows\winsxs\Manifests";
				// WHERE /r prints the full path of every file beneath the root whose name matches
				// the wildcard *term*. The quotes keep the pattern as one argument. DEL then runs
				// with three switches: /F allows read-only files, /Q suppresses the prompt, and
				// /A:A selects only files that carry the archive attribute. A matching file
				// without that attribute is therefore left in place. Example: with term
				// windows-gameexplorer the pattern is "*windows-gameexplorer*".
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// The registry steps read from HKLM\WR8_Software, so that key must already exist
				// when this method runs. If it is absent, REG QUERY prints no key paths for the
				// loop, and SetACL and REG DELETE have no key to act on.
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				// REG QUERY /S /K /F "*term*" walks all subkeys recursively and matches only key
				// names against the wildcard. It prints each match as a full path starting with
				// HKEY_LOCAL_MACHINE, which is the form SetACL -ot reg and REG DELETE receive in
				// %X. REG DELETE /F removes the key and all its subkeys without asking. /F is
				// case-insensitive unless /C is given, so the key name's case does not matter.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Remove GamesExplorer (Pt II)
				component_Removed = "windows-g..lorer-adm.resources";
				folder_Removed = @"Windows\winsxs";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// folder_Removed alone changes between the three steps of a part, and
				// component_Removed keeps the value set once at the start of the part.
				folder_Removed = @"Windows\winsxs\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				// WaitForExit waits only for the process this object started last. The commands
				// started earlier in this group were each awaited in turn.
				Remove_Process.WaitForExit();
				// Remove GameUX (Pt I)
				component_Removed = "windows-gameux";
				folder_Removed = @"Windows\winsxs";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\winsxs\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// folder_Removed is not part of the next command. The DIR search starts at
				// WR8_MountFolder itself, so every directory anywhere in the tree whose full path
				// contains GameExplorer is taken over and removed. Because findstr is
				// case-sensitive, it must match that exact capitalisation.
				component_Removed = "GameExplorer";
				// Example: with WR8_MountFolder = C:\Mnt the inner command is DIR /A:D /B /S
				// "C:\Mnt" | findstr /C:"GameExplorer". This lists every directory in the whole
				// tree, so this step can take far longer than the winsxs-only searches.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Remove GameUX (Pt II)
				component_Removed = "Microsoft-Windows-GameUXMig";
				// For this term the folder search runs under System32 and then SysWOW64 instead of
				// winsxs, and no registry query follows it.
				folder_Removed = @"Windows\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// From here the steps switch to WHERE and DEL, so only files whose names contain
				// the term are removed, not folders. The search covers System32, then SysWOW64,
				// then all of winsxs rather than just its Manifests subfolder.
				component_Removed = "gameux";
				folder_Removed = @"Windows\System32";
				// WHERE /r descends into every subfolder of System32, so matching files at any
				// depth below it are deleted, not only those directly inside it.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Example: the pattern here is "*gameux*" under WR8_MountFolder\Windows\winsxs.
				// Any file below winsxs whose name contains gameux and carries the archive
				// attribute is deleted.
				folder_Removed = @"Windows\winsxs";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// A further file name is deleted in the same way, searched in System32 and
				// SysWOW64 only.
				component_Removed = "WgxInstalledGame";
				folder_Removed = @"Windows\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// GameExplorer is reused as the term, this time as a file pattern under
				// PolicyDefinitions. WHERE /r is recursive, so matching files in its subfolders
				// are deleted too.
				component_Removed = "GameExplorer";
				folder_Removed = @"Windows\PolicyDefinitions";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Remove GameUX (Pt III)
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\GameInstaller";
				// Part III names each registry key in full instead of searching, so no FOR loop is
				// needed. SetACL takes ownership of the key and its subkeys, then grants full
				// control, then REG DELETE /F removes the key. If the key does not exist, each
				// command in the chain fails on its own, and control still returns for the next
				// step.
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Most keys in this part come in pairs: the native path, then the same path under
				// Wow6432Node within WR8_Software. The pairs are independent, so either one may be
				// missing without affecting the other.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\GameInstaller";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Next come the VolumeCaches entries, again as native and Wow6432Node pairs.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\VolumeCaches\GameUpdateFiles";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\VolumeCaches\GameUpdateFiles";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\VolumeCaches\GameNewsFiles";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\VolumeCaches\GameNewsFiles";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\VolumeCaches\GameStatisticsFiles";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\VolumeCaches\GameStatisticsFiles";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// This key sits in the Windows NT branch, not the Windows branch. REG DELETE does
				// no searching, so the path has to match the key exactly.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\ProfileNotification\GamesUX";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows NT\CurrentVersion\ProfileNotification\GamesUX";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\GameUX";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\GameUX";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// The braced GUID is part of the key name and is deleted as given. The same GUID
				// appears again as a search term in Part IV, which removes any keys under Classes
				// whose names contain it.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\Desktop\NameSpace\{ED228FDF-9EA8-4870-83b1-96b02CFE0D52}";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\Desktop\NameSpace\{ED228FDF-9EA8-4870-83b1-96b02CFE0D52}";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// The FolderTypes entry follows, native then Wow6432Node, using the same
				// take-ownership, grant, delete chain.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\FolderTypes\{b689b0d0-76d3-4cbb-87f7-585d0e0ce070}";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\FolderTypes\{b689b0d0-76d3-4cbb-87f7-585d0e0ce070}";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """+folder_Removed+"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""+folder_Removed+"\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Remove GameUX (Pt IV)
				component_Removed = "2e7583c7-7eba-4a1a-8468-d03d28477e6f";
				// Part IV runs one full recursive walk of the Classes branch for each GUID. Any
				// key whose name contains the GUID anywhere, with or without braces, is removed
				// together with its subkeys. /F matching ignores case, so the mixed-case GUID
				// strings match keys written in either case.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// In this part only component_Removed changes from step to step. folder_Removed is
				// set to the same Classes path each time.
				component_Removed = "9A5EA990-3034-4D6F-9128-01F3C61022BC";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "DBC85A2C-C0DC-4961-B6E2-D28B62C11AD4";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "06EEE695-542D-46F6-AEAB-FA2F1B2102D3";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "EB025082-257D-4A9E-A402-1468BC2868EC";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "AFF3EA11-E70E-407d-95DD-35E612C41CE2";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "3887C9CA-04A0-42ae-BC4C-5FA6C7721145";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "E0A5897F-2381-4B2F-A38C-1EA964D1A58B";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "E7B2FB72-D728-49B3-A5F2-18EBF5F1349E";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "86874AA7-A1ED-450d-A7EB-B89E20B2FFF3";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Each of these searches starts again from the top of Classes, so a key deleted by
				// an earlier GUID simply no longer appears in the later walks.
				component_Removed = "0D4794CB-76E2-48AA-A7B5-4923D27F58C2";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "E768E9B8-8088-4FA2-A454-10B71F049A9B";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "473AC99B-AF0C-4D30-9B81-4AC9B4E92B95";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "9329E39D-0445-4CBF-A14F-F1DF49A57E76";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "0517321B-22CE-4ED1-A86C-BA05BAD085F0";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// This GUID matches the braced NameSpace keys deleted by path in Part III. Here it
				// catches the other keys under Classes whose names contain it.
				component_Removed = "ED228FDF-9EA8-4870-83b1-96b02CFE0D52";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "709E2729-F883-441e-A877-ED3CEFC975E6";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "CA22F5B1-E06F-4A2B-94FC-21E87FE53781";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "DEC04D97-623B-4918-BC5C-616950BC11AA";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "6C5CFCDA-1F1A-4c9e-8D65-94771169D0B9";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Each step still waits for its own process to exit before the next search starts,
				// so the Classes walks never run at the same time.
				component_Removed = "F382DA49-9148-4a22-AF78-C378DFC32D02";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "E7B2FB72-D728-49B3-A5F2-18EBF5F1349E";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "187BDCAB-6A6C-41E3-A3F6-2F0EB01AAC3D";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "445CA8E4-861B-42E3-AE5A-F5AC2490A77A";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "4EDAE929-1ED1-471E-8731-20BD177DCC2B";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "8B434050-B341-4A0C-A7B3-57175D2393A3";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "A22F4113-46D1-478F-AB7E-E66F319AD46F";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "B7C9034C-6AB1-415C-8A31-8374D5FB9FBB";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "814A6D4-60AC-4DBA-9159-9BFC2BA18CA4";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "F4902FB8-4A1F-46DC-9BE6-CA69C72A168A";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// When this last search returns, every step has run. The only C# work left in the
				// try is releasing the process.
				component_Removed = "F6EAE7D9-4E28-440B-8F53-F45E91578069";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+@"*""') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Close frees the resources held for the last process started. It sits inside the
				// try, so it does not run when an earlier step throws.
				Remove_Process.Close();
			}
			catch (Exception e)
			{
				// Control arrives here only from an exception raised in this C# code, for example
				// when Start cannot launch the program. A command that runs and fails does not
				// throw, so it never reaches this point. The steps after the one that threw are
				// not run.
				eg = e;
				dir_reg_rm = @"" + eg.Message + @"";
				// RemoverApply_Error takes no arguments. component_Removed and folder_Removed are
				// fields, so at this point they still hold the term and root of the step that was
				// running when the exception occurred.
				RemoverApply_Error();
			}
			// This runs whether or not the catch ran, so the BackgroundWorker always receives
			// totalCompo as its progress value before the method returns. ReportProgress throws
			// InvalidOperationException if WorkerReportsProgress is false on bGW_RemoverApply.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		#endregion MultimediaJuegos
	}
}
