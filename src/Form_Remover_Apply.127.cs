/*
 * Deletes folders, files and registry keys whose names contain fixed text fragments from a Windows
 * image mounted at WR8_MountFolder, by running one cmd.exe command after another through the
 * shared Remove_Process. Each step writes a fragment into component_Removed and a search root into
 * folder_Removed, then builds a FOR /F loop that lists the matches and, for each one, runs
 * SetACL.exe from Folder_Apps to set the owner and add a full-control entry before deleting it.
 * The steps run strictly in sequence because every Start is followed by WaitForExit. When the
 * steps finish, or when an exception stops them, the method reports totalCompo to
 * bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Folder holding SetACL.exe. Each command places it inside double quotes before
        /// \SetACL.exe, so the path may contain spaces.
        /// </summary>
        private string Folder_Apps;
        /// <summary>
        /// Shared process used for every step. Only Arguments is changed here, and each Arguments
        /// string begins with /C, so StartInfo must already name the command interpreter before
        /// this method runs.
        /// </summary>
        private Process Remove_Process;

        /// <summary>
        /// Value passed to ReportProgress when the method ends. The worker receives it as its
        /// progress percentage.
        /// </summary>
        private int totalCompo;
        /// <summary>
        /// Root of the mounted image. Each relative file-search root is appended after a backslash,
        /// so C:\Mount plus Windows\WinSxS gives C:\Mount\Windows\WinSxS.
        /// </summary>
        private string WR8_MountFolder;
        /// <summary>
        /// Fragment searched for in the current step. It is overwritten for each component, so
        /// after the method ends it holds the last fragment used.
        /// </summary>
        private string component_Removed;
        /// <summary>
        /// Search root of the current step. For file steps it is a path relative to
        /// WR8_MountFolder; for REG QUERY steps it is a full registry key path that is used as it
        /// stands.
        /// </summary>
        private string folder_Removed;
        /// <summary>
        /// Worker that receives the single progress report at the end of this method.
        /// </summary>
        private BackgroundWorker bGW_RemoverApply;

        /// <summary>
        /// Runs five kinds of step. For each of four WinSxS fragments it removes matching folders,
        /// then matching manifest files, then matching SideBySide\Winners keys. It then removes
        /// files matching three fragments under System32 and SysWOW64, and finally removes keys
        /// under Classes that match a list of GUID fragments.
        /// </summary>
        private void RemoveMultimedia_DVDVideoPlayback()
        {
            // Hold the caught exception and its message, so both are only set when the catch block
            // runs.
            Exception e = default(Exception);
            string @string = null;
            // The exit code of each cmd run is never read, so a step whose commands fail inside
            // cmd does not stop the sequence. Only exceptions raised by the .NET calls reach the
            // catch.
            try
            {
                // Each of the four WinSxS fragments goes through the same three steps in the same
                // order: folders, then manifest files, then registry keys.
                component_Removed = "windows-directshow-dvd";
                // Example: with WR8_MountFolder set to C:\Mount, the listing root is
                // C:\Mount\Windows\WinSxS. A folder whose printed path contains
                // windows-directshow-dvd anywhere in it is selected, including as part of a longer
                // folder name.
                folder_Removed = @"Windows\WinSxS";
                // DIR /A:D /B /S prints the full path of every folder under the root. The pipe is
                // written as ^| so that it belongs to the command FOR runs, not to the outer
                // command line. findstr /C: keeps the lines that contain the fragment, and
                // tokens=* with empty delims hands each whole line, spaces included, to %X.
                // Commands joined by & run in turn whether or not the previous one succeeded: the
                // owner is set first, then the full-control entry is added, and RD /S /Q runs
                // last, once both have been applied.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Each Start launches a new cmd instance on the same Process object. WaitForExit
                // lets this command finish before the next one starts.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Manifests are single files rather than folders, so this step uses a file search
                // and DEL instead of DIR and RD.
                folder_Removed = @"Windows\WinSxS\Manifests";
                // WHERE /r lists every file below the root whose name matches *fragment*. DEL /F
                // also removes read-only files, /Q suppresses prompts, and /A:A limits deletion to
                // files that have the archive attribute set.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This root is not joined with WR8_MountFolder, so the query only finds keys if
                // something exists under HKEY_LOCAL_MACHINE\WR8_Software at the moment this runs.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F searches key names below the root, recursively, for the
                // *fragment* pattern, and each output line becomes %X. SetACL is run with -ot reg
                // for registry objects, and REG DELETE /F removes the key without asking for
                // confirmation.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Second WinSxS fragment. It is used exactly as written, both inside the findstr
                // literal and between the * wildcards for WHERE and REG QUERY.
                component_Removed = "windows-d..vdsupport.resources";
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Third WinSxS fragment, handled by the same folder, manifest and registry steps.
                component_Removed = "windows-d..w-dvdplay.resources";
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Fourth and last WinSxS fragment, after which the method moves on to searches by
                // plain file name.
                component_Removed = "windows-d..-dvdupgrd.resources";
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // From here on, three fragments are matched only against file names under System32
                // and then SysWOW64. These fragments get no WinSxS or registry step.
                component_Removed = "qdvd";
                // WHERE /r walks the whole System32 tree, so *qdvd* matches any file in any
                // subfolder whose name contains that text.
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same search repeated under SysWOW64, using the same fragment, so that both trees
                // are covered.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Second file-name fragment, searched first in System32 and then in SysWOW64.
                component_Removed = "dvdupgrd";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Third file-name fragment, handled by the same pair of searches.
                component_Removed = "dvdplay";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // The remaining steps touch only the registry under WR8_Software\Classes. A key
                // whose name contains the GUID text at any depth below Classes matches.
                component_Removed = "9B8C4620-2C1A-11D0-8493-00A02438AD48";
                // folder_Removed is reassigned to the same Classes root in every GUID step, so the
                // order of these steps does not depend on values left over from earlier steps.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Each GUID step deletes the matching keys before the next query starts, so later
                // queries never list keys that an earlier step has already removed.
                component_Removed = "FCC152B7-F372-11D0-8E00-00C04FD7C08B";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "565DCEF2-AFC5-11D2-8853-0000F80883E3";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "A73BEEB2-B0B7-11D2-8853-0000F80883E3";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "0E681C52-CD03-11D2-8853-0000F80883E3";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                component_Removed = "3FF23902-CD1F-11D2-8853-0000F80883E3";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "F963C5CF-A659-4A93-9638-CAF3CD277D13";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "6E8D4A20-310C-11D0-B79A-00AA003767A7";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This step searches for the same fragment as the first Classes step. Keys that
                // step deleted no longer match, so only keys still present at this point are acted
                // on.
                component_Removed = "9B8C4620-2C1A-11D0-8493-00A02438AD48";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Close releases what is held for the last cmd run. It is reached only when every
                // step has returned without an exception.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // An exception here usually comes from Process.Start, for example when cmd.exe
                // cannot be started. Every command started before it has already been awaited.
                e = ex;
                // The message is copied into a local variable, and no remaining step runs after
                // this point.
                @string = "" + e.Message + "";
                // The steps that were not reached stay undone, and Close is skipped on this path.
                RemoverApply_Error();
            }

            // Runs on the success path and after the catch block alike.
            // BackgroundWorker.ReportProgress throws an InvalidOperationException unless
            // WorkerReportsProgress is true.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
