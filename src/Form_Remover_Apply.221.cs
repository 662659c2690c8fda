/*
 * Strips Remote Desktop Connection from an offline Windows image by running a fixed series of
 * shell commands, one at a time, through the shared Remove_Process object. Each step sets the
 * shared fields component_Removed (the text to match) and folder_Removed (where to look), builds
 * StartInfo.Arguments from them, then starts the command and waits for it before the next step
 * reuses the object. File steps search below WR8_MountFolder, and registry steps search keys under
 * HKEY_LOCAL_MACHINE\WR8_Software. Each matched item is first given to SID S-1-5-32-544 (built-in
 * Administrators) with full control by SetACL.exe from Folder_Apps, then deleted. An exception
 * ends the run early and goes to RemoverApply_Error, and progress is reported with totalCompo
 * either way.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    { 
        /// <summary>
        /// Runs in order: three passes for each of four side-by-side names (winsxs folders,
        /// Manifests files, SideBySide Winners keys), then file deletions in System32, SysWOW64 and
        /// the Start Menu folders, then two named registry values, then searches of Classes keys.
        /// Only an exception from starting or waiting on a process reaches the catch. Exit codes
        /// are never read, so a command that fails inside the shell, or a pattern that matches
        /// nothing, goes unnoticed.
        /// </summary>
        void RemoveNetwork_RemoteDesktopConnection()
        {
            // Holds the message of a caught exception and stays null on a run that finishes the
            // try block.
            string fatal = null;
            try {
            // findstr /C: matches this text against each directory path as a literal substring,
            // including the two dots. Without /I the comparison is case-sensitive, so a folder
            // that differs only in case is not removed.
            component_Removed = "windows-t..minalservicesclient";
            folder_Removed = "Windows\\winsxs";
            // FOR /F first runs the quoted listing command, which lists every directory under
            // winsxs as a full path and filters it through findstr. It then runs the DO part once
            // per output line, and "tokens=* delims= " keeps the whole path in %X even when it
            // contains spaces. The ^ keeps the pipe inside the listing command. Commands joined by
            // & run even if an earlier one fails, so RD is still attempted after a failed SetACL.
            // The -rec cont_obj option applies the owner and ACE to the folder and everything
            // below it.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Each Start on the reused Process object launches a new cmd.exe and rebinds the
            // object to it, so each one is awaited before the next Start.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            // WHERE /r walks the folder recursively and prints the full path of each file whose
            // name matches *text*. DEL /A:A deletes a file only if its archive attribute is set,
            // so a matched file without that attribute stays in place.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Registry paths are not prefixed with WR8_MountFolder, so these passes only find
            // something when keys exist under HKEY_LOCAL_MACHINE\WR8_Software. REG QUERY /S /K /F
            // with *text* lists every key below Winners whose name contains the text. Errors go to
            // stderr, which FOR /F does not read, so a missing key gives an empty loop.
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            // FOR /F collects the whole REG QUERY output before the loop body runs. When REG
            // DELETE /F removes a key, it also removes that key's subkeys, so later lines naming
            // those subkeys fail inside the shell.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The same three passes run for the resources variant of the name. component_Removed
            // changes first, and folder_Removed is reset for each pass, because each Arguments
            // string reads both fields at the moment it is built.
            component_Removed = "windows-t..cesclient.resources";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            // WaitForExit waits only for the process started last, here the SideBySide registry
            // pass. Commands started earlier in the group were each awaited in turn.
            Remove_Process.WaitForExit();
            // The third and fourth side-by-side names follow the same three-pass pattern. A new
            // group only needs component_Removed set before its first pass.
            component_Removed = "windows-t..services-remotepage";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "windows-t..emotepage.resources";
            folder_Removed = "Windows\\winsxs";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\winsxs\\Manifests";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // In the WHERE call the pattern becomes *mstsc.*, so in System32 and SysWOW64 it
            // matches mstsc.exe and any other file name containing "mstsc." followed by anything.
            // Because of /r, files in subfolders are matched too.
            component_Removed = "mstsc.";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The shortcut name contains spaces, and the quotes around *text* in the WHERE call
            // keep it a single pattern. Both Start Menu paths inside the image are searched.
            component_Removed = "Remote Desktop Connection.lnk";
            folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Users\\All Users\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // remotepg is searched as *remotepg* in the same two system folders, so every file
            // whose name contains it is deleted.
            component_Removed = "remotepg";
            folder_Removed = "Windows\\System32";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            folder_Removed = "Windows\\SysWOW64";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // This step deletes a named value rather than searching for keys. There is no FOR
            // loop, and REG DELETE /V removes only the value named by component_Removed from
            // InboxApp. The whole command sits inside one extra pair of quotes, which cmd /C
            // strips, so the inner quoted paths survive. SetACL here takes over the entire
            // InboxApp key and its subkeys, not just the value.
            component_Removed = "56232F17EB1E3FC2_Remote_Desktop_Connection_lnk_x86.lnk";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
            Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Deletes the second value name the same way. folder_Removed is reassigned with the
            // same value.
            component_Removed = "56232F17EB1E3FC2_Remote_Desktop_Connection_lnk_amd64.lnk";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
            Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // From here on, each search covers the whole Classes tree with *text* and matches key
            // names only (/K). Any key at any depth whose name contains ".RDP" is taken over and
            // deleted along with its subkeys.
            component_Removed = ".RDP";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "RDP.";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "remotedesktop";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "6B1DE8B3-DFB1-4C0E-9D9A-89CA730DE93F";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Without /C, REG QUERY /F does not compare case, so this text also matches key names
            // written in lower case.
            component_Removed = "MSTSC.EXE";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "1B462D7B-72D8-4544-ACC1-D84E5B9A8A14";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "6B7F33AC-D91D-4563-BF36-0ACCB24E66FB";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "A0B2DD9A-7F53-4E65-8547-851952EC8C96";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            component_Removed = "9C757116-4367-4DA9-AC0E-6C6577AD5560";
            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Reached only when every pass completed without an exception. It releases the
            // resources tied to the process object.
            Remove_Process.Close();
            }
            catch (Exception e) {
                // Any exception from Start or WaitForExit jumps here, so the passes after the
                // failing one never run. The message is kept in fatal before RemoverApply_Error is
                // called.
                fatal = "" + e.Message + "";
                RemoverApply_Error();
            }
            // This call sits outside the try block, so totalCompo is reported as progress after a
            // complete run and after an error alike.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
