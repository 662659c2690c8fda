/*
 * Strips an upgrade component out of a Windows image mounted at WR8_MountFolder by running a fixed
 * series of shell commands through the shared Remove_Process. Each step reassigns the shared
 * fields component_Removed and folder_Removed, rebuilds StartInfo.Arguments from them, then starts
 * the process and waits for it before the next step reuses the same object. Most steps share one
 * pattern. A FOR /F loop lists matching directories, files or registry keys, and for each one
 * SetACL.exe from Folder_Apps gives the Administrators group ownership and full control before the
 * item is deleted. Registry paths expect the image's software hive to be reachable under
 * HKLM\WR8_Software, and progress is reported on bGW_RemoverApply at the end whether or not a step
 * threw.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Steps must run strictly one after another, because each overwrites the same Arguments
		/// string. A search that finds nothing runs the FOR body zero times, so a component that is
		/// already absent is not an error.
		/// </summary>
		void RemoveAccessories_AnytimeUpgrade()
		{
			String errorMsg = null;
			Exception errorCause = null;
			// Only exceptions raised in C#, such as Start failing to launch, leave the try. A
			// command that fails inside the shell does not throw, because exit codes are never
			// read.
			try
			{
				// The name is matched as a literal substring of the full path, so every directory
				// whose path contains it is selected, not one exact folder.
				component_Removed = "windows-anytime";
				// Doubled quotes in these verbatim strings become single quotes in the command
				// line. The ^ escapes the pipe so that it belongs to the command inside the FOR
				// parentheses. DIR /A:D /B /S prints full paths of all subdirectories, and
				// tokens=* delims= passes each whole line, spaces included, to %X. Example: with a
				// mount folder of C:\Mount, every directory under C:\Mount\Windows\winsxs whose
				// path contains windows-anytime is removed with RD /S /Q.
				folder_Removed = "Windows\\winsxs";
				// The per-item commands are joined with &, so each one runs even if the previous
				// one failed. Ownership is set first, which lets the following ACE change rewrite
				// a DACL that would otherwise deny access, and the delete comes last. S-1-5-32-544
				// is the well-known SID of the built-in Administrators group, and -rec cont_obj
				// applies both changes to everything below the path.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+@"\"+folder_Removed+@""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = "Windows\\winsxs\\Manifests";
				// The second pass of each block runs WHERE /r, which searches the Manifests tree
				// recursively for files matching *name*. Each match is removed with DEL /F /Q
				// /A:A, which only selects files that have the archive attribute.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				// The third pass runs REG QUERY /S /K /F, which searches key names only,
				// recursively, for the wildcard pattern. Each key path it returns goes through the
				// same ownership and permission steps with -ot reg, and REG DELETE /F then removes
				// the key without prompting.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Only the component name changes here. folder_Removed still has to be reset to
				// the winsxs root, because the previous pass left it holding the registry path.
				component_Removed = "windows-a..e-upgrade.resources";
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+@"\"+folder_Removed+@""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

				Remove_Process.WaitForExit();

				component_Removed = "windows-a..ime-upgrade-results";
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+@"\"+folder_Removed+@""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				component_Removed = "windows-a..e-results.resources";
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+@"\"+folder_Removed+@""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

				Remove_Process.WaitForExit();

				// This is the last of the four side-by-side names; after it the method leaves the
				// three-pass pattern.
				component_Removed = "windows-a..upgradeui.resources";
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+@"\"+folder_Removed+@""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

				Remove_Process.WaitForExit();

				// The WHERE pattern here is the name followed by *, a prefix match on file names
				// rather than the *name* substring used above. It therefore deletes only files
				// whose names begin with WindowsAnytime, searching System32, SysWOW64 and winsxs
				// in turn.
				component_Removed = "WindowsAnytime";
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// This pass deletes files under winsxs by name prefix, whereas the earlier winsxs
				// passes removed whole directories matched by path substring.
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// The GUID is searched as a key-name substring under the image's Classes key and
				// under both the native and Wow6432Node ControlPanel NameSpace keys.
				component_Removed = "BE122A0E-4503-11DA-8BDE-F66BAD1E3F3A";
				folder_Removed = @"HKLM\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKLM\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				component_Removed = "WindowsAnytimeUpgradeUI.exe";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_96DPI_PIXEL";
				// The target key is fixed, so there is no FOR loop; SetACL opens the key directly.
				// REG DELETE with /V removes only the value named WindowsAnytimeUpgradeUI.exe and
				// leaves the key and its other values in place. HKEY_LOCAL_MACHINE is the long
				// form of the HKLM root used in the other steps.
				Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
				Remove_Process.Start();

				Remove_Process.WaitForExit();
				// Close is inside the try, so it is skipped when an earlier step throws.
				Remove_Process.Close();
			}
			catch (Exception ex)
			{
				// A failure in any step ends the whole sequence at that point, and the deletions
				// already made stay applied.
				errorCause = ex;
				errorMsg = @"" + ex.Message + @"";
				RemoverApply_Error();
			}
			// Runs after both the normal path and the catch, reporting totalCompo as the progress
			// value to the background worker.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
