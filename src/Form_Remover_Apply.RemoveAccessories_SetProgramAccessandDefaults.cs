/*
 * Deletes the files, folders and registry keys whose names contain a set of component names, under
 * the Windows tree rooted at WR8_MountFolder and a registry hive reached at HKLM\WR8_Software.
 * Each step puts a name in component_Removed and a search root in folder_Removed, then builds one
 * command line into the shared Remove_Process.StartInfo.Arguments and starts it. In each command a
 * search (DIR piped to findstr, WHERE, or REG QUERY) feeds FOR /F, and for every hit SetACL takes
 * ownership and grants full control before the hit is deleted. Several steps are started back to
 * back, with WaitForExit ending each group. An exception skips the remaining steps, and progress
 * is reported in both cases.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.XPath;
using System.Security.Principal;
namespace BelraTro
{
public partial class Form_Remover_Apply : Form
{

 /// <summary>
 /// Remove_Process must already have a FileName that accepts the "/C ..." argument strings built
 /// here. Only Arguments is changed between runs, so every other StartInfo setting is shared by all
 /// the commands.
 /// </summary>
 private void RemoveAccessories_SetProgramAccessandDefaults()
 {
  // Both locals stay null unless the catch block runs.
  Exception e = null;
  string err_Message = null;
  try
  {
       // component_Removed and folder_Removed are class-level fields rather than locals. After a
       // normal return they still hold the last pair assigned below, the third GUID and
       // HKLM\WR8_Software\Classes.
       component_Removed = "windows-computerdefaults";
       folder_Removed = "Windows\\winsxs";
       // The pipe is written as ^| so that FOR passes it to the inner DIR command instead of cmd
       // splitting the outer line there. "tokens=* delims=" keeps a path with spaces whole in %X.
       // S-1-5-32-544 is the well-known SID of the built-in Administrators group. Ownership is set
       // before the ACE is granted, because the owner is allowed to rewrite the DACL. The commands
       // are joined with "&", so RD still runs if SetACL fails. WR8_MountFolder must not end in a
       // backslash, because one is added here. The SetACL path is quoted, so Folder_Apps may
       // contain spaces.
       Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
       // Start returns as soon as the process launches. The next step overwrites Arguments and
       // starts another process while this one may still be running.
       Remove_Process.Start();

       folder_Removed = "Windows\\winsxs\\Manifests";
       // WHERE /r searches the whole tree for the wildcard pattern and prints full paths. For
       // example, a WR8_MountFolder of C:\Img gives the root C:\Img\Windows\winsxs\Manifests and
       // the pattern *windows-computerdefaults*. DEL /A:A selects only files that have the archive
       // attribute, so a matching file without it is left in place.
       Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
       Remove_Process.Start();

       folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
       // These key paths require the hive to already be loaded at HKLM\WR8_Software, or REG QUERY
       // finds nothing. /K /F restricts the wildcard match to key names, /S makes the search
       // recursive, and each matching key is deleted with all its subkeys.
       Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
       Remove_Process.Start();
       // The Process object is bound to the most recently started process, so this waits only for
       // that one. Processes started earlier in the group may still be running.
       Remove_Process.WaitForExit();

       // This is the same three-pass pattern as the group above. findstr /C: matches the text
       // anywhere in the full directory path and is case-sensitive, because /I is not given.
       component_Removed = "windows-c..rdefaults.resources";
       folder_Removed = "Windows\\winsxs";
       Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
       Remove_Process.Start();

       folder_Removed = "Windows\\winsxs\\Manifests";
       Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
       Remove_Process.Start();

       folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
       Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
       Remove_Process.Start();
       Remove_Process.WaitForExit();

       // The Default Programs shortcut is removed from the all-users Start Menu tree, the default
       // user profile and the service profiles. The search text includes the .lnk extension.
       component_Removed = "Default Programs.lnk";
       folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\System Tools";
       Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
       Remove_Process.Start();

       // DIR /A:D lists directories only. Here a hit is a directory whose full path contains the
       // search text, and the whole directory is removed with RD /S.
       folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu";
       Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
       Remove_Process.Start();

       folder_Removed = "Windows\\ServiceProfiles";
       Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
       Remove_Process.Start();
       Remove_Process.WaitForExit();
       // The sud component goes through the same winsxs, Manifests and SideBySide Winners passes
       // as the two components above.
       component_Removed = "windows-sud";
       folder_Removed = "Windows\\winsxs";
       Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
       Remove_Process.Start();

       folder_Removed = "Windows\\winsxs\\Manifests";
       Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
       Remove_Process.Start();

       folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
       Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
       Remove_Process.Start();
       Remove_Process.WaitForExit();

       component_Removed = "ComputerDefaults";
       folder_Removed = "Windows\\System32";
       // The pattern *ComputerDefaults* with /r matches any file under System32 whose name
       // contains the text. That includes, for example, a ComputerDefaults.exe.mui in a language
       // subfolder.
       Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
       Remove_Process.Start();

       // This runs the same search on the second system folder. The WaitForExit after it ends the
       // ComputerDefaults group.
       folder_Removed = "Windows\\SysWOW64";
       Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
       Remove_Process.Start();
       Remove_Process.WaitForExit();

       component_Removed = "sud.dll";
       folder_Removed = "Windows\\System32";
       // The wildcards on both sides mean any file name containing sud.dll matches. For example,
       // both sud.dll and a sud.dll.mui in a subfolder are deleted.
       Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
       Remove_Process.Start();

       folder_Removed = "Windows\\SysWOW64";
       Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
       Remove_Process.Start();
       Remove_Process.WaitForExit();

       component_Removed = "1D47596512F18D56_Default_Programs_lnk_x86.lnk";
       folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
       // The whole command after /C sits inside one extra pair of quotes. cmd strips only that
       // outer pair and leaves the inner quoted paths intact. SetACL changes ownership and access
       // on the whole InboxApp key tree, but REG DELETE /V removes only the single named value.
       Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"\"";
	   Remove_Process.Start();

       // This is the same key and actions as the step above, for the second named value, and the
       // WaitForExit ends the pair.
       component_Removed = "1D47596512F18D56_Default_Programs_lnk_amd64.lnk";
       folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
       Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"\"";
	   Remove_Process.Start();
	   Remove_Process.WaitForExit();

       component_Removed = "17cd9488-1228-4b2f-88ce-4298e93e0966";
       folder_Removed = "HKLM\\WR8_Software\\Classes";
       // Inside Classes, every key whose name contains the GUID text is a match, at any depth, for
       // example a CLSID entry written with braces. It is deleted together with its subkeys. Each
       // GUID step waits before the next one starts, so these three run one at a time.
       Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
       Remove_Process.Start();
       Remove_Process.WaitForExit();

       component_Removed = "D4EFF9CD-16DE-446e-83C5-9537543CF4A1";
       folder_Removed = "HKLM\\WR8_Software\\Classes";
       Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
       Remove_Process.Start();
       Remove_Process.WaitForExit();

       component_Removed = "1968106d-f3b5-44cf-890e-116fcb9ecef1";
       folder_Removed = "HKLM\\WR8_Software\\Classes";
       Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
       Remove_Process.Start();
       Remove_Process.WaitForExit();
       // Close releases the resources of the last process. It is reached only when no step threw,
       // because an exception jumps straight to the catch block.
       Remove_Process.Close();
  }
  catch (Exception ex)
  {
    // Any exception from building or starting a command lands here, and the steps after the
    // failing one are not run. The exception message is kept in err_Message before
    // RemoverApply_Error is called.
    e = ex;
	err_Message = "" + e.Message + "";
	RemoverApply_Error();
  }
  
      // This runs after both the try and the catch paths, so totalCompo is reported whether or not
      // the removal completed.
      bGW_RemoverApply.ReportProgress(totalCompo);
 }
}
}
