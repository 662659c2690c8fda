/*
 * Applies one setting for the upnphost service, chosen by the text of the fourth attribute of the
 * entry at index i in Xml_Temp_BelraTro_List. Values 1 to 4 write Start, and for 1 and 2 also
 * DelayedAutostart, under the service key below HKEY_LOCAL_MACHINE\WR8_System. Value 5 runs a
 * fixed chain of cmd commands through the shared Remove_Process. Each step stores a name pattern
 * in component_Removed and a path in folder_Removed, builds the arguments from them, then starts
 * cmd and waits for it. Each command finds folders, files or registry keys, passes them to
 * SetACL.exe to change owner and access, and then deletes them.
 */
using System;
using System.DirectoryServices;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
	{
		/// <summary>
		/// Takes no arguments and returns nothing. Its inputs are instance fields: the XML list,
		/// WR8_MountFolder, Folder_Apps and the index i. Its effects are registry writes, child
		/// processes and one progress report. The entry Xml_Temp_BelraTro_List.Item(i) must exist
		/// and must have at least four attributes. XmlNodeList.Item and the attribute collection's
		/// Item both return null for an index out of range, so a missing entry or a short one ends
		/// in a NullReferenceException, which the catch block turns into a RemoverApply_Error call.
		/// </summary>
		private void Services_UPnPDeviceHostService()
		{
			// Both locals are set only in the catch block, so they stay null when every step
			// succeeds or when no option matches.
			Exception e = null;
			string text = null;
			// The try covers both the direct registry writes of options 1 to 4 and every process
			// start of option 5. An exception from either kind of step therefore lands in the same
			// handler and is followed by the same progress report.
			try
			{
				this.component_Removed = "upnphost";
				// The attribute is compared as an exact ordinal string, so " 1", "01" or "6" match
				// no branch. In that case nothing is written, no process starts, and only the
				// progress report after the try runs. Item(3) is zero-based, so it is the fourth
				// attribute in document order. Each else-if reads the attribute again rather than
				// keeping it in a local.
				if (this.Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
				{
					//service Auto (Delayed)
					Microsoft.Win32.Registry.SetValue(string.Concat(new string[]
					{
						"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\",
						this.component_Removed,
						""
					}), "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
					// Registry.SetValue opens the key by its full path, or creates it if it is
					// missing. For RegistryValueKind.DWord it converts the string "1" to the
					// integer 1 before writing. A string that is not a number would throw here and
					// end in RemoverApply_Error.
					Microsoft.Win32.Registry.SetValue(string.Concat(new string[]
					{
						"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\",
						this.component_Removed,
						""
					}), "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
				}
				else if (this.Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
				{
					//service Auto (Normal)
					Microsoft.Win32.Registry.SetValue(string.Concat(new string[]
					{
						"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\",
						this.component_Removed,
						""
					}), "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
					// DelayedAutostart is set back to 0 so that switching from option 1 to option
					// 2 does not leave the earlier 1 in place. With Start 2 and a leftover
					// DelayedAutostart of 1, the service would still start delayed. Options 3 and
					// 4 change only Start and leave DelayedAutostart as it is.
					Microsoft.Win32.Registry.SetValue(string.Concat(new string[]
					{
						"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\",
						this.component_Removed,
						""
					}), "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
				}
				else if (this.Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
				{
					//service Manual
					Microsoft.Win32.Registry.SetValue(string.Concat(new string[]
					{
						"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\",
						this.component_Removed,
						""
					}), "Start", "3", Microsoft.Win32.RegistryValueKind.DWord);
				}
				else if (this.Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
				{
					//service Disabled
					Microsoft.Win32.Registry.SetValue(string.Concat(new string[]
					{
						"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\",
						this.component_Removed,
						""
					}), "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);
				}
				else if (this.Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
				{
					/*
					** winsxs (Folder - REGEDIT - All with access permission - Modify from System)
					*/
					this.component_Removed = "windows-upnpdevicehost";
					// Here folder_Removed is relative. The command joins WR8_MountFolder, a
					// backslash and this value, so with WR8_MountFolder set to C:\Mount the search
					// root is C:\Mount\Windows\winsxs. findstr tests the whole listed path,
					// case-sensitively because /I is not given. A folder therefore matches when
					// windows-upnpdevicehost appears anywhere in its path, including in a parent
					// folder's name or in WR8_MountFolder itself.
					this.folder_Removed = "Windows\\winsxs";
					// The pipe is written as ^| so that cmd passes it into the command inside IN
					// ('...') instead of piping the FOR itself. tokens=* with delims set to a
					// space keeps each output line whole, so paths containing spaces reach %X
					// intact. %X takes a single percent sign because this is a command line, not a
					// batch file. If nothing matches, the FOR body never runs and the step does
					// nothing. The SetACL.exe path is inserted in quotes, so Folder_Apps may
					// contain spaces.
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" ^| findstr /C:\"",
						this.component_Removed,
						"\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
						// Start on a Process instance that already ran a command releases the old
						// handle and attaches to the new process. Each Start is followed by its own
						// WaitForExit, so every command finishes before the next one starts.
						this.Remove_Process.Start();
						// WaitForExit returns when cmd exits, whatever its exit code, and ExitCode
						// is not read anywhere in this method. A SetACL, RD or DEL failure inside
						// a loop therefore raises no exception, and the chain simply moves on to
						// the next command.
						this.Remove_Process.WaitForExit();
					// The second pass for the same pattern switches to the Manifests folder and to
					// WHERE, which matches file names rather than whole folder paths. The pattern
					// is wrapped in asterisks on both sides. Any file in Manifests, or in a folder
					// below it, whose name contains windows-upnpdevicehost in any letter case
					// therefore matches.
					this.folder_Removed = "Windows\\winsxs\\Manifests";
					// Inside the DO part, & runs each command after the previous one whether or
					// not that one succeeded. setowner comes first because an owner can always
					// rewrite an object's access list. That lets the following -actn ace step add
					// a full-control entry for the SID given in -ownr, and the delete comes last
					// so that it runs with that access. DEL /F /Q removes read-only files without
					// asking, but /A:A limits it to files that have the archive attribute set.
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					// Start reads StartInfo at this moment, so the Arguments assigned just above
					// are the ones cmd receives. Changing folder_Removed or component_Removed
					// after Start does not affect a command that is already running, because the
					// argument text was copied when it was built.
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// This path is absolute and names a key under HKEY_LOCAL_MACHINE\WR8_Software,
					// so it is not joined with WR8_MountFolder. REG QUERY with /S /K /F and the
					// pattern *windows-upnpdevicehost* searches key names only, through the whole
					// subtree, without regard to letter case. It prints each match as a full key
					// path, and that path becomes %X.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					// SetACL is called with -ot reg here, so it treats %X as a registry key. REG
					// DELETE /F removes the key and all its subkeys without asking. If a parent
					// key and one of its subkeys both match and the parent is deleted first, the
					// later line for the subkey fails inside cmd, and the chain ignores that
					// failure.
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					// The Winners key search for windows-upnpdevicehost starts only after the file
					// and folder deletions for the same pattern have finished, because each of
					// them was waited for in turn.
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// The resources pattern gets the same three passes: folder removal in winsxs,
					// manifest deletion and the Winners key search. component_Removed must change
					// before the arguments are built, because string.Concat copies its current
					// text into the new command string.
					this.component_Removed = "windows-u..evicehost.resources";
					// folder_Removed is reset to winsxs because the previous step left it holding
					// the Winners registry path. Without this reset, the DIR command would be
					// built from a registry path joined onto the mount folder.
					this.folder_Removed = "Windows\\winsxs";
					// This command is built like the first winsxs folder search, and only the
					// findstr text differs. Every folder whose full path contains the resources
					// pattern is listed, including every subfolder of a matched folder, since
					// those paths contain the pattern too.
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" ^| findstr /C:\"",
						this.component_Removed,
						"\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					// FOR /F collects the whole DIR listing before its body runs, so removing a
					// folder does not shorten the list. DIR /S lists a matched folder before its
					// subfolders. The first RD on the parent removes the whole tree, and the later
					// lines for its subfolders find nothing to remove.
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// The step switches back to Manifests for the resources pattern. With
					// asterisks on both sides, a file name still matches when text comes before
					// the pattern, after it, or both.
					this.folder_Removed = "Windows\\winsxs\\Manifests";
					// This manifest command differs from the folder command in two ways: WHERE
					// lists matching files instead of findstr filtering folder paths, and a single
					// DEL replaces the two RD calls.
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					// Waiting here keeps the manifest deletions for the resources pattern apart
					// from the Winners search that follows.
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// This is the same Winners root as before, searched again with the resources
					// pattern. Keys that the earlier device host search already deleted no longer
					// appear in this listing.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// This wait covers the Winners search for the resources component. The five
					// commands started before it for the device host components were each waited
					// for already.
					this.Remove_Process.WaitForExit();

					//windows-upnpcontrolpoint
					this.component_Removed = "windows-upnpcontrolpoint";
					// windows-upnpcontrolpoint repeats the three-pass order: winsxs folders
					// through DIR and findstr, Manifests files through WHERE, then keys under
					// SideBySide\Winners. folder_Removed is set again at each pass because the
					// previous block ended with the registry path in it.
					this.folder_Removed = "Windows\\winsxs";
					// RD /S /Q removes a listed folder together with everything inside it, without
					// asking. The second RD on the same %X only finds something if the first left
					// part of that tree in place.
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" ^| findstr /C:\"",
						this.component_Removed,
						"\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					// Each Start here launches a fresh cmd with the arguments just built; the
					// Process object is reused, not recreated.
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// Manifests is searched for windows-upnpcontrolpoint with the same two-sided
					// wildcard used for the device host pattern.
					this.folder_Removed = "Windows\\winsxs\\Manifests";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// The control point's keys are searched after its files, in the same order
					// used for the device host pattern.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// The resources variant of the control point gets its own three passes with
					// this pattern text, in the same order as the resources pass for the device
					// host.
					this.component_Removed = "windows-u..trolpoint.resources";
					// The folder root is reset to winsxs, since the Winners registry path from the
					// previous pass is still in folder_Removed.
					this.folder_Removed = "Windows\\winsxs";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" ^| findstr /C:\"",
						this.component_Removed,
						"\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// The Manifests file pass for the control point resources pattern. Only files
					// are deleted here; the Manifests folder itself is not touched.
					this.folder_Removed = "Windows\\winsxs\\Manifests";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// This is the last Winners search before the dafupnp block. REG QUERY /S walks
					// the whole Winners subtree again for this pattern.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					//windows-dafupnp
					this.component_Removed = "windows-dafupnp";
					// windows-dafupnp gets the same three passes. findstr /C looks for the text
					// anywhere in a line, so a folder whose longer name contains windows-dafupnp
					// also matches.
					this.folder_Removed = "Windows\\winsxs";
					// -ot file tells SetACL that %X is a file system object. The DIR pass hands it
					// folders, and -rec cont_obj carries the owner and access changes into their
					// contents, so RD /S can then reach files inside them.
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" ^| findstr /C:\"",
						this.component_Removed,
						"\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// The Manifests pass for windows-dafupnp deletes any file whose name contains
					// that text, in any letter case.
					this.folder_Removed = "Windows\\winsxs\\Manifests";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// This is the last search under SideBySide\Winners. The searches that follow
					// move to System32 and SysWOW64 below the mount folder, and after that to
					// other registry roots.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					//upnp
					this.component_Removed = "UPnP";
					// The UPnP pass runs DIR and findstr in System32 and then in SysWOW64, so it
					// targets folders, not files. findstr is case-sensitive here: a path part
					// spelled UPnP matches, and one spelled upnp does not. Because each listed
					// line includes WR8_MountFolder, the mount path must not itself contain UPnP,
					// or every folder below the root would match.
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" ^| findstr /C:\"",
						this.component_Removed,
						"\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// SysWOW64 is searched with the same pattern in a separate command. Each
					// command has a single root folder, so covering both folders takes two runs.
					this.folder_Removed = "Windows\\SysWOW64";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" ^| findstr /C:\"",
						this.component_Removed,
						"\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					//upnphost
					this.component_Removed = "upnphost";
					// From here the System32 and SysWOW64 passes use WHERE, which matches file
					// names, with an asterisk only at the end of the pattern. For upnphost the
					// pattern upnphost* matches names that begin with it, such as upnphost.dll or
					// upnphost.dll.mui in any subfolder. A name like x_upnphost.dll does not
					// match.
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// The same upnphost* pattern is applied below SysWOW64. A file name that
					// exists under both roots is deleted once by each pass.
					this.folder_Removed = "Windows\\SysWOW64";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					//upnpcont
					this.component_Removed = "upnpcont";
					// upnpcont* matches upnpcont.exe and any other file whose name starts with
					// upnpcont, anywhere below System32 and then SysWOW64.
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// SysWOW64 pass for upnpcont*; WHERE ignores letter case, so UPNPCONT.EXE
					// would match as well.
					this.folder_Removed = "Windows\\SysWOW64";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					// Each of these commands is waited for before the udhisapi searches start.
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					//udhisapi
					this.component_Removed = "udhisapi";
					// udhisapi* is matched only at the start of a file name, in either letter
					// case, below System32 and then below SysWOW64.
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// SysWOW64 pass for udhisapi*, built exactly like the System32 one apart from
					// the root folder.
					this.folder_Removed = "Windows\\SysWOW64";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					//upnp.dll
					this.component_Removed = "upnp.dll";
					// The dot is part of the pattern, so upnp.dll* matches upnp.dll and
					// upnp.dll.mui. It does not match dafupnp.dll or upnphost.dll, because the
					// name must begin with exactly upnp.dll.
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// SysWOW64 pass for upnp.dll*; both roots are searched because each WHERE /r
					// command walks only the tree under its own root.
					this.folder_Removed = "Windows\\SysWOW64";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					//dpnhupnp
					this.component_Removed = "dpnhupnp";
					// dpnhupnp is the first file pattern searched under three roots: System32,
					// SysWOW64 and the whole winsxs store. Files under any winsxs subfolder whose
					// names start with dpnhupnp are deleted as well.
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// SysWOW64 pass for dpnhupnp*.
					this.folder_Removed = "Windows\\SysWOW64";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// folder_Removed changes to winsxs while the pattern stays dpnhupnp*. DEL
					// removes files, not folders, so the winsxs folders that held the matched
					// files remain after this pass. The DIR and RD passes earlier are the ones
					// that remove folders.
					this.folder_Removed = "Windows\\winsxs";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					//UPnPDeviceHost
					this.component_Removed = "UPnPDeviceHost";
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// SysWOW64 pass for UPnPDeviceHost*.
					this.folder_Removed = "Windows\\SysWOW64";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// winsxs pass for UPnPDeviceHost*. Because the asterisk is only at the end,
					// winsxs files whose names merely contain the text after some prefix are not
					// matched here.
					this.folder_Removed = "Windows\\winsxs";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					//UPnPControlPoint
					this.component_Removed = "UPnPControlPoint";
					// UPnPControlPoint follows the same three-root file search as UPnPDeviceHost:
					// System32, SysWOW64, then winsxs.
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.folder_Removed = "Windows\\SysWOW64";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// winsxs pass for UPnPControlPoint*, the last file search that walks the
					// component store.
					this.folder_Removed = "Windows\\winsxs";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					//dafupnp
					this.component_Removed = "dafupnp";
					// dafupnp* is searched under System32 and SysWOW64 only and has no winsxs file
					// pass here. The winsxs folders for windows-dafupnp were handled by the
					// earlier DIR search.
					this.folder_Removed = "Windows\\System32";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// SysWOW64 pass for dafupnp*, the last file deletion in this option.
					this.folder_Removed = "Windows\\SysWOW64";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					// A wait follows, so the dafupnp deletions finish before the two service key
					// deletions start.
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					// The next three keys are named directly instead of being searched, so each
					// command runs once whether or not its key exists. If a key is absent, SetACL
					// and REG DELETE fail inside cmd and the chain goes on. This is the same
					// upnphost service key that options 1 to 4 write into, so a later run of one
					// of those options would create it again, holding only the values that option
					// writes.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\upnphost";
					// The whole command after /C is wrapped in an extra pair of quotes. When the
					// text after /C starts with a quote and contains more than two quotes, cmd
					// removes the first and the last one. This outer pair is what gets stripped,
					// so the quotes around the SetACL path and the key path survive.
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C \"\"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"",
						this.folder_Removed,
						"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"",
						this.folder_Removed,
						"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
						this.folder_Removed,
						"\" /F\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\upnphost";
					// This command is built the same way as the direct delete above. The EventLog
					// path is inserted three times: as the SetACL target twice and as the REG
					// DELETE target.
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C \"\"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"",
						this.folder_Removed,
						"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"",
						this.folder_Removed,
						"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
						this.folder_Removed,
						"\" /F\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					// This key name contains spaces. Every place it is inserted is wrapped in
					// quotes, so SetACL and REG DELETE each receive it as a single argument.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\UPnP Device Host";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C \"\"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"",
						this.folder_Removed,
						"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"",
						this.folder_Removed,
						"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
						this.folder_Removed,
						"\" /F\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					//DAFUPnPProvider
					this.component_Removed = "DAFUPnPProvider";
					// DAFUPnPProvider is searched for under the whole WR8_Software\Microsoft
					// subtree rather than under Classes. Any key below Microsoft whose name
					// contains DAFUPnPProvider, in any letter case, is deleted.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft";
					// The search form is used again from here on. Unlike the three direct deletes,
					// it runs nothing at all when no key name matches.
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					//GUID HEADER
					this.component_Removed = "11D4-BF42-00B0D0118B56";
					// The pattern is only the tail of an identifier, so REG QUERY matches every
					// key under Classes whose name contains 11D4-BF42-00B0D0118B56, whatever comes
					// before it. For example, a key named {AAAAAAAA-BBBB-11D4-BF42-00B0D0118B56}
					// matches, because the leading asterisk absorbs the brace and the first
					// groups.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// Full identifiers are matched as substrings too, so braces around a key name
					// do not stop a match. REG QUERY /F ignores letter case unless /C is given, so
					// the case in which these strings are written does not matter.
					this.component_Removed = "C67C5F62-6864-4955-B679-C0040EF9D77D";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// Each identifier is a separate full pass over Classes with /S. An identifier
					// that appears only in a value, and not in any key name, is not found, because
					// /K limits the search to key names.
					this.component_Removed = "2e5e84e9-4049-4244-b728-2d24227157c7";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// Keys deleted by an earlier pass are gone from the tree, so a later pass
					// whose pattern would have matched below them finds nothing there.
					this.component_Removed = "0fb40f0d-1021-4022-8da0-aab0588dfc8b";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					//upnpcont service
					this.component_Removed = "E495081B-BBA5-4b89-BA3C-3B86A686B87A";
					// folder_Removed is assigned the same Classes path at every step of this
					// group, so each step stands on its own and does not rely on the previous
					// step's value.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// This is another Classes pass; a key whose name contains the identifier at
					// any depth below Classes is matched.
					this.component_Removed = "C92EB863-0269-4AFF-9C72-75321BBA2952";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// This identifier is handled like the others. When nothing matches, the FOR
					// body never runs and the step ends without any change.
					this.component_Removed = "C4AB1FEA-D0DD-44FD-96CB-41B41B5F718A";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// This identifier is searched again a few steps later. That later pass can
					// only find keys this pass could not delete, for example one whose REG DELETE
					// failed.
					this.component_Removed = "F5B63656-069D-4E80-B4FD-9E0DB16604D8";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					//upnpcont dll
					this.component_Removed = "upnpcont.exe";
					// A file name is used here as a key-name pattern. *upnpcont.exe* matches keys
					// whose names contain upnpcont.exe, in any letter case. Because of /K, it does
					// not look inside values that hold that name.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// This identifier is searched like the others in this group.
					this.component_Removed = "4F0AC159-5804-4aa7-AE91-117D6E67BB9B";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// This is the second pass for F5B63656-069D-4E80-B4FD-9E0DB16604D8, which was
					// already searched above. It acts only on keys that survived the first pass.
					this.component_Removed = "F5B63656-069D-4E80-B4FD-9E0DB16604D8";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					// With asterisks on both sides, any key name containing UPnP followed by a dot
					// matches, such as a name of the form UPnP.Name or Prefix.UPnP.Name. A name
					// like UPnPHost, without the dot, does not match.
					this.component_Removed = "UPnP.";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					//upnpdevicehost
					//GUID HEADER
					this.component_Removed = "ADDA3D55-6F72-4319-BFF9-18600A539B10";
					// This group repeats the Classes search with one identifier per step. Each
					// step sets both fields itself, so a step can be moved or removed without
					// changing the root or the pattern that the next step uses.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// Lower-case identifiers still match upper-case key names, since REG QUERY /F
					// compares without regard to case.
					this.component_Removed = "1d8a9b47-3a28-4ce2-8a4b-bd34e45bceeb";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// This is another full recursive pass over Classes for a single identifier.
					this.component_Removed = "AD194525-6E01-4BCA-929C-23C7383336AF";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "FDBC0C73-BDA3-4C66-AC4F-F2D96FDAD68C";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// The registry searches below are each waited for in turn, so only one REG
					// QUERY loop runs over the whole Classes tree at a time.
					this.Remove_Process.WaitForExit();
					// Each step overwrites component_Removed before building its arguments. The
					// command text holds its own copy, so the field's later value does not affect
					// a command that has already started.
					this.component_Removed = "B9E84FFD-AD3C-40A4-B835-0882EBCBAAA8";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "8DCC8327-DBE9-48E6-846C-33725865D50C";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// This identifier is matched as a substring of key names anywhere under
					// Classes.
					this.component_Removed = "11D1C1B2-7DAA-4C9E-9595-7F82ED206D1E";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "983DFC0B-1796-44DF-8975-CA545B620EE5";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "C624BA95-FBCB-4409-8C03-8CCEEC533EF1";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// E7772804-3287-418E-9072-CF2B47238981 appears here and again in the later
					// group. The second search acts only on keys this one leaves behind.
					this.component_Removed = "E7772804-3287-418E-9072-CF2B47238981";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "C4BC4050-6178-4BD1-A4B8-6398321F3247";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "3FFC5AE5-A66B-499C-A180-C7393DB6BA8D";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					//services&linkage
					this.component_Removed = "A32552C5-BA61-457A-B59A-A2561E125E33";
					// The Classes root is set again for this group, following the same pattern as
					// the steps before it.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "3F8C8E9E-9A7A-4DC8-BC41-FF31FA374956";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "C0BC4B4A-A406-4EFC-932F-B8546B8100CC";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "E2085F28-FEB7-404A-B8E7-E659BDEAAA02";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					//wd interface
					this.component_Removed = "415A984A-88B3-49F3-92AF-0508BEDF0D6C";
					// This group also searches only Classes, one identifier per step, with the
					// same SetACL and REG DELETE chain.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "24EA2515-F612-4528-BA82-7BD3DBBAD303";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "DB3442A7-A2E9-4A59-9CB5-F5C1A5D901E5";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "31FADCA9-AB73-464B-B67D-5C1D0F83C8B8";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "A295019C-DC65-47DD-90DC-7FE918A1AB44";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// This is a mixed-case identifier; case does not affect the REG QUERY match.
					this.component_Removed = "098BDAF5-5EC1-49e7-A260-B3A11DD8680C";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "4D65FD08-D13E-4274-9C8B-DD8D028C8644";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "77394C69-5486-40D6-9BC3-4991983E02DA";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "E3BF6178-694E-459F-A5A6-191EA0FFA1C7";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "AA2072A2-F5A7-4DB0-9075-3AF1414F91DF";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "0405AF4F-8B5C-447C-80F2-B75984A31F3C";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "797A9BB1-9E49-4e63-AFE1-1B45B9DC8162";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();

					//portmap interface
					this.component_Removed = "AF2AC6EE-2B16-4756-9475-F319E543EFAA";
					// This group also searches Classes, one identifier per step.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "3D44D0D1-98C9-4889-ACD1-F9D674BF2221";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "19432A8E-4A32-4860-B8FB-95B1117CD4E5";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "340F4076-6856-48F9-B3C4-97B91B68D77E";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// This identifier was already searched in an earlier group. Matching keys
					// deleted there no longer exist, so this pass reaches only what that one left.
					this.component_Removed = "E7772804-3287-418E-9072-CF2B47238981";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "181b54fc-380b-4a75-b3f1-4ac45e9605b0";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "33fd0563-d81a-4393-83cc-0195b1da2f91";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.component_Removed = "38873B37-91BB-49f4-B249-2E8EFBB8A816";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// This is the last registry search of option 5. After it, component_Removed
					// and folder_Removed keep this identifier and the Classes path, because
					// nothing resets them.
					this.component_Removed = "21905529-0A5E-4589-825D-7E6D87EA6998";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						this.Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					this.Remove_Process.Start();
					// Like every command before it, this last search is waited for, so no command
					// is still running when the method reports progress.
					this.Remove_Process.WaitForExit();
					// Close is reached only when every step of option 5 ran without an exception;
					// an exception skips it. Options 1 to 4 never start the process, so they never
					// close it. Process.Close frees the resources tied to the last process that
					// was started.
					this.Remove_Process.Close();
				}
			}
			catch (Exception ex)
			{
				// The caught exception and its message are kept in the locals. RemoverApply_Error
				// takes no arguments, so it receives neither of them from this call.
				e = ex;
				text = e.Message;
				// Any exception ends the removal here: a registry write, a missing node, or a
				// process that cannot be started. Steps after the failing one are not run, and
				// the commands started before it have already finished.
				this.RemoverApply_Error();
			}
			// This runs after success, after a caught exception, and when the attribute matched no
			// option, so each call that returns normally reports totalCompo once.
			// BackgroundWorker.ReportProgress throws InvalidOperationException when
			// WorkerReportsProgress is false. This call sits outside the try block, so such an
			// exception would leave the method.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
	}
}
