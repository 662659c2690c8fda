/*
 * Removes tape-drive driver folders, files and registry keys from a mounted install image and,
 * when the boot-mount checkbox is checked, from a mounted boot image as well. Each step sets the
 * shared fields component_Removed (a name fragment) and folder_Removed (a search root), builds a
 * cmd /C line in Remove_Process.StartInfo.Arguments and starts it. That line lists the matches,
 * hands each one to the built-in Administrators with SetACL.exe from Folder_Apps, then deletes it.
 * Steps run in groups closed by WaitForExit, and the final progress report is sent whether or not
 * an exception cut the sequence short.
 */
using System;
using System.DirectoryServices;
using System.Windows.Forms;
namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Reads WR8_MountFolder, WR8_MountBootFolder and Folder_Apps without checking them. It
        /// overwrites component_Removed and folder_Removed before each command, so after it returns
        /// those fields hold the values of the last step that ran. It returns nothing; its effects
        /// are the changed image folders and hives, a call to RemoverApply_Error on an exception,
        /// and one progress report.
        /// </summary>
        private void RemoveDrivers_TapeDriveSupport()
        {
            // All steps share one try, so an exception from any Start or WaitForExit call, for
            // instance when the process cannot be launched, skips every later step, the boot-image
            // pass included. The exit codes of the cmd processes are never read: a command that
            // starts but finds or deletes nothing raises no exception, and the sequence carries on
            // to the next step.
            try
            {
                // First fragment of the install-image pass. It is searched for in only three
                // places: WinSxS folders, WinSxS manifest files and SideBySide Winners keys. The
                // later file-name fragments also go through the driver store, Windows\inf and
                // DriverDatabase.
                component_Removed = "windows.h..pedrive-driverclass";
                // In file-system steps folder_Removed is relative to the mounted image and is
                // appended to WR8_MountFolder after a backslash, so a mount folder of C:\Mount
                // gives the search root C:\Mount\Windows\WinSxS. In registry steps the same field
                // holds a whole key path instead.
                folder_Removed = @"Windows\WinSxS";
                // FOR /F with tokens=* passes each stdout line of the quoted subcommand, whole, as
                // %X; a single percent sign works because cmd runs this from /C rather than from a
                // batch file. DIR /A:D /B /S prints the full path of every folder below the root,
                // and findstr /C: keeps the lines that contain the fragment as literal,
                // case-sensitive text. Here one SetACL call carries both actions, owner then
                // full-control entry for S-1-5-32-544, the built-in Administrators SID, before RD
                // /S /Q deletes the tree, which is issued twice.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\" & " + "RD /S /Q " + "\"%X\"";
                // Process.Start reads StartInfo when it launches, so rewriting Arguments for the
                // next step does not affect this command. Starting the same Process object again
                // drops its link to the earlier process, which keeps running untracked, so only
                // the most recent launch can be waited on.
                Remove_Process.Start();
                // A separate file search is needed here because the DIR step above lists folders
                // only (/A:D), while manifests are files and are found by file name.
                folder_Removed = @"Windows\WinSxS\Manifests";
                // WHERE /r walks the root recursively and prints the full path of each file whose
                // name matches the wildcard pattern built as *fragment*. From this step on, owner
                // and full-control entry are set by two separate SetACL calls. DEL /F /Q deletes
                // without prompting and includes read-only files, but /A:A restricts it to files
                // that have the archive attribute, so a matching file without that attribute is
                // left in place.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                Remove_Process.Start();
                // Registry roots are not joined to a mount folder; the path names the hive under
                // HKEY_LOCAL_MACHINE directly, so the search finds keys only if a hive is loaded
                // there under the name WR8_Software. REG accepts both this long root name and the
                // HKLM short form used by the later steps.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY with /S searches every subkey below the root and with /K compares key
                // names only against the quoted pattern, printing each match as a full key path.
                // SetACL is switched to -ot reg for these paths, and REG DELETE /F removes the key
                // with all its subkeys without asking for confirmation.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                Remove_Process.Start();
                // Waits only for the registry command just started; the two file commands launched
                // before it may still be running. Because this wait ends the group, the next
                // fragment's commands are not launched before this one finishes, so the order of
                // fragments holds at group level.
                Remove_Process.WaitForExit();
                // Second fragment, an .inf file name. This fragment and each file-name fragment
                // after it are searched in the same order: FileRepository and WinSxS folders, then
                // Windows\inf, DriverStore and manifest files, then the Winners and DriverDatabase
                // keys, with a wait after each of these three groups.
                component_Removed = "mgtdyn.inf";
                // FileRepository holds one folder per staged driver package, named after its .inf
                // file, so a substring match on the full path DIR prints finds those folders.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // The caret before the pipe keeps the outer cmd from splitting the FOR command at
                // that point, so the pipe runs inside the subcommand, between DIR and findstr.
                // Both SetACL calls use -rec cont_obj so that the whole folder tree, subfolders
                // and files alike, gets the new owner and entry before RD /S /Q removes it. The
                // -silent switch keeps their output quiet.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\" & " + "RD /S /Q " + "\"%X\"";
                // Each command joined by & in the DO part runs for every path FOR hands over. The
                // & operator does not depend on the previous command succeeding, so the deletes
                // are tried even when a SetACL call fails.
                Remove_Process.Start();
                folder_Removed = @"Windows\WinSxS";
                // The pattern is tested against the whole path DIR prints, so a subfolder inside a
                // matching folder matches too, even if its own name lacks the fragment.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\" & " + "RD /S /Q " + "\"%X\"";
                Remove_Process.Start();
                // Waits for the WinSxS folder command, the later of the two folder commands; the
                // FileRepository command started first is not waited on and may overlap the file
                // searches that follow.
                Remove_Process.WaitForExit();
                // Windows\inf is searched for files only; the .inf file itself is found because
                // the WHERE pattern *mgtdyn.inf* accepts any name that contains that text.
                folder_Removed = @"Windows\inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                Remove_Process.Start();
                // The whole DriverStore tree is searched by file name. This covers FileRepository
                // and every other subfolder, including files inside folders whose names did not
                // match the fragment.
                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                Remove_Process.Start();
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                // The three file commands of this group are all launched before the wait below, so
                // they can run side by side; only the manifest command, started last, is waited
                // on.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Same Winners search as for the first fragment, written with the HKLM short root.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                Remove_Process.Start();
                // The search moves to the WR8_System hive. Under DriverDatabase, every key whose
                // name contains the fragment, at any depth, is taken over and deleted.
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                Remove_Process.Start();
                // Ends this fragment's registry group. The next fragment starts only after the
                // DriverDatabase command exits, while the Winners command may still be running.
                Remove_Process.WaitForExit();
                // Third fragment, another .inf name; its steps repeat the previous fragment's
                // locations, command shapes and wait points exactly.
                component_Removed = "mchgr.inf";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\" & " + "RD /S /Q " + "\"%X\"";
                Remove_Process.Start();
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\" & " + "RD /S /Q " + "\"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                Remove_Process.Start();
                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                Remove_Process.Start();
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                Remove_Process.Start();
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Fourth fragment. The trailing dot narrows the match: a name containing tape.inf
                // contains tape., but tapedrive.inf does not, since tape is followed by d there.
                // Names containing tapedrive. are therefore reached only by the separate pass
                // further down.
                component_Removed = "tape.";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\" & " + "RD /S /Q " + "\"%X\"";
                Remove_Process.Start();
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\" & " + "RD /S /Q " + "\"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                Remove_Process.Start();
                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                Remove_Process.Start();
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                Remove_Process.Start();
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Fifth fragment, the names that tape. does not reach; the same locations, command
                // shapes and wait points are used again.
                component_Removed = "tapedrive.";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\" & " + "RD /S /Q " + "\"%X\"";
                Remove_Process.Start();
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\" & " + "RD /S /Q " + "\"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                Remove_Process.Start();
                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                Remove_Process.Start();
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                Remove_Process.Start();
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The last install-image fragment is a GUID string rather than a file name. It is
                // handled in the registry only, with no folder or file searches.
                component_Removed = "6D807884-7D21-11CF-801C-08002BE10318";
                // The only step in this method that searches below Windows NT\CurrentVersion in
                // the WR8_Software hive.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows NT\CurrentVersion";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                Remove_Process.Start();
                // From the hive root, /S makes REG QUERY walk every key in WR8_System. Any key
                // whose name contains the GUID, in any control set or elsewhere in that hive, is
                // taken over and deleted.
                folder_Removed = @"HKLM\WR8_System";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                Remove_Process.Start();
                // Last wait of the install-image pass. It covers the whole-hive search, while the
                // Windows NT search started just before it is not waited on.
                Remove_Process.WaitForExit();
                // Close releases this object's hold on the last started process without stopping
                // it. The same object is started again below if the boot pass runs.
                Remove_Process.Close();
                // The boot image is only changed when the checkbox is checked. The box is read once,
                // after all install-image work has been started.
                if (ActivateBootMount.Checked)
                {
                    // Boot pass. It uses the five name fragments but not the GUID, so the GUID
                    // keys are removed only from the install image.
                    component_Removed = "windows.h..pedrive-driverclass";
                    // In the boot pass, file-system roots are appended to WR8_MountBootFolder
                    // rather than WR8_MountFolder.
                    folder_Removed = @"Windows\WinSxS";
                    // As in the install-image step for this fragment, one SetACL call sets the
                    // owner and the full-control entry together; every later boot step uses two
                    // calls.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\" & " + "RD /S /Q " + "\"%X\"";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                    Remove_Process.Start();
                    // Boot registry steps use the WR8_Boot_Software and WR8_Boot_System hive
                    // names, so they find keys only when hives are loaded under those names.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    // Ends the first boot group; the next boot fragment starts only after the
                    // Winners command exits.
                    Remove_Process.WaitForExit();
                    component_Removed = "mgtdyn.inf";
                    // The boot image is searched from Windows\System32 instead of
                    // DriverStore\FileRepository, so matching folders anywhere below System32, the
                    // driver store included, are removed.
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\" & " + "RD /S /Q " + "\"%X\"";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\" & " + "RD /S /Q " + "\"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Spelled Windows\Inf here and Windows\inf in the install pass; Windows paths
                    // are not case-sensitive, so both name the same folder.
                    folder_Removed = @"Windows\Inf";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                    Remove_Process.Start();
                    // Matches the wider folder search above: files anywhere under System32 are
                    // taken, not just those in DriverStore.
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                    Remove_Process.Start();
                    // The boot pass waits more often than the install pass. Here the System32 file
                    // command and the manifest command below are each waited on, so the manifest
                    // search starts only after this one ends.
                    Remove_Process.WaitForExit();
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // For the file-name fragments, the boot pass adds the Setup key and the
                    // Services keys of ControlSet001 and ControlSet002, none of which the install
                    // pass searches for these fragments.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    // Each control set's Services key is searched separately; a service key whose
                    // name contains the fragment is deleted with all its subkeys.
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet002\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    // Five registry commands make up this group; only the DriverDatabase command,
                    // started last, is waited on before the next fragment begins.
                    Remove_Process.WaitForExit();
                    // From here each boot fragment repeats the boot mgtdyn.inf sequence. That is
                    // System32 and WinSxS folders, then Inf, System32 and manifest files, then
                    // Setup, Winners, both Services keys and DriverDatabase, with the same waits.
                    component_Removed = "mchgr.inf";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\" & " + "RD /S /Q " + "\"%X\"";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\" & " + "RD /S /Q " + "\"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"Windows\Inf";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet002\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Same trailing-dot rule as in the install pass; names containing tapedrive.
                    // are left to the next fragment.
                    component_Removed = "tape.";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\" & " + "RD /S /Q " + "\"%X\"";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\" & " + "RD /S /Q " + "\"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"Windows\Inf";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet002\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Last boot fragment, covering the tapedrive. names that the previous fragment
                    // does not match.
                    component_Removed = "tapedrive.";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\" & " + "RD /S /Q " + "\"%X\"";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\" & " + "RD /S /Q " + "\"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"Windows\Inf";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A" + " \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet002\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= " + "\" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*" + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE" + " \"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Releases the hold on the last boot-pass process. As at the end of the
                    // install pass, nothing is waited on after the wait just above.
                    Remove_Process.Close();
                }
            }
            catch (Exception e)
            {
                // The exception text is copied into a local, but the exception itself is not
                // passed on: RemoverApply_Error is called without it. Commands already started
                // keep running, since this path does not stop them.
                var message = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Runs after both the normal path and the catch, so the worker reports totalCompo
            // whether the removal finished or was cut short; no partial progress is reported
            // during the steps.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
