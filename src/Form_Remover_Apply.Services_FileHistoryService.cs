/*
 * Applies one setting for the fhsvc service to a Windows image. The image's files sit under
 * WR8_MountFolder, and its registry is reached through HKEY_LOCAL_MACHINE roots named WR8_System,
 * WR8_Software and WR8_Default. The fourth attribute of the list node at index i picks the action.
 * Values 1 to 4 write the service start settings with Registry.SetValue. Value 5 runs a chain of
 * cmd command lines through the shared Remove_Process that find matching folders, files and
 * registry keys, give the Administrators group ownership and full control through SetACL.exe in
 * Folder_Apps, and delete them. Progress is reported at the end in every path.
 */
using System;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using System.DirectoryServices;
using System.Linq;
using Microsoft.Win32;
namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Works on the list node selected by the field i, so the caller must set i to a valid
		/// index of Xml_Temp_BelraTro_List first. WR8_MountFolder and Folder_Apps must already hold
		/// the image root and the folder containing SetACL.exe. Remove_Process must be set up to
		/// run the command lines built here, which use cmd syntax (/C, FOR /F, &amp; and ^|).
		/// Nothing is returned. The results are the registry writes, the commands started and the
		/// progress report.
		/// </summary>
		private void Services_FileHistoryService()
		{
			// Receive the caught exception and its message inside the catch block. On the success
			// path neither is ever assigned or read again.
			Exception e;
			string text = null;
			// One try block covers both the direct registry writes and every Process.Start call.
			// The first exception stops all later steps and goes to the catch. Failures inside the
			// started command lines do not throw here. No exit code or output of Remove_Process is
			// read, so a command that matches nothing, or fails to delete what it matched, does
			// not stop the method from moving on to the next step.
			try
			{
				// Options 1 to 4 write under this key name, concatenated into
				// HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\fhsvc. Option 5 overwrites
				// the field before its first command, so only options 1 to 4 use this value. The
				// empty string appended after it in each path changes nothing.
				this.component_Removed = "fhsvc";
				// Item(i) picks the node, and Attributes.Item(3) picks its fourth attribute by
				// position, not by name, so reordering attributes in the XML changes which value
				// is read. If the node has fewer than four attributes, Item(3) returns null and
				// reading InnerText throws a NullReferenceException, which the catch turns into a
				// RemoverApply_Error call. The comparison is an exact, case-sensitive string
				// match, so " 1" or "01" matches no option.
				if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "1")
				{
					// Option 1. In the Windows service registry layout, Start 2 is the automatic
					// start type, and DelayedAutostart 1 on top of it delays the automatic start.
					// Registry.SetValue opens the full key path by itself and creates the key if
					// it does not yet exist. Both values are written with the DWord kind.
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "2", RegistryValueKind.DWord);
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
				}
				// The five checks are independent ifs that each re-read the same attribute. They
				// compare one value against distinct strings, so at most one body runs. Any value
				// other than 1 to 5 changes nothing and goes straight to the progress report.
				if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "2")
				{
					// Option 2 writes the same automatic start value as option 1. DelayedAutostart
					// is written as 0, so a delay left by an earlier option 1 is switched off
					// rather than kept.
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "2", RegistryValueKind.DWord);
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
				}
				if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "3")
				{
					// Option 3. Start 3 is the manual (on-demand) start type. DelayedAutostart is
					// not touched here, so a value written earlier by option 1 or 2 stays in the
					// key unchanged.
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "3", RegistryValueKind.DWord);
				}
				if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "4")
				{
					// Option 4. Start 4 is the disabled start type. As with option 3, any existing
					// DelayedAutostart value is left as it was.
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "4", RegistryValueKind.DWord);
				}
				// Option 5 removes the component's pieces instead of setting a start type. The
				// work runs in phases. First come three steps (WinSxS folders, manifest files,
				// SideBySide Winners keys) for each of seven component names. Then come
				// scheduled-task folders, policy definition files, a list of System32 file
				// prefixes, three keys named directly, and many registry key searches by name
				// fragment. Each step sets component_Removed and folder_Removed, builds
				// StartInfo.Arguments from them, then calls Start, so each assignment must come
				// before the build that reads it.
				if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "5")
				{
					// The WinSxS search keeps every directory path that contains this text
					// anywhere, so it can match more than one folder. The same text is then used
					// as the file pattern and the registry key filter in the next two steps.
					this.component_Removed = "windows-filehistory";
					// This path is relative to WR8_MountFolder. The command inserts a single
					// backslash between the two, so this value must not begin with a backslash.
					this.folder_Removed = "Windows\\winsxs";
					// The command has three parts joined by &. FOR /F with tokens=* and delims=
					// set to a space passes each whole output line, spaces included, to %X. DIR
					// /A:D /B /S lists every directory under winsxs as a full path. The pipe is
					// escaped as ^| so that FOR hands it to the inner command, and findstr /C:
					// keeps only lines containing the name. For each path, SetACL sets the owner
					// to S-1-5-32-544 (built-in Administrators) recursively over containers and
					// objects, then adds a full-control ACE, and RD /S /Q removes the tree.
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" ^| findstr /C:\""
						}),
						this.component_Removed,
						"\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					// Starts the folder removal without waiting. Worked example: with
					// WR8_MountFolder set to E:\Mount, DIR searches "E:\Mount\Windows\winsxs". A
					// listed directory E:\Mount\Windows\winsxs\x_windows-filehistory_1 passes
					// findstr and becomes %X for both SetACL calls and RD. findstr has no /I here,
					// so it is case-sensitive, and a folder spelled Windows-FileHistory would not
					// pass.
					this.Remove_Process.Start();
					// The second step searches the Manifests folder for files rather than
					// directories.
					this.folder_Removed = "Windows\\winsxs\\Manifests";
					// WHERE /r walks the Manifests folder recursively and prints the full path of
					// each file whose name matches *windows-filehistory*. Each path gets the same
					// owner and ACE steps as the folders. DEL then deletes it: /F includes
					// read-only files, /Q suppresses prompts, and /A:A limits the delete to files
					// that carry the archive attribute. Taking ownership comes first because an
					// object's owner can always change its DACL, which lets the full-control ACE
					// be written where the current ACL would otherwise refuse it.
					this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					// No wait separates this Start from the previous one, so the folder command
					// and this file command are not ordered against each other. They work on
					// different paths.
					this.Remove_Process.Start();
					// The third step for the same name works on the registry. This path is
					// absolute (it starts with HKEY_LOCAL_MACHINE) and is not joined with
					// WR8_MountFolder.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					// REG QUERY with /S /K /F "*windows-filehistory*" searches subkey names at any
					// depth under Winners and prints each match as a full key path. For each path,
					// SetACL runs with -ot reg instead of -ot file. REG DELETE /F then removes the
					// key and all of its subkeys without prompting. REG QUERY /F without /C
					// matches case-insensitively, unlike the findstr filter in the folder step.
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// The first wait. It blocks until the process last started (the Winners
					// command) exits, before the next component name is set. The two earlier
					// starts in this group are not awaited on their own.
					this.Remove_Process.WaitForExit();
					// Second of the seven WinSxS names. The next three steps repeat the folder,
					// manifest and Winners pattern unchanged, so only component_Removed differs.
					// The name goes to findstr, WHERE and REG QUERY exactly as written.
					this.component_Removed = "windows-f..-core-cpl.resources";
					// folder_Removed must be reset here because the previous step left it pointing
					// at the Winners registry key, which DIR cannot list.
					this.folder_Removed = "Windows\\winsxs";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" ^| findstr /C:\""
						}),
						this.component_Removed,
						"\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					// Folder removal for the second name, started without waiting, like the first
					// group.
					this.Remove_Process.Start();
					// Back to Manifests for the file step. The value is reassigned in every group
					// because each group's Winners step overwrites folder_Removed.
					this.folder_Removed = "Windows\\winsxs\\Manifests";
					this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					// File deletion for the second name. It can overlap with the folder command
					// just started.
					this.Remove_Process.Start();
					// Winners key search for the second name. It uses the same absolute registry
					// path as in the first group.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Waits for the Winners command of the second group before the third name is
					// set.
					this.Remove_Process.WaitForExit();
					// Third WinSxS name. As in the first two groups, the directory, file and key
					// steps run with this text as the filter.
					this.component_Removed = "windows-f..istory-ui.resources";
					this.folder_Removed = "Windows\\winsxs";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" ^| findstr /C:\""
						}),
						this.component_Removed,
						"\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					// Folder step for the third name, not awaited.
					this.Remove_Process.Start();
					this.folder_Removed = "Windows\\winsxs\\Manifests";
					// Manifest files whose names match *windows-f..istory-ui.resources* are taken
					// over and deleted.
					this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					this.Remove_Process.Start();
					// Winners search for the third name.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Waits for the third group's Winners command.
					this.Remove_Process.WaitForExit();
					// Fourth WinSxS name, handled by the same three steps.
					this.component_Removed = "windows-f..story-adm.resources";
					this.folder_Removed = "Windows\\winsxs";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" ^| findstr /C:\""
						}),
						this.component_Removed,
						"\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					// Folder step for the fourth name, not awaited.
					this.Remove_Process.Start();
					this.folder_Removed = "Windows\\winsxs\\Manifests";
					// Manifest file step for the fourth name.
					this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					this.Remove_Process.Start();
					// Winners search for the fourth name.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Waits for the fourth group's Winners command.
					this.Remove_Process.WaitForExit();
					// Fifth WinSxS name, handled by the same three steps.
					this.component_Removed = "windows-f..tory-core.resources";
					this.folder_Removed = "Windows\\winsxs";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" ^| findstr /C:\""
						}),
						this.component_Removed,
						"\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					// Folder step for the fifth name, not awaited.
					this.Remove_Process.Start();
					this.folder_Removed = "Windows\\winsxs\\Manifests";
					// Manifest file step for the fifth name.
					this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					this.Remove_Process.Start();
					// Winners search for the fifth name.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Waits for the fifth group's Winners command.
					this.Remove_Process.WaitForExit();
					// Sixth name. Because findstr and the wildcards match substrings, this shorter
					// name also catches any directory, manifest or key whose name contains
					// windows-previousversions followed by more text.
					this.component_Removed = "windows-previousversions";
					this.folder_Removed = "Windows\\winsxs";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" ^| findstr /C:\""
						}),
						this.component_Removed,
						"\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					// Folder step for the sixth name, not awaited.
					this.Remove_Process.Start();
					this.folder_Removed = "Windows\\winsxs\\Manifests";
					// Manifest file step for the sixth name.
					this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					this.Remove_Process.Start();
					// Winners search for the sixth name.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Waits for the sixth group's Winners command.
					this.Remove_Process.WaitForExit();
					// Seventh and last WinSxS name, handled by the same three steps.
					this.component_Removed = "windows-p..sions-adm.resources";
					this.folder_Removed = "Windows\\winsxs";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" ^| findstr /C:\""
						}),
						this.component_Removed,
						"\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					// Folder step for the seventh name, not awaited.
					this.Remove_Process.Start();
					this.folder_Removed = "Windows\\winsxs\\Manifests";
					// Manifest file step for the seventh name.
					this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					this.Remove_Process.Start();
					// Winners search for the seventh name.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Waits for the last Winners command, which ends the WinSxS phase.
					this.Remove_Process.WaitForExit();
					// Leaves WinSxS for the scheduled-task folder tree. Only the directory step
					// runs for this name; there is no manifest or Winners step.
					this.component_Removed = "FileHistory";
					// DIR /S lists every directory under Tasks\Microsoft\Windows. Any directory
					// whose full path contains FileHistory (case-sensitive in findstr) is taken
					// over and removed with RD, together with its subfolders.
					this.folder_Removed = "Windows\\System32\\Tasks\\Microsoft\\Windows";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" ^| findstr /C:\""
						}),
						this.component_Removed,
						"\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					// Task-folder removal, not awaited before the policy file steps begin.
					this.Remove_Process.Start();
					// Files from here on are matched by a name prefix instead of a substring.
					this.component_Removed = "PreviousVersions";
					// WHERE /r also descends into subfolders of PolicyDefinitions, so matching
					// files in any subfolder are removed too.
					this.folder_Removed = "Windows\\PolicyDefinitions";
					// The concatenation puts a quote before the name and "*" only after it, so the
					// pattern is PreviousVersions* rather than *PreviousVersions*. Worked example:
					// a file PreviousVersions.admx would match, while a file named
					// XPreviousVersions.admx would not. Each match gets the owner and ACE steps,
					// then DEL /F /Q /A:A.
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					// Policy file deletion for the PreviousVersions prefix, not awaited.
					this.Remove_Process.Start();
					// Same folder, prefix FileHistory, so files whose names start with FileHistory
					// are removed from PolicyDefinitions and its subfolders.
					this.component_Removed = "FileHistory";
					this.folder_Removed = "Windows\\PolicyDefinitions";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					// FileHistory policy file deletion, not awaited.
					this.Remove_Process.Start();
					// Only folder_Removed changes here. component_Removed keeps FileHistory from
					// the previous step, so this searches all of System32 and its subfolders for
					// files whose names start with FileHistory.
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					// System32 FileHistory* deletion, not awaited.
					this.Remove_Process.Start();
					// Start of a run of System32 prefixes. Each one removes every file, at any
					// depth under System32, whose name starts with the prefix. Worked example:
					// fhengine* matches fhengine.dll and, because WHERE /r recurses, a
					// fhengine.dll.mui inside a language subfolder as well.
					this.component_Removed = "fhengine";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					// Starts the fhengine* deletion.
					this.Remove_Process.Start();
					// Waits for the fhengine* command. The FileHistory* and policy commands
					// started before it are not awaited on their own.
					this.Remove_Process.WaitForExit();
					// Next prefix, fhevents. Same WHERE /r search under System32, with owner, ACE
					// and DEL for each file found.
					this.component_Removed = "fhevents";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					// Starts the fhevents* deletion without waiting.
					this.Remove_Process.Start();
					// Prefix fhcat, same handling.
					this.component_Removed = "fhcat";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					// Starts the fhcat* deletion without waiting.
					this.Remove_Process.Start();
					// Prefix fhsrchapi, same handling.
					this.component_Removed = "fhsrchapi";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					// Starts the fhsrchapi* deletion without waiting.
					this.Remove_Process.Start();
					// Prefix fhsrchph. It does not overlap with fhsrchapi, so the two searches
					// select different files.
					this.component_Removed = "fhsrchph";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					// Starts the fhsrchph* deletion without waiting.
					this.Remove_Process.Start();
					// Prefix fhcfg, same handling.
					this.component_Removed = "fhcfg";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					// Waits for the fhcfg* command before starting the next batch of prefixes.
					this.Remove_Process.WaitForExit();
					// Prefix fhlisten, same handling.
					this.component_Removed = "fhlisten";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					// Prefix fhmanagew, same handling.
					this.component_Removed = "fhmanagew";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					// Prefix fhsvc. Here it is a file name prefix under System32, not the service
					// key name it was at the start of the method.
					this.component_Removed = "fhsvc";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					// Prefix fhtask, same handling.
					this.component_Removed = "fhtask";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					// Prefix fhcleanup, same handling.
					this.component_Removed = "fhcleanup";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					// Waits for the fhcleanup* command.
					this.Remove_Process.WaitForExit();
					// Prefix fhautoplay, same handling.
					this.component_Removed = "fhautoplay";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					// Prefix fhshl, same handling.
					this.component_Removed = "fhshl";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					// Prefix fhcpl, same handling.
					this.component_Removed = "fhcpl";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					// Prefix fhuxadapter, first of several fhux names. Each one is searched
					// separately, so a file starting with just fhux and none of the listed
					// continuations is not matched.
					this.component_Removed = "fhuxadapter";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					// Prefix fhuxapi, same handling.
					this.component_Removed = "fhuxapi";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					// Waits for the fhuxapi* command.
					this.Remove_Process.WaitForExit();
					// Prefix fhuxcommon, same handling.
					this.component_Removed = "fhuxcommon";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					// Prefix fhuxpresentation, same handling.
					this.component_Removed = "fhuxpresentation";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					// Prefix fhuxgraphics, the last System32 prefix.
					this.component_Removed = "fhuxgraphics";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \""
						}),
						this.component_Removed,
						"*\"') DO ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					// Starts the last file deletion. It is not awaited before the registry key
					// steps begin.
					this.Remove_Process.Start();
					// Instead of searching, this step names one key directly: the fhsvc service
					// key that options 1 to 4 write to. It is removed as a whole, so its Start and
					// DelayedAutostart values go with it.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\fhsvc";
					// The command is /C followed by a quote, the full command line, and a closing
					// quote. cmd strips that outer pair and leaves the quoted SetACL path and the
					// quoted key path intact. folder_Removed is inserted three times: owner, ACE,
					// then REG DELETE /F of the key and all its subkeys. Worked example: the last
					// part reads REG DELETE
					// "HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\fhsvc" /F followed by
					// the closing outer quote.
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							string.Concat(new string[]
							{
								string.Concat(new string[]
								{
									string.Concat(new string[]
									{
										"/C \"",
										"\"" + this.Folder_Apps,
										"\\SetACL.exe\" -on \""
									}),
									this.folder_Removed,
									"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
								}),
								"\"" + this.Folder_Apps,
								"\\SetACL.exe\" -on \""
							}),
							this.folder_Removed,
							"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
						}),
						this.folder_Removed,
						"\" /F\""
					});
					this.Remove_Process.Start();
					// Waits for the service key deletion.
					this.Remove_Process.WaitForExit();
					// Same direct pattern for the FileHistory key under
					// Microsoft\Windows\CurrentVersion in the WR8_Software root.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\FileHistory";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							string.Concat(new string[]
							{
								string.Concat(new string[]
								{
									string.Concat(new string[]
									{
										"/C \"",
										"\"" + this.Folder_Apps,
										"\\SetACL.exe\" -on \""
									}),
									this.folder_Removed,
									"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
								}),
								"\"" + this.Folder_Apps,
								"\\SetACL.exe\" -on \""
							}),
							this.folder_Removed,
							"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
						}),
						this.folder_Removed,
						"\" /F\""
					});
					this.Remove_Process.Start();
					// Waits for that key deletion.
					this.Remove_Process.WaitForExit();
					// The same relative path under the WR8_Default root. This is a different key,
					// which the previous step does not reach.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\FileHistory";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							string.Concat(new string[]
							{
								string.Concat(new string[]
								{
									string.Concat(new string[]
									{
										"/C \"",
										"\"" + this.Folder_Apps,
										"\\SetACL.exe\" -on \""
									}),
									this.folder_Removed,
									"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
								}),
								"\"" + this.Folder_Apps,
								"\\SetACL.exe\" -on \""
							}),
							this.folder_Removed,
							"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
						}),
						this.folder_Removed,
						"\" /F\""
					});
					this.Remove_Process.Start();
					// Waits for the WR8_Default key deletion before the name searches start.
					this.Remove_Process.WaitForExit();
					// Back to searching by name fragment. Every key at any depth under
					// WINEVT\Channels whose name contains Windows-FileHistory is taken over and
					// deleted. REG QUERY /F is case-insensitive here, so case differences in the
					// key names do not matter.
					this.component_Removed = "Windows-FileHistory";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// The same fragment under the task cache tree. This matches registry keys
					// whose names contain it, alongside the task folders removed from disk
					// earlier.
					this.component_Removed = "Windows-FileHistory";
					// Key names containing Windows-FileHistory under
					// TaskCache\Tree\Microsoft\Windows are deleted with their subkeys.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Schedule\\TaskCache\\Tree\\Microsoft\\Windows";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Start of a long run of GUID-shaped strings, each searched under
					// WR8_Software\Classes with REG QUERY /S /K /F "*string*". A key at any depth
					// whose name contains the string is deleted with its subkeys. Worked example:
					// a key named with braces around the string still matches, because the
					// wildcards on both sides accept the braces.
					this.component_Removed = "BB0DB60E-FFA0-4756-9F04-A0FCE6A97809";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					// Starts the first Classes search without waiting.
					this.Remove_Process.Start();
					// Next string under Classes, same search and delete.
					this.component_Removed = "BBD5AFE4-1417-40f7-94B3-A10719535CB4";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "C5F63621-9D4D-42DE-8003-4991231168FC";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Waits for the third Classes search before continuing.
					this.Remove_Process.WaitForExit();
					// Next string, same handling.
					this.component_Removed = "EE5C160F-7EB0-4D02-9C2E-55A45F0FAEA7";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "FA1E716F-0897-47D0-BB3C-51012844DF49";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "90511715-D0AD-4DAA-A18B-254BD3AE1CF2";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "A7AA4814-7479-4047-BC99-32E757C8B850";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "168F4281-EC0D-46D3-951D-FBCB2F7C9079";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Waits for the Classes search just started.
					this.Remove_Process.WaitForExit();
					// Next string, same handling.
					this.component_Removed = "59C88A5A-702B-4DAB-9FBE-F53140BA899B";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "B5A123C0-3893-4F1C-8599-00F4B82F2C99";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "6A5FEA5B-BF8F-4EE5-B8C3-44D8A0D7331C";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string. REG matching is case-insensitive, so the lower-case a in it
					// makes no difference to what is matched.
					this.component_Removed = "ED43BB3C-09E9-498a-9DF6-2177244C6DB4";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "4D728E35-16FA-4320-9E8B-BFD7100A8846";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Waits for the Classes search just started.
					this.Remove_Process.WaitForExit();
					// Next string, same handling.
					this.component_Removed = "614C2902-8C8F-4D8F-90A2-FB9017B19FF9";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "B164BCEE-41B3-4F70-A53C-2ACA322DCCCB";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "A4F2A5C9-979A-4EC6-851F-341F15D3F67D";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "3197ABCE-532A-44C6-8615-F3666566A720";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// One of three strings that differ only in their eighth character (CD, CC,
					// CE). REG /F matches substrings, so none of the three searches covers the
					// others and each needs its own step.
					this.component_Removed = "16D085CD-5BF2-11E0-8680-18A90531A85A";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Waits for the Classes search just started.
					this.Remove_Process.WaitForExit();
					// Next string, same handling.
					this.component_Removed = "816999D7-0B2D-4C3A-A125-E46C263F75CB";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "D87965FD-2BAD-4657-BD3B-9567EB300CED";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Second of the three strings that differ in their eighth character.
					this.component_Removed = "16D085CC-5BF2-11E0-8680-18A90531A85A";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "6544A28A-F68D-47ac-91EF-16B2B36AA3EE";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Third of the three strings that differ in their eighth character.
					this.component_Removed = "16D085CE-5BF2-11E0-8680-18A90531A85A";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Waits for the Classes search just started.
					this.Remove_Process.WaitForExit();
					// Next string, same handling.
					this.component_Removed = "CD7143D1-915B-47D2-8E1F-B56537CB25A8";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "7740E7D6-68F9-49A0-82F3-9335B9D34C46";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "B458EB8F-B827-411C-A8EB-D984E2308869";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string. It is searched under Classes here, and is also reused by the
					// following step.
					this.component_Removed = "125B0F61-0EC3-4f07-9A49-AFB340D9E57F";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Only folder_Removed changes, so the filter is still the string set in the
					// step before. Worked trace: the query becomes REG QUERY on
					// HomeGroupListener\ApprovedListeners in WR8_System with /F
					// "*125B0F61-0EC3-4f07-9A49-AFB340D9E57F*". Only keys there whose names
					// contain that string are deleted.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\HomeGroupListener\\ApprovedListeners";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					// Starts the ApprovedListeners search without waiting.
					this.Remove_Process.Start();
					// Back to Classes, with a family of strings that share their last two groups.
					// Each one is searched on its own because only whole-string substrings are
					// matched.
					this.component_Removed = "E49F7E50-C070-11DF-AC23-18A90531A85A";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Waits for the Classes search just started.
					this.Remove_Process.WaitForExit();
					// Next string of the family searched under Classes, same handling.
					this.component_Removed = "7AA809F6-C072-11DF-AC23-18A90531A85A";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "7AA809F7-C072-11DF-AC23-18A90531A85A";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "7AA809F8-C072-11DF-AC23-18A90531A85A";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "E49F7E51-C070-11DF-AC23-18A90531A85A";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "E49F7E52-C070-11DF-AC23-18A90531A85A";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Waits for the Classes search just started.
					this.Remove_Process.WaitForExit();
					// Next string, same handling.
					this.component_Removed = "E49F7E53-C070-11DF-AC23-18A90531A85A";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "0F563B5F-8EE2-4516-BA0A-544DE058C75B";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "89917B7C-A1A6-11DF-8BF6-18A90531A85A";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string. It is written in lower case, which makes no difference to the
					// case-insensitive REG match.
					this.component_Removed = "7b95d5bd-aac9-4f91-aff2-a2000aa5f42f";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, same handling.
					this.component_Removed = "C5388469-F816-40D2-9E6B-D6C68986996E";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Waits for the Classes search just started.
					this.Remove_Process.WaitForExit();
					// Next string, same handling.
					this.component_Removed = "98859A6C-02F2-43FC-ADB0-CE6D10F1A1AA";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, searched under Classes and reused by the following step.
					this.component_Removed = "2F6CE85C-F9EE-43CA-90C7-8A9BD53A2467";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Only folder_Removed changes, so keys under Explorer\Desktop\NameSpace whose
					// names contain the string from the previous step
					// (2F6CE85C-F9EE-43CA-90C7-8A9BD53A2467) are deleted.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Desktop\\NameSpace";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Next string, searched under Classes and, in the step after, under
					// Desktop\NameSpace.
					this.component_Removed = "F6B6E965-E9B2-444B-9286-10C9152EDBC5";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Again only the folder changes. The NameSpace search uses
					// F6B6E965-E9B2-444B-9286-10C9152EDBC5, still held in component_Removed.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Desktop\\NameSpace";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Name strings with a dot. REG /F treats only * and ? as wildcards, so the dot
					// is matched literally. The trailing * also catches longer key names that
					// start with this text, such as one ending in .1.
					this.component_Removed = "FhSearchPHLibrary.FhSearchProtocol";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Another dotted name under Classes, same handling.
					this.component_Removed = "FHConfig.AutoPlayHandler";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Waits for the Classes search just started.
					this.Remove_Process.WaitForExit();
					// Under AutoplayHandlers\Handlers, every key whose name contains
					// MSFhConfigBackup is deleted with its subkeys.
					this.component_Removed = "MSFhConfigBackup";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\AutoplayHandlers\\Handlers";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.component_Removed = "MSFhConfigBackup";
					// This step deletes a value rather than a key. The fixed StorageOnArrival key
					// is named directly, as in the earlier direct steps.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\AutoplayHandlers\\EventHandlers\\StorageOnArrival";
					// The outer /C quote pattern is used again, but REG DELETE gets /F /V followed
					// by the name, so only the value named MSFhConfigBackup is removed and the key
					// stays. Worked example: the end of the command reads REG DELETE
					// "...\StorageOnArrival" /F /V MSFhConfigBackup, and the final quote closes
					// the outer quote. The recursive owner and ACE changes made to the whole key
					// remain after the value is gone.
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							string.Concat(new string[]
							{
								string.Concat(new string[]
								{
									string.Concat(new string[]
									{
										"/C \"",
										"\"" + this.Folder_Apps,
										"\\SetACL.exe\" -on \""
									}),
									this.folder_Removed,
									"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
								}),
								"\"" + this.Folder_Apps,
								"\\SetACL.exe\" -on \""
							}),
							this.folder_Removed,
							"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
						}),
						this.folder_Removed,
						"\" /F /V ",
						this.component_Removed,
						"\""
					});
					this.Remove_Process.Start();
					// A fragment with spaces. It is quoted inside the /F pattern, so REG gets one
					// argument. FOR /F, with tokens=* and space as delimiter, still passes the
					// whole key path, spaces included, to %X. Matching keys under
					// Explorer\VolumeCaches are deleted.
					this.component_Removed = "User file versions";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\VolumeCaches";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// A two-letter fragment. Every subkey under PHSearchConnectors whose name
					// contains these two letters, in any case and at any depth, is deleted,
					// however long the rest of its name.
					this.component_Removed = "DP";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows Search\\PHSearchConnectors";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// The same DP filter under Windows Search\ProtocolHandlers.
					this.component_Removed = "DP";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows Search\\ProtocolHandlers";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Waits for the ProtocolHandlers search.
					this.Remove_Process.WaitForExit();
					// The last search. Keys under Explorer\CommandStore\shell whose names contain
					// Windows.HistoryVaultRestore are deleted. The dot is literal, as with the
					// other dotted names.
					this.component_Removed = "Windows.HistoryVaultRestore";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
							this.folder_Removed,
							"\" /S /K /F \"*",
							this.component_Removed,
							"*\"') DO "
						}),
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						"\"" + this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Waits for the final command. Starts made earlier without a wait in their own
					// group are not awaited here.
					this.Remove_Process.WaitForExit();
					// Close runs only on the option 5 path, after the last wait. Options 1 to 4
					// never start or close Remove_Process.
					this.Remove_Process.Close();
				}
			}
			catch (Exception ex)
			{
				// Any exception from the registry writes, the XML lookups or a Process call ends
				// up here, so the remaining option 5 steps are skipped.
				e = ex;
				// Copies the exception message into the local text. Nothing else in this method
				// reads it after this.
				text = "" + e.Message + "";
				// Passes handling on to RemoverApply_Error. Execution then continues with the
				// progress report.
				this.RemoverApply_Error();
			}
			// Reached on every path: after success, after a caught exception, and when attribute 3
			// matches no option. The value passed is the field totalCompo, not a count computed in
			// this method.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
	}
}
