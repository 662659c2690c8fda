/*
 * Deletes, from the Windows tree under WR8_MountFolder and from registry keys under
 * HKLM\WR8_Software, every driver folder, file and SideBySide Winners key whose name contains one
 * of seven name fragments. For each fragment the method runs six command-line passes, one after
 * another, through the shared Remove_Process object. Each pass is a FOR /F loop that lists matches
 * and, for each one, makes the local Administrators group owner, grants it full control with
 * SetACL.exe from Folder_Apps, then deletes the item. The fields component_Removed and
 * folder_Removed carry the fragment and target of the current pass into the command text, so both
 * must be set before that pass's Arguments string is built. An exception stops the remaining
 * passes and calls RemoverApply_Error, and progress is reported through bGW_RemoverApply whether
 * or not that happened.
 */
using System;
using System.Media;
using System.Windows.Forms;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
    	/// <summary>
    	/// Runs 42 passes (7 fragments × 6 targets) strictly one after another, then reports
    	/// progress. No exit code is ever read, so a delete that fails inside a shell is invisible
    	/// here. Only a .NET exception, raised while setting up or starting a process, reaches the
    	/// catch.
    	/// </summary>
    	private void RemoveDrivers_NetworkWirelessIntel()
        {
            // Starts as null. In the catch, C# concatenation treats null as empty, so null + "" +
            // "Access is denied" gives just "Access is denied".
            string xError = null;
            // Holds the caught exception so its Message can be read. It stays null when every pass
            // starts normally.
            Exception rEx = null;

            // The try covers all 42 passes and the Close. The first exception skips every later
            // pass and the Close, and control goes to the catch and then to ReportProgress. A pass
            // whose commands fail inside the shell does not throw, so later passes still run.
            try
            {
                // component_Removed is the substring every pass searches for. Each block must
                // assign it before its first pass builds Arguments, because the text is copied
                // into the string at assignment time; changing the field later does not alter an
                // Arguments string already built. Being a field, it keeps its last value after the
                // method returns.
                component_Removed = "netwlv";
                // For the five file-system passes this is joined to WR8_MountFolder with a
                // backslash. For example, a mount folder C:\Mount gives
                // C:\Mount\Windows\System32\DriverStore\FileRepository.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // The text is in cmd syntax, where /C runs it and then exits. FOR /F runs the
                // quoted DIR command, collects its output and runs the DO part once per line, with
                // %X set to that line; "tokens=* delims= " puts the whole line, spaces included,
                // into %X. DIR /A:D /B /S prints the full path of every folder below the target.
                // ^| escapes the pipe so that it feeds findstr inside the FOR instead of splitting
                // the outer command. findstr /C: keeps lines that contain the fragment as a
                // literal, case-sensitive substring of the full path.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" ^| findstr /C:" + @"""" + component_Removed + @"""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + @" & RD /S /Q " + @"""" + @"%X" + @"""";
                // Start on this reused Process object ties it to the new process, so later
                // WaitForExit calls cannot wait for this one. It is therefore waited on right
                // after its Start, and the FileRepository and WinSxS removals do not overlap.
                Remove_Process.Start();
                // WaitForExit() without a timeout returns only when the shell exits, which is
                // after the FOR loop has run its DO part for the last folder it listed.
                Remove_Process.WaitForExit();

                // DIR /S walks all of WinSxS, so it also reaches nested folders such as
                // WinSxS\Manifests. This pass lists folders only; loose files are left to the
                // WHERE passes that follow.
                folder_Removed = @"Windows\WinSxS";
                // The DO part chains four commands with &, which runs each one whether or not the
                // one before it failed. SetACL with -actn setowner makes S-1-5-32-544, the
                // well-known SID of the local Administrators group, owner of %X, and -rec cont_obj
                // applies this to every subfolder and file. An owner may always change the DACL,
                // so the second SetACL can then add a full-control ACE for the same group. Only
                // after both steps does RD /S /Q remove the folder tree without prompting.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" ^| findstr /C:" + @"""" + component_Removed + @"""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + @" & RD /S /Q " + @"""" + @"%X" + @"""";
                // RD runs twice on each path, and because of & the second RD runs even if the
                // first failed. When the first one succeeded, the second finds no folder and only
                // writes an error to the shell's error stream, which the loop ignores.
                Remove_Process.Start();
                // This ends this component's two folder passes, each waited on after its Start.
                // WaitForExit covers only the process from the most recent Start call and has no
                // timeout, so a SetACL or RD that never returns blocks this method indefinitely.
                Remove_Process.WaitForExit();

                // The next three passes use WHERE instead of DIR. They delete files, not folders,
                // and match on the file name only, so a file is chosen only if its own name
                // contains the fragment, not because a parent folder's name does.
                folder_Removed = @"Windows\Inf";
                // WHERE /r <folder> "*fragment*" searches the folder and all its subfolders and
                // prints the full path of each file whose name fits the wildcard; for fragment
                // netwlv, a file named abc_netwlv_1.inf matches. The same owner and ACE steps then
                // run on that single file, and DEL /F /Q /A:A deletes it. /F includes read-only
                // files, /Q skips prompts, and /A:A limits the delete to files whose archive
                // attribute is set. When nothing matches, nothing reaches standard output, so the
                // DO part never runs.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                // This shell is waited on, so it does not overlap with the DriverStore and
                // Manifests searches that follow.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This target contains FileRepository, which the first pass searched for folders
                // only. This pass finds matching files anywhere in DriverStore, including files
                // inside FileRepository folders whose own names lack the fragment.
                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                // An empty listing is not an error here. The shell simply exits after a FOR loop
                // with no iterations.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Manifests lies inside WinSxS, so the earlier folder pass removed files here only
                // if a matching folder contained them. This pass deletes matching files directly
                // by name.
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                // This waits for the Manifests shell. The Inf and DriverStore shells started
                // just before were each waited on, so none is still running when the registry
                // step begins.
                Remove_Process.WaitForExit();

                // Unlike the other targets, this is a registry key path and is used as is, without
                // WR8_MountFolder. If no key by this name is present, REG QUERY writes its error
                // to the error stream, which FOR /F does not read, so nothing is deleted.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S searches every subkey, /K matches key names only, and /F
                // "*fragment*" supplies the wildcard pattern. Each result line is a full key path
                // below Winners. SetACL uses -ot reg for these lines, taking ownership and
                // granting full control across subkeys before REG DELETE /F removes the key and
                // its subkeys without asking.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot reg -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot reg -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @"""" + @" /F";
                Remove_Process.Start();
                // The next component starts only after this component's key deletions finish,
                // and after all of its earlier shells have finished.
                Remove_Process.WaitForExit();

                // Each component block is a full copy of the six passes. Only component_Removed
                // differs, and folder_Removed is reset before each pass. A new component needs all
                // six passes, each followed by its WaitForExit, so that no two passes
                // overlap.
                component_Removed = "netwne";
                // This is the second fragment. The six passes below match the first block in
                // targets, order and command text.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // FOR /F collects the whole DIR output before its first DO, so the list is fixed
                // when deleting starts. DIR /S prints a folder before the folders inside it. So if
                // a matching folder D and its subfolder D\sub are both listed, D is deleted first,
                // and the later commands for D\sub find nothing and fail without stopping the
                // loop.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" ^| findstr /C:" + @"""" + component_Removed + @"""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + @" & RD /S /Q " + @"""" + @"%X" + @"""";
                // Start returns a bool that is ignored here. A process that cannot be started
                // throws instead, which ends all remaining passes through the catch.
                Remove_Process.Start();
                // Start reads StartInfo only at the moment it is called, so changing Arguments
                // afterwards has no effect on a shell that is already running.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS";
                // DIR /S walks every folder under WinSxS before findstr filters the output, and
                // the FOR loop begins only once that listing is complete.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" ^| findstr /C:" + @"""" + component_Removed + @"""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + @" & RD /S /Q " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The file passes run after both folder passes of the same fragment, so files
                // inside folders already removed are no longer found. Only the remaining matches
                // are deleted.
                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The key path is the same for every fragment; only the /F pattern changes from
                // block to block.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot reg -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot reg -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @"""" + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Matching is by substring, so each fragment also matches any longer name that
                // contains it, both in paths and in key names.
                component_Removed = "netwen";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // findstr /C: treats the fragment as one literal string. Without /C:, text
                // containing spaces would be split into separate search words.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" ^| findstr /C:" + @"""" + component_Removed + @"""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + @" & RD /S /Q " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" ^| findstr /C:" + @"""" + component_Removed + @"""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + @" & RD /S /Q " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS\Manifests";
                // For this fragment the pattern given to WHERE is "*netwen*". WHERE compares it
                // with each file name under Manifests, not with the folder path.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot reg -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot reg -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @"""" + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Six Start calls per fragment give 42 shells for the seven fragments. Each shell
                // may in turn launch SetACL twice, plus the delete commands, for every match it
                // lists.
                component_Removed = "netwns";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" ^| findstr /C:" + @"""" + component_Removed + @"""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + @" & RD /S /Q " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" ^| findstr /C:" + @"""" + component_Removed + @"""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + @" & RD /S /Q " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                folder_Removed = @"Windows\Inf";
                // The fragment is wrapped in quotes and asterisks, so for netwns WHERE receives
                // "*netwns*" and matches that text anywhere in a file name, extension included.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                            
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot reg -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot reg -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @"""" + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // Nothing in this method checks whether an earlier fragment's passes removed
                // anything. Every pass runs regardless of earlier results.
                component_Removed = "netwsn";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" ^| findstr /C:" + @"""" + component_Removed + @"""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + @" & RD /S /Q " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" ^| findstr /C:" + @"""" + component_Removed + @"""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + @" & RD /S /Q " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                // WHERE and DIR /S /B both print absolute paths that already begin with
                // WR8_MountFolder, so the commands on %X do not depend on the shell's working
                // directory.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // In every block the registry pass comes last, after the file-system deletions for
                // the same fragment.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot reg -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot reg -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @"""" + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // This is the sixth fragment. Each pass overwrites Arguments completely; nothing
                // carries over from the prior pass except the two fields it reads.
                component_Removed = "netwsw";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" ^| findstr /C:" + @"""" + component_Removed + @"""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + @" & RD /S /Q " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" ^| findstr /C:" + @"""" + component_Removed + @"""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + @" & RD /S /Q " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // REG DELETE /F removes a key with all its values and subkeys. A listed key that
                // sat under an already deleted key then fails quietly, as subfolders do in the
                // folder passes.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot reg -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot reg -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @"""" + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is the seventh and last fragment. After its sixth pass the process object
                // is closed.
                component_Removed = "netwew";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" ^| findstr /C:" + @"""" + component_Removed + @"""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + @" & RD /S /Q " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" ^| findstr /C:" + @"""" + component_Removed + @"""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & RD /S /Q " + @"""" + @"%X" + @"""" + @" & RD /S /Q " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + @"""" + @"%X" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= "" %X" + @" IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot reg -actn setowner -ownr " + @"""n:S-1-5-32-544""" + @" -rec cont_obj -silent & """ +
                                        Folder_Apps + @"\SetACL.exe"" -on " + @"""" + @"%X" + @"""" + @" -ot reg -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" + @" -rec cont_obj -silent & REG DELETE " + @"""" + @"%X" + @"""" + @" /F";
                Remove_Process.Start();
                // This wait ends the last of the 42 passes, so no shell started by this method is
                // still running when Close is called.
                Remove_Process.WaitForExit();

                // Close frees the resources tied to the last started process. It is reached only
                // when every pass started without an exception.
                Remove_Process.Close();
            }
            catch (Exception ex) { rEx = ex; xError = xError + @"" + rEx.Message + @""; RemoverApply_Error(); }            
            
            // This runs after both the try and the catch, so progress is reported even when a pass
            // threw. It passes totalCompo as it stands, since this method never changes it.
            // Because the call sits outside the try, an exception from ReportProgress itself is
            // not caught here.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
