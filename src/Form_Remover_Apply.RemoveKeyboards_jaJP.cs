/*
 * Strips Japanese keyboard support from an offline Windows image mounted at WR8_MountFolder by
 * running a fixed series of shell commands through the shared Remove_Process. Each step sets
 * component_Removed and folder_Removed, builds a /C command line from them, then starts the
 * process and waits for it to exit before the next step builds its own. The search-based steps use
 * a FOR /F loop: a listing command finds the matches, and for each one SetACL.exe from Folder_Apps
 * makes S-1-5-32-544, the built-in Administrators group, the owner and grants it full control
 * before the item is deleted. The fixed registry steps apply the same ownership and access change
 * to a single known key and then delete that key or one of its values. Any exception stops the
 * remaining steps and calls RemoverApply_Error, and progress is reported in either case.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;


namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// One Process object is reused for every step. Each Start launches a new cmd.exe and
		/// rebinds this object to it, so WaitForExit only waits for the most recently started
		/// instance.
		/// </summary>
		/// <summary>
		/// Root of the mounted image. Paths are built as this value + "\\" + subfolder, so it
		/// should have no trailing backslash.
		/// </summary>
		/// <summary>
		/// Search token shared by consecutive steps. Each group must set it before building its
		/// command lines.
		/// </summary>
		
		private void RemoveKeyboards_jaJP()
		{
			// Starts as null. Appending a string to null in C# yields just that string, so the
			// catch block needs no separate initialisation.
			string Error_msg = null;
			// Every step runs inside this one try block. An exception is not caught per step, so
			// it skips all later steps and also skips the Close call at the end.
			try {
				//Removing Japanese keyboard support
				
				component_Removed = "0411_";
				
				// Handles folders in winsxs. DIR /A:D /B /S lists every directory below the folder
				// as a full path, one per line. findstr /C treats the token as a literal string
				// and keeps any line that contains it anywhere in the path. The caret escapes the
				// pipe so it runs inside the quoted listing command rather than being split off by
				// the outer cmd.
				folder_Removed = "Windows\\winsxs";
				// The delims= option with nothing after it turns off splitting, and tokens=* keeps
				// the whole line, so a path with spaces reaches %X in one piece. Each matched
				// folder is first given a new owner, then a full-control entry, recursively
				// through cont_obj, and only then removed with RD /S /Q.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				// Blocks until this cmd instance exits. Without it, the next Start would rebind
				// Remove_Process to a new instance while the previous one was still changing the
				// same image.
				Remove_Process.WaitForExit();
				
				// Manifests holds files rather than folders, so WHERE /r is used here. It searches
				// the tree recursively for file names matching *token* and prints each match's
				// full path. Owner and ACE are set by two separate SetACL calls. DEL /A:A selects
				// only files that have the archive attribute, so a matching file without it stays
				// in place.
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// Works on the registry, not the image folders. The path expects the image's
				// software hive to be reachable under HKEY_LOCAL_MACHINE\WR8_Software. REG QUERY
				// /S /K /F with *token* searches key names recursively and prints each matching
				// key path, and those paths become %X for the reg-type SetACL calls and REG DELETE
				// /F.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// Same key search and deletion as the PackageDetect step, applied to the
				// SideBySide Winners tree of the same hive.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				
				
				//Removing kbdjpn
				
				//KBDJPN_DLL 32BIT
				component_Removed = "KBDJPN.DLL";
				
				// Here the token is a bare file name with no wildcards, so WHERE matches only
				// files with exactly that name, compared without regard to case. A copy of it in
				// any subfolder of System32 is found as well.
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// The same file is searched again under SysWOW64, because each step covers only
				// the one folder tree it is given.
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				
				
				//Removing kbdnec
				
				//KBDNEC_DLL 32BIT
				component_Removed = "kbdnec.dll";
				
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				
				//KBDNEC95_DLL 32BIT
				component_Removed = "kbdnec95.dll";
				
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				
				
				//KBDNECAT_DLL 32BIT
				component_Removed = "kbdnecat.dll";
				
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				
				
				//KBDNECNT_DLL 32BIT
				component_Removed = "kbdnecnt.dll";
				
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				
				
				//Removing kbdibm02
				
				//KBDIBM02 32BIT
				component_Removed = "kbdibm02";
				
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				//KBDAX2 32BIT
				component_Removed = "kbdax2";
				
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				
				
				//KBDLK41A 32BIT
				component_Removed = "kbdlk41a";
				
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				
				//KBD106 32BIT
				component_Removed = "kbd106";
				
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();

				Remove_Process.WaitForExit();
				
				
				//Removing Japanese keyboard registry settings
				
				///Removing Japanese KEYBOARD_TYPE_MAPPING
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Terminal Server\\KeyboardType Mapping\\JPN";
				// The whole command after /C is wrapped in one extra pair of quotes. cmd removes
				// only the first and last quote when /C text starts with a quote, which leaves the
				// inner quoted paths intact. The & separators run each command whether or not the
				// one before it succeeded, so REG DELETE is still tried if SetACL reports an
				// error.
				Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// Same key in ControlSet002. Each control set is a separate copy in the hive, so
				// both have to be handled.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Terminal Server\\KeyboardType Mapping\\JPN";
				Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				///Removing "00000411" variables
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00000411";
				Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Second control set, handled the same way as the ControlSet001 key just above.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00000411";
				Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F\"";
				Remove_Process.Start();

				Remove_Process.WaitForExit();

				//Removing "00000411" variables on CONTROL Japanese
				component_Removed = "00000411";

				// Deletes one value from DosKeybCodes while the key itself stays. SetACL still
				// changes the owner and access of the whole key tree, because -rec cont_obj is
				// passed, before that single value is deleted.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
				Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Same value removal in the second control set.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
				Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"\"";
				Remove_Process.Start();

				Remove_Process.WaitForExit();

				// Removes the same-named value from the Nls\Locale key, again after taking
				// ownership of that key.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
				Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Second control set copy of the Locale value removal.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
				Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"\"";
				Remove_Process.Start();

				Remove_Process.WaitForExit();

				// Frees the resources held by the shared Process object. This line is reached only
				// when every step ran without throwing.
				Remove_Process.Close();
				
			}
			catch (Exception  e) {
				// Stores the exception's message. RemoverApply_Error is called right after, and
				// the remaining steps are skipped.
				Error_msg += e.Message + "";
				
				// Any exception from setting up or starting a step ends the remaining steps.
				// Commands launched before it have already finished.
				RemoverApply_Error();
			}
			
			// Runs after both the success path and the catch path, and passes totalCompo as the
			// percentProgress argument. BackgroundWorker throws InvalidOperationException here if
			// WorkerReportsProgress is not enabled on bGW_RemoverApply.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
