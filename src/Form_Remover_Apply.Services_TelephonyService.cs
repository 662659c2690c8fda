/*
 * Applies one telephony-service setting, picked by a list entry, to a Windows file tree under
 * WR8_MountFolder and to registry hives reached under HKEY_LOCAL_MACHINE as WR8_System and
 * WR8_Software. The fourth attribute of entry i selects either a start mode written into the
 * service key (values 1 to 4) or, for 5, a fixed sequence of command runs that take ownership of
 * matching folders, files and keys, grant full control and delete them. Every run shares
 * Remove_Process and the component_Removed and folder_Removed fields, which are overwritten step
 * by step, so the order of steps matters. Progress is reported with totalCompo after both the
 * normal and the exception path.
 */
using System;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro {
  public partial class Form_Remover_Apply: Form {






    #region Compound >> Services_TelephonyService ()
    /// <summary>
    /// Takes no parameters. The entry index i, the list, WR8_MountFolder, Folder_Apps, totalCompo
    /// and Remove_Process all come from the form, so they must be set before the call. Only
    /// StartInfo.Arguments is assigned here, so the program Remove_Process starts and its other
    /// start options must already be configured. Every argument string begins with /C and uses the
    /// FOR, DIR, WHERE, RD, DEL and REG syntax of the Windows command interpreter. SetACL.exe is
    /// expected directly inside the Folder_Apps folder.
    /// </summary>
    private void Services_TelephonyService () {

      // Both stay null unless the catch block runs; that block puts the caught exception in
      // _errorInfo and its message text in _errorMSG.
      String _errorMSG = null;
      Exception _errorInfo = null;

      // The try spans the registry writes and every command run, so an exception from any of them
      // goes to the error handler and control still reaches the progress report after the catch.
      try {

        #region Remove - Services - TelephonyService


        // Names the service key used by choices 1 to 4. Choice 5 overwrites component_Removed with
        // search text from its first step on, so its service-key deletion near the end writes
        // TapiSrv into the path directly instead of reading this field.
        component_Removed = "TapiSrv";

        // The fourth attribute (index 3) of entry i chooses the action, so the order of attributes
        // in the list entry matters. The same lookup is repeated for each test below, and because
        // the five strings differ, at most one block runs; any other text runs none and leaves
        // only the progress report. Registry.SetValue creates the key if it does not exist and,
        // with RegistryValueKind.DWord, stores the string "2" as the number 2.
        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1") {

          // Start (Boot = 0 | System = 1 | Automatic (Delayed Start) = 2 | Automatic = 2 | Manual = 3 | Disabled = 4)

          Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);

          // Delayed Autostart

          Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);

        }

        // Writes the same Start value as choice 1. The two choices differ only in
        // DelayedAutostart, 0 here and 1 there, which separates plain automatic start from the
        // delayed form that shares Start = 2.
        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2") {

          // Start (Boot = 0 | System = 1 | Automatic (Delayed Start) = 2 | Automatic = 2 | Manual = 3 | Disabled = 4)

          Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);

          // Delayed Autostart

          Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);

        }

        // Choices 3 and 4 write only Start. A DelayedAutostart value left by an earlier choice 1
        // therefore stays in the key unchanged.
        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3") {

          // Start (Boot = 0 | System = 1 | Automatic (Delayed Start) = 2 | Automatic = 2 | Manual = 3 | Disabled = 4)

          Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "3", Microsoft.Win32.RegistryValueKind.DWord);

        }

        // Like choice 3, this only edits the start mode. The service key and the component's files
        // stay in place; only choice 5 deletes them.
        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4") {

          // Start (Boot = 0 | System = 1 | Automatic (Delayed Start) = 2 | Automatic = 2 | Manual = 3 | Disabled = 4)

          Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);

        }

        // Choice 5 removes the component instead of setting its start mode. Each step sets
        // component_Removed (the text to search for) and folder_Removed (where to search, or the
        // exact path to remove), builds one command line, starts it and waits. Inside a command
        // line the parts are joined with &, which runs the next part whatever the previous one
        // returned. A failed ownership change is therefore still followed by the delete attempt.
        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5") {

          // Telephony (winsxs)

          component_Removed = "windows-tapi";
          // This path is relative to the image. The command below puts WR8_MountFolder and a
          // backslash in front of it, so a mount folder of C:\Mount gives C:\Mount\Windows\winsxs.
          folder_Removed = "Windows\\winsxs";

          // DIR /A:D /B /S lists every folder below winsxs as a bare full path, one per line.
          // findstr /C: keeps the lines that contain windows-tapi as literal text, matched
          // case-sensitively because /I is absent. The ^ escapes the pipe so it belongs to the
          // quoted inner command rather than splitting the outer line. tokens=* hands each whole
          // line, spaces included, to %X. For every folder, SetACL makes S-1-5-32-544, the
          // well-known Administrators SID, its owner and grants it full control over all
          // subfolders and files. RD /S /Q then removes the tree, issued twice for the same path.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

          // Awaited here, so this winsxs folder deletion finishes before the manifest and Winners
          // steps start.
          Remove_Process.Start();

          Remove_Process.WaitForExit();

          // Manifests (Winsxs)

          folder_Removed = "Windows\\winsxs\\Manifests";

          // WHERE /r walks the Manifests tree and prints the full path of every file whose name
          // matches *windows-tapi*, the text still held from the folder step. DEL /F also deletes
          // read-only files and /Q skips the prompt. /A:A selects only files with the archive
          // attribute set, so a matching file without that attribute is left in place.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // SideBySide Winners

          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

          // Here folder_Removed holds a registry path rather than a folder. REG QUERY /S /K /F
          // lists, under Winners and every subkey below it, each key whose name matches
          // *windows-tapi*, printed as a full path. SetACL takes ownership with -ot reg, and REG
          // DELETE /F removes the key and its subkeys without a prompt. REG QUERY /S prints a
          // parent before its subkeys, so when a parent matches, its matching children go with it
          // and their own later deletes find nothing.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          // WaitForExit waits for the Winners key deletion to finish. Every later command is
          // likewise awaited before the next one starts.
          Remove_Process.WaitForExit();

          // TAPI Store

          folder_Removed = "" + WR8_MountFolder + "\\Windows\\TAPI";

          // Without FOR, this command acts on one fixed path. WR8_MountFolder is already part of
          // folder_Removed here, unlike the DIR and WHERE steps, which add it themselves. Example:
          // with WR8_MountFolder = C:\Mount, the target is C:\Mount\Windows\TAPI. If that folder
          // does not exist, SetACL and RD fail inside the child process and the method moves on to
          // the next step.
          Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + folder_Removed + "\" & RD /S /Q \"" + folder_Removed + "\"";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          // Windows\\Inf\\TAPISRV

          folder_Removed = "" + WR8_MountFolder + "\\Windows\\Inf\\TAPISRV";

          // -rec cont_obj carries the new owner and the full-control entry down to every subfolder
          // and file. This opens the whole tree to RD /S, not only the top folder.
          Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + folder_Removed + "\" & RD /S /Q \"" + folder_Removed + "\"";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          // Windows\\System32\\migwiz

          folder_Removed = "" + WR8_MountFolder + "\\Windows\\System32\\migwiz\\dlmanifests\\Microsoft-Windows-TapiSetup";

          // Targets only the Microsoft-Windows-TapiSetup folder inside migwiz\dlmanifests. migwiz,
          // dlmanifests and the other folders beside TapiSetup are not touched.
          Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + folder_Removed + "\" & RD /S /Q \"" + folder_Removed + "\"";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          // Windows\\SysWOW64\\migwiz

          folder_Removed = "" + WR8_MountFolder + "\\Windows\\SysWOW64\\migwiz\\dlmanifests\\Microsoft-Windows-TapiSetup";

          // Same folder name under SysWOW64. If that path is absent from the image, SetACL and RD
          // fail inside the child process and the next step runs as usual.
          Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + folder_Removed + "\" & RD /S /Q \"" + folder_Removed + "\"";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          // Windows\\System32

          component_Removed = "tapisrv.dll";
          // From here on, each file name gets two searches, System32 first and then SysWOW64. The
          // second step of each pair sets only folder_Removed and relies on component_Removed
          // still holding the name set here.
          folder_Removed = "Windows\\System32";

          // The wildcards on both sides mean *tapisrv.dll* also matches a resource file such as
          // tapisrv.dll.mui. /r reaches every subfolder of System32, language folders included.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          // The SysWOW64 search for the same name starts only after this one has finished.
          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Windows\\SysWOW64

          folder_Removed = "Windows\\SysWOW64";

          // The argument text matches the System32 step word for word. Only folder_Removed has
          // changed, so *tapisrv.dll* is now searched below Windows\SysWOW64.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Windows\\System32

          component_Removed = "tapi3.dll";
          // With a wildcard on each side, *tapi3.dll* matches tapi3.dll and tapi3.dll.mui. It does
          // not match tapi32.dll, because the text after tapi3 must be .dll.
          folder_Removed = "Windows\\System32";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Windows\\SysWOW64

          folder_Removed = "Windows\\SysWOW64";

          // This is the SysWOW64 half of the tapi3.dll pair. The pattern stays *tapi3.dll*, so
          // tapi32.dll is again left for its own pair further down.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();

          // Waits for the SysWOW64 tapi3.dll search before the wavemsp.dll pair starts.
          Remove_Process.WaitForExit();

          // Windows\\System32

          component_Removed = "wavemsp.dll";
          // The System32 search for wavemsp.dll runs to completion, and FOR /F reads its whole
          // list before the first SetACL or DEL starts. Deleting a file therefore cannot change
          // which paths this search returns.
          folder_Removed = "Windows\\System32";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Windows\\SysWOW64

          folder_Removed = "Windows\\SysWOW64";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Windows\\System32

          component_Removed = "g711codc.ax";
          // The extension differs, but the search has the same form. Any file whose name contains
          // g711codc.ax is selected, so a name such as g711codc.ax.mui would match as well.
          folder_Removed = "Windows\\System32";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Windows\\SysWOW64

          folder_Removed = "Windows\\SysWOW64";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();

          // Waits for the SysWOW64 g711codc.ax search before the tapi32.dll pair starts.
          Remove_Process.WaitForExit();

          // Windows\\System32

          component_Removed = "tapi32.dll";
          folder_Removed = "Windows\\System32";

          // Unlike its neighbours, this pattern has no leading *. "tapi32.dll*" matches names that
          // start with tapi32.dll, such as tapi32.dll and tapi32.dll.mui, but not a longer name
          // that only ends in tapi32.dll.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Windows\\SysWOW64

          folder_Removed = "Windows\\SysWOW64";

          // Keeps the prefix-only pattern of the System32 step, so the SysWOW64 search accepts the
          // same forms of the name.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Windows\\System32

          component_Removed = "tapiperf.dll";
          folder_Removed = "Windows\\System32";

          // When no file matches, WHERE writes its notice to the error stream and prints nothing
          // on standard output. FOR /F reads only standard output, so it then runs no SetACL or
          // DEL, and a name already absent from the image costs only the search.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Windows\\SysWOW64

          folder_Removed = "Windows\\SysWOW64";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          // Windows\\System32

          component_Removed = "tapiui.dll";
          folder_Removed = "Windows\\System32";

          // %X is quoted in every SetACL and DEL call. A path with spaces, which tokens=* keeps
          // whole, therefore stays a single argument.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Windows\\SysWOW64

          folder_Removed = "Windows\\SysWOW64";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Windows\\System32

          component_Removed = "dialer.exe";
          folder_Removed = "Windows\\System32";

          // Executables go through the same file search as the DLLs. *dialer.exe* selects any name
          // containing that text, for example dialer.exe.mui.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Windows\\SysWOW64

          folder_Removed = "Windows\\SysWOW64";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Windows\\System32

          component_Removed = "tapilua.dll";
          folder_Removed = "Windows\\System32";

          // -silent keeps SetACL from printing its own report for each path it processes.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Windows\\SysWOW64

          folder_Removed = "Windows\\SysWOW64";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();

          // Waits for the SysWOW64 tapilua.dll search before the tapisysprep.dll pair starts.
          Remove_Process.WaitForExit();

          // Windows\\System32

          component_Removed = "tapisysprep.dll";
          folder_Removed = "Windows\\System32";

          // Both searches of the tapisysprep.dll pair start inside WR8_MountFolder, so no folder
          // outside that tree is searched.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Windows\\SysWOW64

          folder_Removed = "Windows\\SysWOW64";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Windows\\System32

          component_Removed = "TapiMigPlugin.dll";
          folder_Removed = "Windows\\System32";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Windows\\SysWOW64

          folder_Removed = "Windows\\SysWOW64";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          // Windows\\System32

          component_Removed = "TapiUnattend.exe";
          folder_Removed = "Windows\\System32";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Windows\\SysWOW64

          folder_Removed = "Windows\\SysWOW64";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Windows\\winsxs

          component_Removed = "Microsoft-Windows-TapiSetup-DL.man";
          // The file search is reused with folder_Removed pointing back at the whole winsxs tree
          // instead of System32. The .man file is therefore found in any winsxs subfolder,
          // Manifests included.
          folder_Removed = "Windows\\winsxs";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

          Remove_Process.Start();

          // Waits for the winsxs search for the manifest file before the service key is deleted.
          Remove_Process.WaitForExit();

          // SERVICE

          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\TapiSrv";

          // The service key path is written out in full with TapiSrv, because component_Removed
          // now holds the manifest name. This fixed-path form deletes exactly one key, with all
          // its subkeys, after SetACL has given Administrators ownership of the key and everything
          // below it and full control over them. A later choice 1 to 4 for this entry would
          // recreate the key, because Registry.SetValue creates missing keys.
          Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          // SOFTWARE

          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Telephony";

          // Same single-key deletion for the Telephony branch under CurrentVersion in the software
          // hive. REG DELETE /F removes its subkeys along with it.
          Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          // CLASSES (HKLM)

          component_Removed = "21D6D48E-A88B-11D0-83DD-00AA003CCABD";
          // From here to the end, every step searches all of WR8_Software\Classes with REG QUERY
          // /S /K /F, one search string at a time. folder_Removed is reassigned to the same path
          // each time, and only component_Removed changes. /K limits matching to key names, so a
          // value name or data that contains the text is not matched. Each search walks the whole
          // Classes tree again.
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          // For a GUID, the * on each side lets the search hit any key whose name contains the
          // string. A key named with the GUID wrapped in braces matches, as does one with extra
          // text before or after it.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Plain names work the same way. *TAPI.TAPI* matches TAPI.TAPI itself and would also
          // match a longer key name containing it, such as TAPI.TAPI.1.
          component_Removed = "TAPI.TAPI";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          // Each key found is handed to SetACL with -ot reg, where the file steps used -ot file,
          // so the path is treated as a registry key.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          // Waits for the TAPI.TAPI search before the MSP.MSP search starts.
          Remove_Process.WaitForExit();

          // Without /C, REG QUERY /F compares case-insensitively, so MSP.MSP also finds keys
          // spelled in other letter cases.
          component_Removed = "MSP.MSP";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // This GUID is written with some lower-case letters (11d2). Because the comparison
          // ignores case, keys that spell it in upper case are found as well.
          component_Removed = "4DDB6D36-3BC1-11d2-86F2-006008B0E5D2";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "E9225296-C759-11d1-A02B-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // DispatchMapper.DispatchMapper here and RequestMakeCall.RequestMakeCall below are whole
          // key names. With the surrounding * they also match any longer key name that contains
          // them.
          component_Removed = "DispatchMapper.DispatchMapper";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "RequestMakeCall.RequestMakeCall";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Earlier steps have already deleted their matches. A key whose name contains two of
          // these search strings is removed by whichever search comes first, and the later search
          // no longer lists it.
          component_Removed = "AC48FFE0-F8C4-11d1-A030-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "09D48DB4-10CC-4388-9DE7-A8465618975A";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "350F85D1-1227-11D3-83D4-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "359DDA6E-68CE-4383-BF0B-169133C41B46";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // REG QUERY prints each match as a full path beginning with
          // HKEY_LOCAL_MACHINE\WR8_Software\Classes. SetACL and REG DELETE take that path exactly
          // as printed.
          component_Removed = "407E0FAF-D047-4753-B0C6-8E060373FECD";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "5229B4ED-B260-4382-8E1A-5DF3A8A4CCC0";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "6D54E42C-4625-4359-A6F7-631999107E05";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "E4A7FBAC-8C17-4427-9F55-9F589AC8AF00";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "E6F56009-611F-4945-BBD2-2D0CE5612056";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          // This string and the next three differ only in the last character of the first group:
          // 4, 5, 7 and 8. Each needs its own search, and a key containing the same text with a 6
          // in that place is not matched by any of them.
          component_Removed = "EE3BD604-3868-11D2-A045-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "EE3BD605-3868-11D2-A045-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "EE3BD607-3868-11D2-A045-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "EE3BD608-3868-11D2-A045-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "FE040091-ADE8-4072-95C9-BF7DE8C54B44";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Only the last three groups of a GUID are given, so any key name containing them
          // matches, whatever its first two groups are. Keys already removed by the full
          // 21D6D48E-A88B-11D0-83DD-00AA003CCABD search earlier are no longer listed here.
          component_Removed = "11D0-83DD-00AA003CCABD";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          // This trailing fragment also covers AFC15945-8D40-11D1-A09E-00805FC147D3, which has its
          // own search further down. By the time that later search runs, it finds only what this
          // one left.
          component_Removed = "11D1-A09E-00805FC147D3";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "0E269CD0-10D4-4121-9C22-9C85D625650D";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "161A4A56-1E99-4B3F-A46A-168F38A5EE4C";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "1EE1AF0E-6159-4A61-B79B-6A4BA3FC9DFC";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "207823EA-E252-11D2-B77E-0080C7135381";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Four groups are given without a first one. A key matches when its name contains this
          // text anywhere, so several different full GUIDs that share these groups are removed by
          // this one search.
          component_Removed = "BD11-11D1-A0A7-00805FC147D3";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "31CA6EA9-C08A-4BEA-8811-8E9C1BA3EA3A";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "357AD764-B3C6-4B2A-8FA5-0722827A9254";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "3ACB216B-40BD-487A-8672-5CE77BD7E3A3";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "41757F4A-CF09-4B34-BC96-0A79D2390076";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "449F659E-88A3-11D1-BB5D-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "54FBDC8C-D90F-4DAD-9695-B373097F094B";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "57CA332D-7BC2-44F1-A60C-936FE8D7CE73";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "5EC5ACF2-9C02-11D0-8362-00AA003CCABD";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "5D4B65F9-E51C-11D1-A02F-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "627E8AE6-AE4C-4A69-BB63-2AD625404B77";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "62F47097-95C9-11D0-835D-00AA003CCABD";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "63FFB2A6-872B-4CD3-A501-326E8FB40AF7";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          // This GUID and the next differ only in the last character of the first group, C and D.
          // /F takes one pattern per run, so each needs its own search.
          component_Removed = "80D3BFAC-57D9-11D2-A04A-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "80D3BFAD-57D9-11D2-A04A-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "831CE2D1-83B5-11D1-BB5C-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "895801DF-3DD6-11D1-8F30-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "8DF232F5-821B-11D1-BB5C-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "8F942DD8-64ED-4AAF-A77D-B23DB0837EAD";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "94D70CA6-7AB0-4DAA-81CA-B8F8643FAEC1";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "961F79BD-3097-49DF-A1D6-909B77E89CA0";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "9F34325B-7E62-11D2-9457-00C04F8EC888";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // A3C1544E and A3C15451 share the rest of their text, but the first groups differ in
          // their last two characters. No single substring search covers both, so each has its own
          // run.
          component_Removed = "A3C1544E-5B92-11D1-8F4E-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "A3C15451-5B92-11D1-8F4E-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Another trailing fragment. It also covers 587E8C22-9802-11D1-A0A4-00805FC147D3 only if
          // that name contains 4BCC-11D1-BF80-00805FC147D3, which it does not, so the next step
          // searches that GUID separately.
          component_Removed = "4BCC-11D1-BF80-00805FC147D3";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "587E8C22-9802-11D1-A0A4-00805FC147D3";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "A86B7871-D14C-48E6-922E-A8D15F984800";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          // AC48FFDE here and AC48FFDF next, together with AC48FFE0 searched earlier, differ only
          // in the end of the first group. Each is removed by its own search.
          component_Removed = "AC48FFDE-F8C4-11D1-A030-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "AC48FFDF-F8C4-11D1-A030-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "AFC15945-8D40-11D1-A09E-00805FC147D3";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "B0AE5D9B-BE51-46C9-B0F7-DFA8A22A8BC4";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "B87658BD-3C59-4F64-BE74-AEDE3E86A81E";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "C445DDE8-5199-4BC7-9807-5FFB92E42E09";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "CFA3357C-AD77-11D1-BB68-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "D624582F-CC23-4436-B8A5-47C625C8045D";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "D964788F-95A5-461D-AB0C-B9900A6C2713";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "E52EC4C1-CBA3-441A-9E6A-93CB909E9724";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "E6DDDDA5-A6D3-48FF-8737-D32FC4D95477";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "EDDB9426-3B91-11D1-8F30-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "EE016A02-4FA9-467C-933F-5A15B12377D7";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "F3EB39BC-1B1F-4E99-A0C0-56305C4DD591";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "F4854D48-937A-11D1-BB58-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "F5DD4592-5476-4CC1-9D4D-FAD3EEFE7DB2";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          component_Removed = "FF36B87F-EC3A-11D0-8EE4-00C04FB6809F";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Not a GUID. *CTapiLuaLib* matches any key name in Classes that contains this text, in
          // any letter case.
          component_Removed = "CTapiLuaLib";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          Remove_Process.WaitForExit();

          // Written in lower case; the case-insensitive comparison still finds keys that spell it
          // in upper case.
          component_Removed = "03e15b2e-cca6-451c-8fb0-1e2ee37a27dd";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();
          Remove_Process.WaitForExit();

          component_Removed = "b020b123-89b9-46c6-8509-a8bf70447fea";
          folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

          Remove_Process.Start();

          // Waits for the last class search before Close is called.
          Remove_Process.WaitForExit();


          // Reached only in choice 5, and only when no step threw. It releases the resources held
          // by Remove_Process. In choices 1 to 4 the object is not used at all.
          Remove_Process.Close();

        }

        #endregion

      } catch ( Exception error ) {

        // Only exceptions raised in this process land here, for example from Registry.SetValue or
        // Process.Start. A command that fails inside a child process never reaches this block,
        // because no exit code is read. An exception skips every remaining step.
        _errorInfo = error;
        // Joining with empty strings yields the message itself. A null Message would join as an
        // empty string instead of throwing.
        _errorMSG = "" + _errorInfo.Message + "";

        // Runs the form's error handling, and then the method continues to the progress report
        // instead of rethrowing.
        RemoverApply_Error();

      }

      // The only statement after the try and catch, so it runs on both paths. totalCompo is passed
      // as it stands, so the reported value comes from the form's state, not from how many steps
      // ran here.
      bGW_RemoverApply.ReportProgress(totalCompo);

    }
    #endregion Fim >> Services_TelephonyService ()

  }}
