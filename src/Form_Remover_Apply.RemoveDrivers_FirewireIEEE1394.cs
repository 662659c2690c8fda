/*
 * Strips FireWire (1394) driver traces from a mounted Windows image, and also from a mounted boot
 * image when ActivateBootMount is checked. It does this by running a fixed series of shell
 * commands through the single Remove_Process object. Each step picks a search term
 * (component_Removed) and a location (folder_Removed), then builds a command line. That command
 * lists the matching directories, files or registry keys and passes each one to SetACL.exe under
 * Folder_Apps, which takes ownership and grants full access before the match is deleted. Every
 * step starts the process and waits for it to exit before the two fields are overwritten for the
 * next step, so the steps run strictly one after another. A thrown exception ends the series and
 * goes to RemoverApply_Error, and progress is reported with totalCompo in both outcomes.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Blocks the calling thread until every command has exited. Exit codes and output are
        /// never read, so a search that matches nothing or a delete that fails leaves no trace and
        /// the next step still runs. Only exceptions raised by the Process calls themselves, such
        /// as a failure to start, reach the catch block and stop the remaining steps.
        /// </summary>
        private void RemoveDrivers_FirewireIEEE1394()
        {
            // Both locals stay null unless the catch block runs; they hold the caught exception
            // and its message only for the duration of the handler.
            Exception ex;
            string ExceptionString = null;
            ex = null;

            try
            {
                // component_Removed and folder_Removed are fields shared by every step. Each value
                // stays in force until it is reassigned, and every command line is built from
                // whatever the fields hold at that moment. Changing the order of assignments
                // therefore changes what gets deleted.
                component_Removed = "1394ohci";
                // File-system locations are relative to the image root. The commands join them to
                // WR8_MountFolder with a backslash. With WR8_MountFolder equal to C:\Mount, this
                // step searches C:\Mount\Windows\System32\DriverStore\FileRepository.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // The directory form of the command. FOR /F with tokens=* reads each output line
                // whole, embedded spaces included, into %X. DIR /A:D /B /S prints the full path of
                // every directory below the root, one per line. The ^| escape keeps the pipe
                // inside FOR's own command instead of splitting the outer line. findstr /C: then
                // keeps only lines containing the term. For each kept path, SetACL.exe sets the
                // owner to SID S-1-5-32-544 and adds a full-access entry for it recursively (-rec
                // cont_obj), and RD /S /Q then removes the tree without prompting.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('DIR /A:D /B /S " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + @""""+ component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + " & RD /S /Q " + @"""" + @"%X" + @"""";
                // Start launches whatever FileName is already held in StartInfo with the new
                // Arguments. The arguments use command-interpreter syntax (/C, FOR /F, ^|, &), so
                // that FileName must be a command interpreter. %X takes a single percent sign
                // because it runs on a /C command line, not from a batch file.
                Remove_Process.Start();
                // Waiting here makes each step see the state left by the one before. Without it,
                // Arguments would be rewritten and Start called again while the previous run might
                // still be deleting.
                Remove_Process.WaitForExit();

                // Same directory search over the whole WinSxS tree. findstr tests the full path,
                // so a directory matches when the term appears anywhere in its path, including in
                // a parent folder's name.
                folder_Removed = @"Windows\WinSxS";
                // The second RD /S /Q on the same path only matters if the first left the folder
                // in place. FOR /F collects all of DIR's output before looping, and DIR /S lists a
                // parent before its nested directories. As a result, a nested match is often
                // already gone when its turn comes, and the commands run on it simply fail, with
                // no effect because exit codes are ignored.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('DIR /A:D /B /S " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + @""""+ component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + " & RD /S /Q " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Switches to the file form of the command. The path is still joined to
                // WR8_MountFolder, but the search now matches file names rather than directory
                // paths.
                folder_Removed = @"Windows\Inf";
                // WHERE /r searches the folder recursively for files whose names fit the wildcard
                // *term* and prints their full paths. Example: with term 1394ohci and root
                // C:\Mount, it runs WHERE /r "C:\Mount\Windows\Inf" "*1394ohci*". Each printed
                // file then gets the owner change and ACE, and is removed with DEL /F /Q /A:A. /F
                // also deletes read-only files, /Q suppresses prompts, and /A:A restricts deletion
                // to files that have the archive attribute set. When nothing matches, WHERE prints
                // nothing to stdout and the loop body never runs.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  + "') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Searches only the Drivers folder for file names containing the first term.
                folder_Removed = @"Windows\System32\Drivers";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  + "') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
               
                // Covers the whole DriverStore, so files anywhere below it, FileRepository
                // included, are matched by name. This is on top of the directory removal already
                // done for FileRepository.
                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  + "') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Manifest files whose names contain the term are matched here; the directories
                // found in WinSxS above were matched by path instead.
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The registry form of the command. The path is absolute and is not joined to a
                // mount folder, so a hive must already be loaded under HKLM\WR8_Software;
                // otherwise REG QUERY fails and nothing is deleted. /S searches recursively, /K
                // matches key names only, and /F "*term*" supplies the pattern. Each printed key
                // path goes to SetACL.exe with -ot reg for the same owner and ACE changes, then to
                // REG DELETE /F, which removes the key and its subkeys without prompting.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed + @""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
               
                // Same registry search below the Setup key of the loaded software hive.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed +@""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only ControlSet001 is searched for service keys, so any other control set in the
                // loaded system hive keeps its matching keys.
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed +@""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Last step for the first term: keys in the system hive's DriverDatabase whose
                // names contain 1394ohci.
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed +@""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Second term for the main image. The trailing dot narrows the wildcard searches
                // to names where 1394 is directly followed by a dot. For example, a file named
                // 1394.inf fits *1394.* while 1394ohci.sys does not. This pass omits the Drivers,
                // DriverStore, Setup and Services steps of the first pass.
                component_Removed = "1394.";

                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // Directory pass in FileRepository for the second term, built exactly like the
                // first term's.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('DIR /A:D /B /S " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + @""""+ component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + " & RD /S /Q " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('DIR /A:D /B /S " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + @""""+ component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + " & RD /S /Q " + @"""" + @"%X" + @"""";
                Remove_Process.Start();                
                Remove_Process.WaitForExit();

                // File search in Inf for names containing 1394. followed by anything.
                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Searches all of System32 for files. This covers Drivers and DriverStore as well,
                // so those folders are reached even though this pass has no separate steps for
                // them.
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();                
                Remove_Process.WaitForExit();

                // Manifest files for the second term.
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry cleanup for the second term is limited to this Winners key and the
                // DriverDatabase below.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed + @""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed +@""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The term is used exactly as written, two dots included, both in the findstr
                // substring and inside the *term* wildcards. It is searched only in WinSxS
                // directories, WinSxS manifest files and the Winners keys.
                component_Removed = "windows-b..ebuggertransport-hv";

                folder_Removed = @"Windows\WinSxS";
                // Directories under WinSxS whose full path contains the debugger-transport term
                // are taken over and removed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('DIR /A:D /B /S " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + @""""+ component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + " & RD /S /Q " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS\Manifests";
                // Manifest files for the same term are deleted, subject to the archive-attribute
                // filter of DEL /A:A.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Removes matching keys under Winners in the loaded software hive.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed + @""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same three locations (WinSxS directories, manifest files, Winners keys) for the
                // second debugger-transport term.
                component_Removed = "windows-b..uggertransport-1394";

                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('DIR /A:D /B /S " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + @""""+ component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + " & RD /S /Q " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed + @""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Last term for the main image. It uses the first pass's directory steps, plus
                // file steps in Inf, all of System32 and Manifests, and the Winners and
                // DriverDatabase keys. The Setup and Services keys are not searched for it.
                component_Removed = "msdv.inf";

                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // findstr without /I compares case-sensitively, so directory paths must contain
                // msdv.inf in exactly this case. The WHERE and REG QUERY steps below match names
                // regardless of case.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('DIR /A:D /B /S " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + @""""+ component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + " & RD /S /Q " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // WinSxS directories whose paths contain msdv.inf are removed the same way as for
                // the earlier terms.
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('DIR /A:D /B /S " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + @""""+ component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + " & RD /S /Q " + @"""" + @"%X" + @"""";
                Remove_Process.Start();                
                Remove_Process.WaitForExit();

                // Inf files whose names contain msdv.inf, such as the INF itself and any file
                // whose name extends it, are deleted.
                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Whole-System32 file search, so Drivers and DriverStore are reached without steps
                // of their own.
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();                
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Winners keys for msdv.inf in the loaded software hive.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed + @""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
               
                // DriverDatabase keys for msdv.inf; this is the last command run against the main
                // image.
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed +@""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close releases the resources held for the last run. The boot-image steps below
                // call Start on the same object again.
                Remove_Process.Close();


                //***** WIM BOOT ******//

                if (ActivateBootMount.Checked)
                {

                    // The boot image is processed only when ActivateBootMount is checked. It uses
                    // WR8_MountBootFolder as the file-system root and hives loaded as
                    // WR8_Boot_Software and WR8_Boot_System. Three terms are covered: 1394ohci,
                    // 1394. and msdv.inf. No steps are run for the two debugger-transport terms.
                    component_Removed = "1394ohci";

                    // Directory searches in the boot image start at System32 rather than
                    // DriverStore\FileRepository. That reaches FileRepository too, along with
                    // every other directory under System32 whose path contains the term.
                    folder_Removed = @"Windows\System32";
                    // Identical to the main image's directory command except for the
                    // WR8_MountBootFolder prefix.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('DIR /A:D /B /S " + @""""+ WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + @""""+ component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + " & RD /S /Q " + @"""" + @"%X" + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // WinSxS directories in the boot image whose paths contain 1394ohci.
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('DIR /A:D /B /S " + @""""+ WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + @""""+ component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + " & RD /S /Q " + @"""" + @"%X" + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // File search in the boot image's Inf folder for the first term.
                    folder_Removed = @"Windows\Inf";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountBootFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Searches all of the boot image's System32 for matching file names, covering
                    // what the main image searches in Drivers and DriverStore separately.
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountBootFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Manifest files in the boot image for the first term.
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountBootFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                                       
                    // This path spells out HKEY_LOCAL_MACHINE while the other steps use HKLM. REG
                    // accepts both spellings for the same root, so the step works like the others.
                    // In the boot branch, Setup is searched before Winners.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed + @""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Winners keys in the loaded boot software hive.
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed + @""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
  
                    // Service keys under ControlSet001 of the loaded boot system hive; other
                    // control sets are not searched.
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed +@""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // DriverDatabase keys in the boot system hive for the first term.
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed +@""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Unlike the main image's second pass, the boot image's pass for 1394. also
                    // searches the Setup and Services keys, mirroring every step of its first-term
                    // pass.
                    component_Removed = "1394.";

                    folder_Removed = @"Windows\System32";
                    // Directory pass from System32 in the boot image for 1394..
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('DIR /A:D /B /S " + @""""+ WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + @""""+ component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + " & RD /S /Q " + @"""" + @"%X" + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('DIR /A:D /B /S " + @""""+ WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + @""""+ component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + " & RD /S /Q " + @"""" + @"%X" + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountBootFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\System32";
                    // File search across the boot image's System32 for names containing 1394.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountBootFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountBootFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    // Setup keys in the boot software hive for the second term, again addressed
                    // through the HKEY_LOCAL_MACHINE spelling.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed + @""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed + @""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Boot-image service keys for 1394..
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed +@""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed +@""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The boot image's msdv.inf pass runs the same eleven steps as its other two
                    // terms, including the Setup and Services keys that the main image's msdv.inf
                    // pass skips.
                    component_Removed = "msdv.inf";

                    folder_Removed = @"Windows\System32";
                    // Case-sensitive findstr match on msdv.inf for directory paths under the boot
                    // image's System32.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('DIR /A:D /B /S " + @""""+ WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + @""""+ component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + " & RD /S /Q " + @"""" + @"%X" + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('DIR /A:D /B /S " + @""""+ WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + @""""+ component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + " & RD /S /Q " + @"""" + @"%X" + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";
                    // File search in the boot image's Inf folder for msdv.inf.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountBootFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountBootFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('WHERE /r " + @""""+ WR8_MountBootFolder + @"\" + folder_Removed + @""" " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot file -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();                    

                    // This Setup step uses the HKLM spelling, unlike the earlier boot Setup steps;
                    // both reach the same key.
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed + @""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed + @""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                   
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed +@""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    // Final command of the boot branch: DriverDatabase keys for msdv.inf in the
                    // boot system hive.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @""""+@"tokens=* delims= """+@" %X IN" + @" ('REG QUERY " + @""""+ folder_Removed +@""" " + @"/S /K /F " + @""""+ @"*" + component_Removed + @"*"""  +"') DO " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn setowner -ownr " + @"""" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + @"%X" + @""" -ot reg -actn ace -ace " + @"""" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @""" /F";
                    Remove_Process.Start();

                    // Waits for the last boot-image command before releasing the process.
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();

                }

            }

            catch (Exception ex1)
            {
                // Any exception from building or running a step lands here. The remaining steps
                // are skipped, including the boot branch when the failure happens in the main
                // image.
                ex = ex1;
                ExceptionString = "" + ex.Message + "";
                // Error handling is delegated to RemoverApply_Error; the locals set just above are
                // not passed to it.
                RemoverApply_Error();
            }
            // Sits after the try/catch, so it runs both when every step completes and once the
            // error handler returns. It reports the value held in totalCompo rather than a count
            // of the steps run here.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

    }
}
