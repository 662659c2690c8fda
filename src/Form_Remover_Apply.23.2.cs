/*
 * Removes display-switch items from a mounted offline Windows image by running command lines
 * through the shared Remove_Process. Each step sets component_Removed and folder_Removed, then
 * builds a FOR /F command that lists matching winsxs folders, files or registry keys. For each
 * match it uses SetACL to give ownership and full control to the well-known Administrators SID
 * S-1-5-32-544, then deletes the match. Commands within a group are started back to back, and the
 * method waits only after each group's last start. Failures go to RemoverApply_Error, and progress
 * is reported to bGW_RemoverApply whether or not a step failed.
 */
namespace BelraTro
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;

  public partial class Form_Remover_Apply : Form
  {
    /// <summary>
    /// The arguments begin with /C, so Remove_Process is expected to launch a command interpreter
    /// that exits once the command finishes; only Arguments is changed between starts.
    /// </summary>
    private void RemoveAccessories_DisplaySwitch()
    {
      Exception ex;
      string MessageTitle = null;
      ex = null;
      try
      {
        component_Removed = "windows-displayswitch";
        folder_Removed = "Windows\\winsxs";
        // tokens=* with an empty delims keeps each output line whole, so paths containing spaces
        // reach %X intact. ^| escapes the pipe so it runs inside the FOR's inner command, and
        // findstr /C: matches the component text literally. For example, any folder under
        // WR8_MountFolder\Windows\winsxs whose path contains windows-displayswitch becomes %X.
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
        // No WaitForExit follows, so the next Arguments assignment and Start happen immediately.
        Remove_Process.Start();
        folder_Removed = "Windows\\winsxs\\Manifests";
        // WHERE /r searches the Manifests folder recursively for file names matching
        // *windows-displayswitch*. DEL /F /Q /A:A deletes only matches that carry the archive
        // attribute.
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
        Remove_Process.Start();
        folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
        // Registry paths are not prefixed with WR8_MountFolder, so this query finds keys only if a
        // hive is loaded at HKLM\WR8_Software. /K /F restricts the recursive search to key names,
        // and -ot reg makes SetACL treat %X as a registry key.
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start();
        // Only this WaitForExit separates the first group from the next, after three back-to-back
        // starts.
        Remove_Process.WaitForExit();
        // This repeats the winsxs folder, manifest file and SideBySide key steps for the resources
        // name; the two dots are literal characters in both the findstr text and the wildcard
        // pattern.
        component_Removed = "windows-d..layswitch.resources";
        folder_Removed = "Windows\\winsxs";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
        Remove_Process.Start();
        folder_Removed = "Windows\\winsxs\\Manifests";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
        Remove_Process.Start();
        folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        // Only files are searched here, first under System32 and then under SysWOW64, with the
        // same ownership change and forced delete.
        component_Removed = "DisplaySwitch";
        folder_Removed = "Windows\\System32";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
        Remove_Process.Start();
        folder_Removed = "Windows\\SysWOW64";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        // The GUID is matched against key names anywhere under the Classes key, using the pattern
        // *A19141CE-D197-4C8B-82C9-4995F5303497*.
        component_Removed = "A19141CE-D197-4C8B-82C9-4995F5303497";
        folder_Removed = "HKLM\\WR8_Software\\Classes";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        component_Removed = "192ede41-9175-4c86-ac02-9d003c9d43ab";
        folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        // component_Removed still holds the GUID set for the WDI step, so the event channel keys
        // are searched for that same GUID.
        folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        // folder_Removed is set to the same channels path again; only the search text changes, to
        // the channel name.
        component_Removed = "Microsoft-Windows-DisplaySwitch/Diagnostic";
        folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        // Close is reached only when no step threw.
        Remove_Process.Close();
      }
      catch (Exception ex2)
      {
        // component_Removed and folder_Removed are fields, so at this point they still hold the
        // values of the step that was being set up when the exception occurred.
        ex = ex2;
        MessageTitle = ""+ex.Message+"";
        RemoverApply_Error();
      }
      // This call sits outside the try/catch, so totalCompo is reported after both success and
      // failure.
      bGW_RemoverApply.ReportProgress(totalCompo);
    }
  }
}
