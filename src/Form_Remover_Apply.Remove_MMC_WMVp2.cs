/*
 * Removes WMV-related codec folders, files and registry keys from a Windows image mounted under
 * WR8_MountFolder by running a fixed sequence of shell commands through the shared Remove_Process.
 * For each step the code writes a search target into the fields component_Removed and
 * folder_Removed, then builds a cmd FOR /F line from them. That line lists the matches, makes the
 * Administrators group the owner of each one, grants it full control and deletes it; the code then
 * starts the process and blocks until it exits. Steps run one after another, so no two commands
 * touch the image at once. An exception stops the sequence and goes to RemoverApply_Error, and
 * progress is reported at the end either way.
 */
using System;
using System.Windows.Forms;

namespace BelraTro {
	public partial class Form_Remover_Apply: System.Windows.Forms.Form {
		#region 047_. CodecesWMVp2 #1 #2 #3 #4 #5 #6 #7 #8 #9 #10 #11
		/// <summary>
		/// Blocks the calling thread for every command. It works in this order: winsxs folders,
		/// winsxs manifest files and SideBySide Winners keys for two component names, then System32
		/// and SysWOW64 files for nine name parts, then twenty key strings under Classes. Exit
		/// codes are never read, so a command that finds or deletes nothing still counts as done.
		/// </summary>
		private void RemoveMultimedia_CodecWMV() {
			// _Ex and linea are set only by the catch block below, to the caught exception and its
			// message; on success linea stays null.
			Exception _Ex;
			String linea = null;

			_Ex = null;
			// One try covers every step. If Start or WaitForExit throws, for example because the
			// process cannot be launched, all later steps and the Close call are skipped and the
			// catch runs instead.
			try {
				// component_Removed and folder_Removed are fields read by each Arguments build.
				// component_Removed keeps this value through the next two steps, which change only
				// folder_Removed, so all three winsxs steps search for the same name.
				component_Removed = "windows-wmv"; folder_Removed = "Windows\\winsxs";
				// FOR /F runs the quoted inner command and passes each output line to the DO part
				// as %X. tokens=* hands over the whole line minus leading spaces, so paths with
				// spaces survive, and the quotes around %X keep each path as one argument. %X has
				// one percent sign because it runs from a /C command line, not a batch file, and
				// ^| keeps the pipe inside the inner command. With WR8_MountFolder as D:\Mount,
				// the inner command is DIR /A:D /B /S "D:\Mount\Windows\winsxs" | findstr
				// /C:"windows-wmv".
				Remove_Process.StartInfo.Arguments =
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "^| findstr /C:\""  + component_Removed +"\"') DO " +
					Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
					Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				// Start does not wait, so WaitForExit follows it before the next command starts.
				// The object keeps only the process it was started for last.
				Remove_Process.Start();
				// findstr /C: without /I matches the literal text case-sensitively anywhere in the
				// full path, so a folder whose name differs only in case is kept. Both RD calls
				// run because & chains commands without checking whether the first one succeeded.
				Remove_Process.WaitForExit();
				// The folder step above listed directories only (/A:D), so manifest files whose
				// names contain the component text are still present and are matched by name here.
				folder_Removed = "Windows\\winsxs\\Manifests";
				// WHERE /r searches the folder and every subfolder for names matching
				// *windows-wmv* and prints one full path per line. For each path, SetACL first
				// makes the well-known SID S-1-5-32-544 (the local Administrators group) the owner
				// and then grants it full control. The owner change comes first because an owner
				// can rewrite the access list even when that list denies access. DEL /F also
				// removes read-only files, and /A:A limits DEL to files with the archive attribute
				// set.
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
					Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
					Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
					"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Registry steps use a path under HKEY_LOCAL_MACHINE\WR8_Software with no
				// WR8_MountFolder prefix. If nothing exists at that path, REG QUERY prints no keys
				// and the step deletes nothing.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				// REG QUERY with /S /K /F "*windows-wmv*" searches key names only, through all
				// subkeys, and prints each match as a full key path. SetACL then works with -ot
				// reg instead of -ot file, and REG DELETE /F removes each key and its subkeys
				// without prompting.
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
					Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
					Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
					"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Switches to the second component name. The same three steps follow in the same
				// order: winsxs folders, manifest files, then Winners keys.
				component_Removed = "windows-wmcodecdspps"; folder_Removed = "Windows\\winsxs";
				// Because /C: takes the text as a substring, windows-wmcodecdspps also matches
				// longer folder names that contain it, and every path below such a folder. RD on a
				// folder already removed along with its parent fails only for that line, and the
				// loop goes on.
				Remove_Process.StartInfo.Arguments =
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "^| findstr /C:\""  + component_Removed +"\"') DO " +
					Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
					Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Mirrors the manifest step for windows-wmv. The pattern *windows-wmcodecdspps*
				// matches names with any text before or after the component string.
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
					Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
					Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
					Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
					Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				// WaitForExit waits only for the cmd started last, the Winners query for
				// windows-wmcodecdspps. Each earlier command was awaited right after it started.
				// The same applies to every later WaitForExit.
				Remove_Process.WaitForExit();

				// From here each name part gets two WHERE steps, System32 first and SysWOW64
				// second, with the same delete line; only folder_Removed changes between them.
				// WHERE matches names without regard to case, and *WMVXENCD* matches the text
				// anywhere in a name, extension included.
				component_Removed = "WMVXENCD"; folder_Removed = "Windows\\System32";
				// With WR8_MountFolder as D:\Mount, the inner command is WHERE /r
				// "D:\Mount\Windows\System32" "*WMVXENCD*". It also descends into every subfolder
				// of System32, so matching files there are deleted too.
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// If the image has no SysWOW64 folder, WHERE writes its error to standard error,
				// FOR /F reads only standard output and gets no lines, and nothing is deleted.
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Each new name part is assigned together with System32, because the SysWOW64 step
				// before it left folder_Removed pointing at SysWOW64.
				component_Removed = "WMVSENCD"; folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "WMVSDECD"; folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Same System32 then SysWOW64 pair. The *COLORCNV* pattern removes any file whose
				// name contains the text, not only an exact file name.
				component_Removed = "COLORCNV"; folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Steps for different name parts do not read each other's results. A pair can be
				// moved or added as long as both fields are set before its Arguments string is
				// built.
				component_Removed = "VIDRESZR"; folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "WMVENCOD"; folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// wmvdspa is written in lower case, which makes no difference to WHERE matching.
				component_Removed = "wmvdspa"; folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "WMVDECOD"; folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// This name part is searched among System32 and SysWOW64 files. The earlier
				// windows-wmcodecdspps steps searched winsxs folders, manifests and Winners keys
				// instead.
				component_Removed = "wmcodecdspps"; folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Last file step: once it exits, every file and folder removal has run and only
				// the Classes key steps remain.
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +"\\" + folder_Removed +"\" " + "\"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// The Classes steps keep folder_Removed fixed and change only component_Removed,
				// one string per step, twenty steps in all. REG QUERY /F matches key names that
				// contain the string and ignores case unless /C is given, so the mixed-case
				// strings below match keys in either case.
				component_Removed = "7e320092-596a-41b2-bbeb-175d10504eb6"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				// /S searches every subkey level of Classes, so a matching key at any depth is
				// found. REG DELETE on it also takes its subkeys.
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Each key step starts only after the previous one exits, so a key already deleted
				// as part of an earlier match is not listed again by later queries.
				component_Removed = "f7ffe0a0-a4f5-44b5-949e-15ed2bc66f9d"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "7bafb3b1-d8f4-4279-9253-27da423108de"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "98230571-0087-4204-b020-3282538e57d3"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				// This waits for the last of every four class keys. The three keys started before
				// it were each awaited right after they started.
				Remove_Process.WaitForExit();
				// Start uses whatever Arguments holds at that moment. A new key string therefore
				// needs its assignment and a fresh Arguments build before each Start, in that
				// order.
				component_Removed = "1ea1ea14-48f4-4054-ad1a-e8aee10ac805"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "d23b90d0-144f-46bd-841d-59e4eb19dc59"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "4DDA1941-77A0-4fb1-A518-E2185041D70C"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "559C6BAD-1EA8-4963-A087-8A6810F9218B"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "11993195-1244-4840-AB44-480975C4FFE4"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "9B77C0F2-8735-46c5-B90F-5F0B303EF6AB"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "3ADCE5CC-13C8-4573-B328-ED438EB694F9"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "499EAEEA-2737-4849-8BB6-47F107EAF358"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "5058292D-A244-4840-AB44-480975C4FFE4"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "4FE24495-28CE-4920-A4C4-E556E1F0DF2A"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "3A8CCCBC-0EFD-43a3-B838-F38A552BA237"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "F22F5E05-585C-4def-8523-6555CFBC0CB3"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "47354492-827E-4b8a-B318-C80EBA1381F0"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "82d353df-90bd-4382-8bc2-3f6192b76e34"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "04A578B2-E778-422A-A805-B3EE54D90BD9"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Last registry step. Its WaitForExit is the last wait before Close.
				component_Removed = "CEE3DEF2-3808-414D-BE66-FAFD472210BC"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments =
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"  + component_Removed +"*\"') DO " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
						Folder_Apps +"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
						"REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Close releases the resources of the process started last. It sits inside the
				// try, so a throwing step skips it and control goes to the catch.
				Remove_Process.Close();
			}
			catch (Exception _e) { _Ex = _e; linea = ""+ _e.Message +"" ; RemoverApply_Error (); }

			// Runs after both the success path and the catch, reporting totalCompo. Nothing here
			// checks what the commands actually removed.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		#endregion
	}
}
