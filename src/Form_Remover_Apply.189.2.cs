/*
 * Removes Serbian language resources, tagged sr-Latn-CS, sr-Latn-RS and related spellings, from
 * the image under WR8_MountFolder and, when ActivateBootMount is checked, from the one under
 * WR8_MountBootFolder. Each step puts a search text or name in the field component_Removed and a
 * folder or key in folder_Removed, writes a cmd command line into
 * Remove_Process.StartInfo.Arguments, then starts it and waits, so steps never overlap. The
 * command finds matching directories, files or registry keys, gives S-1-5-32-544 ownership and
 * full control through SetACL.exe in Folder_Apps, then deletes them. An exception skips all later
 * steps and goes to RemoverApply_Error; progress is reported either way.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        // Remove Optional Components.

        private void RemoveLanguages_srLatnCS()
        {

            // rightArch is only read in the if below and never changes, so the boot-image steps
            // run exactly when ActivateBootMount.Checked is true.
            bool rightArch = true;

            // A single try wraps every step. If Process.Start or WaitForExit throws, all remaining
            // steps are skipped, including the whole boot-image block, while deletions already
            // done stay done. The exit codes of the commands are never read. A SetACL, RD, DEL or
            // REG failure inside cmd therefore raises nothing here, and the next step still runs
            // as if the previous one had succeeded.
            try
            {

                // Removing the Language Component.
                // ***************************************************************************************************
                component_Removed = "sr-Latn-CS";

                // ***********************************
                // Removing 'sr-Latn-CS' Folders related to 'INK' Folder.
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink";

                // Builds the directory-removal command used throughout. DIR /A:D /B /S prints
                // every directory under the folder as a full path, findstr /C: keeps the lines
                // that contain component_Removed, and FOR /F runs the DO part once per kept line
                // with that line in %X. The caret keeps the pipe inside the quoted IN command
                // instead of applying it to the FOR. tokens=* with an empty delims puts the whole
                // line in %X. With WR8_MountFolder set to C:\Mount, a path such as
                // C:\Mount\Program Files\Common Files\microsoft shared\ink\sr-Latn-CS is therefore
                // not cut at the space after Program.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " +
                    "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| " + "findstr" + " /C:" + "\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                // Start returns as soon as the command is launched, so a wait follows each pass.
                // Each Start attaches Remove_Process to its newest process.
                Remove_Process.Start();
                // WaitForExit has no timeout, so this thread blocks until cmd has finished the
                // whole FOR loop, and a command that never ends would hold up every later step.
                Remove_Process.WaitForExit();


                // Removing 'sr-Latn-CS' Folders related to 'Windows\Boot' Folder.
                folder_Removed = @"Windows\Boot";

                // The DO part runs once per directory. A single SetACL call on %X with -ot file
                // first sets the owner to S-1-5-32-544 and then adds a full-control entry for the
                // same SID, recursing into subfolders and files through -rec cont_obj, with its
                // output suppressed by -silent. The owner change comes first so that the new entry
                // can be written. RD /S /Q then deletes the tree without prompting, and the second
                // RD is another attempt on the same path that only reports it missing if the first
                // succeeded.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" +
                    folder_Removed + "\"" + " ^| " + "findstr" + " /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\" + @"SetACL.exe" +
                    " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " + "ace " +
                    "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                // Only Arguments changed since the previous Start, and every other StartInfo
                // setting is reused as it was, so each step runs with the same program and window
                // options.
                Remove_Process.Start();
                // From here on each step has the same shape: set folder_Removed, and
                // component_Removed when the tag changes, assign Arguments, then Start and
                // WaitForExit. The fields are read when the Arguments string is built, so moving
                // an assignment below that line would build the command from the previous step's
                // values.
                Remove_Process.WaitForExit();


                // Removing 'sr-Latn-CS' Folders related to 'Windows\System32' Folder.
                folder_Removed = @"Windows\System32";

                // findstr tests the full path that DIR prints, not just the last name, so
                // subfolders of a matched folder are listed too. For example, both
                // ...\System32\sr-Latn-CS and ...\System32\sr-Latn-CS\sub would be listed. FOR /F
                // collects the whole listing before the first DO runs, and DIR prints a folder
                // before its contents. The parent's RD therefore removes the child, and the
                // child's later turn finds nothing.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" +
                    folder_Removed + "\"" + " ^| " + "findstr" + " /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\" + @"SetACL.exe" +
                    " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " +
                    "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                // Because of /A:D only directories are listed. A file that carries the tag in its
                // own name but sits in an unmatched folder is not touched by these folder passes.
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-Latn-CS' Folders related to 'Windows\SysWOW64' Folder.
                folder_Removed = @"Windows\SysWOW64";

                // If the image has no Windows\SysWOW64, DIR writes its error to stderr, which FOR
                // /F does not read. The loop then runs zero times and this step changes nothing.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" +
                    folder_Removed + "\"" + " ^| " + "findstr" + " /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\" + @"SetACL.exe" +
                    " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " +
                    "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                // SysWOW64 is searched as a separate step after System32. Each DIR starts at its
                // own root, so a folder under one of them is never listed by the other's search.
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // *************************************
                // Removing 'MUI' Component, 'sr-Latn-RS'.

                // Start Removing.

                // Removing the Language Component.
                component_Removed = "sr-Latn-RS";

                // ***********************************
                // Removing 'sr-Latn-RS' Folders related to 'INK' Folder.
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink";

                // The second tag is run over the same four folders. findstr gets no /I here, so
                // matching is case-sensitive: a path containing sr-Latn-RS is picked, while one
                // spelled sr-latn-rs is not. A single % before X is enough because the text is run
                // by cmd /C and not from a batch file, which would need %%X.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " +
                    "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| " + "findstr" + " /C:" + "\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-Latn-RS' Folders related to 'Windows\Boot' Folder.
                folder_Removed = @"Windows\Boot";

                // folder_Removed, set just above, is what goes into the DIR path, and
                // component_Removed still holds sr-Latn-RS from the assignment before the ink
                // step. Both assignments must therefore stay ahead of this line.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" +
                    folder_Removed + "\"" + " ^| " + "findstr" + " /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\" + @"SetACL.exe" +
                    " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " + "ace " +
                    "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-Latn-RS' Folders related to 'Windows\System32' Folder.
                folder_Removed = @"Windows\System32";

                // A trace of one match: DIR prints C:\Mount\Windows\System32\sr-Latn-RS and
                // findstr keeps it. cmd then runs SetACL.exe -on on that quoted path with the
                // owner and ace actions, followed by RD /S /Q on the same quoted path twice.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" +
                    folder_Removed + "\"" + " ^| " + "findstr" + " /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\" + @"SetACL.exe" +
                    " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " +
                    "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-Latn-RS' Folders related to 'Windows\SysWOW64' Folder.
                folder_Removed = @"Windows\SysWOW64";

                // The four-folder sequence of Program Files ink, Windows\Boot, System32 and
                // SysWOW64 is run only for the two upper-case tags. The later tags in the main
                // image target WinSxS, BitLockerDiscoveryVolumeContents and registry keys instead.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" +
                    folder_Removed + "\"" + " ^| " + "findstr" + " /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\" + @"SetACL.exe" +
                    " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " +
                    "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                // This is the last process started before the wait below. WaitForExit blocks on
                // this process, the one Remove_Process is attached to now; each earlier pass of
                // the group was waited for after its own Start.
                Remove_Process.Start();

                // End of Removing.

                // Wait for exit after this process.
                Remove_Process.WaitForExit();


                // *************************************
                // Removing 'MUI' Component, 'sr-latn-cs'.

                // Start Removing.

                component_Removed = "sr-latn-cs";

                // ***********************************
                // Removing 'sr-latn-cs' Folders related to 'Windows\WinSxS' Folder.
                folder_Removed = @"Windows\winsxs";

                // This is the same directory template, now run over Windows\winsxs with the
                // all-lower-case tag sr-latn-cs. It again has no /I, so only that exact case is
                // matched, and DIR /S walks every directory under winsxs before the loop starts.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| " + "findstr" + " /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-latn-cs' files in the 'BitLockerDiscoveryVolumeContents' Folder.
                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";

                // This is the file-removal template. WHERE /r searches the folder and its
                // subfolders for file names matching *sr-latn-cs* and prints their full paths, so
                // the test is on the file name alone, unlike findstr above. For each file, SetACL
                // runs twice: first to set the owner, then to add the full-control entry. DEL /F
                // /Q then deletes the file without prompting, forcing read-only files as well.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                // The owner and the access entry are set in two separate SetACL calls joined by &,
                // so on every file the owner is changed before the full-control entry is added.
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-latn-cs' files related to 'Windows\WinSxS\Backup' Folder.
                folder_Removed = @"Windows\WinSxS\Backup";

                // DEL /A:A selects only files that have the archive attribute set. A matched file
                // without that attribute keeps its new owner and permissions but is not deleted.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-latn-cs' files related to 'Windows\WinSxS\FileMaps' Folder.
                folder_Removed = @"Windows\winsxs\FileMaps";

                // When no file matches, WHERE prints a message to stderr and FOR /F gets no lines,
                // so nothing in FileMaps is touched.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-latn-cs' files related to 'Windows\WinSxS\Manifests' Folder.
                folder_Removed = @"Windows\winsxs\Manifests";

                // Example: a file named abc_sr-latn-cs_1.manifest matches *sr-latn-cs*, because
                // each * stands for any run of characters, including none.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // *************************
                // HKLM Software Hive

                // Removing 'sr-latn-cs' Registry Keys related to 'PackageDetect' Software Registry Key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";

                // This is the registry template. REG QUERY with /S searches all subkeys of
                // PackageDetect, /K compares key names only, and /F gives the pattern
                // *sr-latn-cs*. Each printed key path reaches the DO part as %X. SetACL with -ot
                // reg takes ownership of that key and its subkeys, a second call grants full
                // control, and REG DELETE /F removes the key with everything under it without
                // asking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-latn-cs' Registry Keys related to 'Winners' Software Registry Key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // The path names HKEY_LOCAL_MACHINE\WR8_Software, so that hive must be present
                // there under this name when the method runs. If the key is absent, REG QUERY
                // reports an error on stderr and the loop does nothing.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                // Each earlier pass of the group has its own wait, so the whole group is finished
                // when this wait returns.
                Remove_Process.WaitForExit();


                // *************************************
                // Removing 'MUI' Component, 'sr-Latn-rs'.

                // Start Removing.

                // ***********************************
                // Removing 'sr-Latn-rs' Folders related to 'Windows\WinSxS' Folder.
                component_Removed = "sr-Latn-rs";

                // "sr-Latn-rs" has mixed case. The directory pass uses findstr /I, and the WHERE
                // and REG QUERY passes below also match it in any case.
                folder_Removed = @"Windows\winsxs";

                // With /I, directory paths such as ...\winsxs\x_sr-latn-rs_y and
                // ...\winsxs\x_SR-LATN-RS_y would both be selected, along with anything below
                // them.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| " + "findstr" + " /I" + " /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-Latn-rs' files in the 'BitLockerDiscoveryVolumeContents' Folder.
                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";

                // This is the same BitLockerDiscoveryVolumeContents file pass as for sr-latn-cs,
                // with only the tag changed; a file whose name holds neither tag is not selected
                // by either pass.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-Latn-rs' files related to 'Windows\WinSxS\Backup' Folder.
                folder_Removed = @"Windows\WinSxS\Backup";

                // The string spells WinSxS with capitals while other steps use winsxs. Windows
                // path lookup ignores case, so both spellings reach the same folder.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-Latn-rs' files related to 'Windows\WinSxS\FileMaps' Folder.
                folder_Removed = @"Windows\winsxs\FileMaps";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-Latn-rs' files related to 'Windows\WinSxS\Manifests' Folder.
                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // *************************
                // HKLM Software Hive

                // Removing 'sr-Latn-rs' Registry Keys related to 'PackageDetect' Software Registry Key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";

                // Because of /S, keys whose names contain the tag are found at any depth below
                // PackageDetect, not only directly under it.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-Latn-rs' Registry Keys related to 'Winners' Software Registry Key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // In every tag group, in both images, Winners is searched after PackageDetect, and
                // each search has its own wait.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();


                // *************************************
                // Removing 'MUI' Component, 'sr-..-cs'.

                // Start Removing.

                // ***********************************
                // Removing 'sr-..-cs' Folders related to 'Windows\WinSxS' Folder.
                component_Removed = "sr-..-cs";

                // folder_Removed still holds a registry path from the step before, so it has to be
                // reset here; the DIR below builds its path from this value.
                folder_Removed = @"Windows\winsxs";

                // component_Removed is sr-..-cs here, and it reaches findstr through /C: exactly
                // as written.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| " + "findstr" + " /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-..-cs' files in the 'BitLockerDiscoveryVolumeContents' Folder.
                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";

                // In WHERE patterns only * and ? act as wildcards, so the two dots in *sr-..-cs*
                // must appear as dots in the file name. A name containing sr-..-cs matches, while
                // one containing sr-Latn-cs does not.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-..-cs' files related to 'Windows\WinSxS\Backup' Folder.
                folder_Removed = @"Windows\WinSxS\Backup";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-..-cs' files related to 'Windows\WinSxS\FileMaps' Folder.
                folder_Removed = @"Windows\winsxs\FileMaps";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-..-cs' files related to 'Windows\WinSxS\Manifests' Folder.
                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // *************************
                // HKLM Software Hive

                // Removing 'sr-..-cs' Registry Keys related to 'PackageDetect' Software Registry Key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";

                // The REG QUERY /F pattern puts * on both sides of sr-..-cs, so any text may come
                // before or after it in a key name.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-..-cs' Registry Keys related to 'Winners' Software Registry Key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                // Wait for exit after this process.
                Remove_Process.WaitForExit();


                // *************************************
                // Removing 'MUI' Component, 'sr-..-rs'.

                // Start Removing.

                // ***********************************
                // Removing 'sr-..-rs' Folders related to 'Windows\WinSxS' Folder.
                component_Removed = "sr-..-rs";

                folder_Removed = @"Windows\winsxs";

                // The last tag family, sr-..-rs, gets the same steps as sr-..-cs, in the same
                // order: WinSxS folders, then BitLockerDiscoveryVolumeContents, Backup, FileMaps
                // and Manifests files, then the two registry keys.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| " + "findstr" + " /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-..-rs' files in the 'BitLockerDiscoveryVolumeContents' Folder.
                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";

                // In the main image, BitLockerDiscoveryVolumeContents is searched for sr-latn-cs,
                // sr-Latn-rs, sr-..-cs and sr-..-rs, but never for sr-Latn-CS or sr-Latn-RS.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-..-rs' files related to 'Windows\WinSxS\Backup' Folder.
                folder_Removed = @"Windows\WinSxS\Backup";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-..-rs' files related to 'Windows\WinSxS\FileMaps' Folder.
                folder_Removed = @"Windows\winsxs\FileMaps";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-..-rs' files related to 'Windows\WinSxS\Manifests' Folder.
                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // *************************
                // HKLM Software Hive

                // Removing 'sr-..-rs' Registry Keys related to 'PackageDetect' Software Registry Key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Removing 'sr-..-rs' Registry Keys related to 'Winners' Software Registry Key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                // Wait for exit after this process.
                Remove_Process.WaitForExit();


                // *****************************************************************************
                // Remove Registry entries.

                // Removing '081A' value of 'MIME\Database\Rfc1766' Sub-Key of 'HKEY_LOCAL_MACHINE\WR8_Software\Classes' Registry Key.
                component_Removed = "081A";

                // folder_Removed now holds a registry key, since the field is reused for folders
                // and keys alike. component_Removed holds a value name rather than a search
                // pattern.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";

                // There is no FOR loop here because the key path is fixed. SetACL makes
                // S-1-5-32-544 the owner of Rfc1766 and its subkeys and grants full control. REG
                // DELETE with /V then removes only the value named by component_Removed, leaving
                // the key and its other values in place.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + folder_Removed + "\""+ " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + folder_Removed + "\"" + " /F" + " /V " + "\"" + component_Removed + "\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();


                // Delete 'Serbian_Cyrillic*' and 'Serbian_Latin*' Sub-Keys of 'WR8_System\ControlSet001\Control\ContentIndex\Language' Registry Key.


                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Serbian_Cyrillic";

                // Removing section of 'ContentIndex\Language' Registry Key.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + folder_Removed + "\"" + " /F";

                // REG DELETE without /V removes the Serbian_Cyrillic key and all its subkeys. If
                // the key does not exist, SetACL and REG DELETE report errors inside cmd and the
                // method goes on to the next step.
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // component_Removed now holds a GUID string, which the search below uses as a
                // plain substring of key names.
                component_Removed = "49C69FAB-ED5E-4D48-9A65-E4816E5FE642";

                // The search root is all of WR8_Software\Classes, so REG QUERY /S walks that
                // entire subtree on each GUID search.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                // /K matches a key's own name, so a subkey under a matching key is not listed
                // separately; deleting the parent removes it. A key is listed if the GUID text
                // appears anywhere in its name, with or without braces around it.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // The same search and delete runs with the second GUID. Each GUID gets its own
                // full pass over Classes and its own wait.
                component_Removed = "C28DA8E5-39C2-4F62-82FA-C61D39A196DF";

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                // This wait covers the last GUID search started above. The ContentIndex delete
                // and the first GUID search each had a wait of their own.
                Remove_Process.WaitForExit();


                // This is a fixed-path delete like the one for Serbian_Cyrillic, here for
                // Serbian_Latin under WR8_System\ControlSet001, a different hive path from the
                // Classes searches.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Serbian_Latin";

                // Removing 'ContentIndex\Language' Registry Key's Sub-Key.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + folder_Removed + "\"" + " /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // The third and fourth GUIDs follow the Serbian_Latin delete, just as the first
                // two followed Serbian_Cyrillic.
                component_Removed = "212ADF89-1F86-49D0-914A-DF6C5613C81E";

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                component_Removed = "EE38A9FC-437F-4D03-A593-BB92AF0D153C";

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();


                // Serbian_Cyrillic_Serbia is a sibling of Serbian_Cyrillic with a longer name, not
                // a subkey of it, so the earlier delete did not include it and it is removed here
                // by its exact path.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Serbian_Cyrillic_Serbia";

                // Removing 'ContentIndex\Language' Registry Key's Sub-Key.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + folder_Removed + "\"" + " /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // The first GUID is searched again. Keys removed by the earlier search are no
                // longer returned, so this pass only acts on matching keys that still exist, and
                // does nothing if none do.
                component_Removed = "49C69FAB-ED5E-4D48-9A65-E4816E5FE642";

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // The second GUID is searched again, under the same rule as the repeat just above.
                component_Removed = "C28DA8E5-39C2-4F62-82FA-C61D39A196DF";

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();


                // The last ContentIndex sibling, Serbian_Latin_Serbia, is deleted by exact path in
                // the same way.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Serbian_Latin_Serbia";

                // Removing 'ContentIndex\Language' Registry Key's Sub-Key.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + folder_Removed + "\"" + " /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // The third and fourth GUIDs are searched again after Serbian_Latin_Serbia,
                // mirroring their order after Serbian_Latin.
                component_Removed = "212ADF89-1F86-49D0-914A-DF6C5613C81E";

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();


                component_Removed = "EE38A9FC-437F-4D03-A593-BB92AF0D153C";

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();


                // Close releases the resources of the last process, which has already exited after
                // the wait above. The boot block below calls Start on the same Remove_Process
                // again with new Arguments. When the box is unchecked, this is the method's last
                // use of it.
                Remove_Process.Close();


                // ************************************************
                // Remove Optional Components From Boot.wim.

                if (ActivateBootMount.Checked == rightArch)
                {

                    // *****************************************************************************************
                    // Removing 'MUI' Component, 'sr-Latn-CS' From Boot.wim.

                    // ***********************************
                    // Removing 'sr-Latn-CS' Folders related to 'Windows\Boot' Folder.
                    component_Removed = "sr-Latn-CS";

                    // In the boot image, paths are built from WR8_MountBootFolder instead of
                    // WR8_MountFolder, and the tag is reset to sr-Latn-CS. Unlike the main image
                    // there is no Program Files ink pass; the folders are Windows\Boot, System32
                    // and SysWOW64.
                    folder_Removed = @"Windows\Boot";

                    // RD /S /Q is chained four times here rather than twice. Each extra RD is
                    // another attempt on the same path, and once the folder is gone the rest only
                    // report it missing.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " +
                        "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " ^| " + "findstr" + " /C:" + "\"" + component_Removed + "\"') DO " +
                        Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                    Remove_Process.Start();
                    // As in the main image, a wait follows this Windows\Boot pass, so it finishes
                    // before the System32 pass starts.
                    Remove_Process.WaitForExit();


                    // Removing 'sr-Latn-CS' Folders related to 'Windows\System32' Folder.
                    folder_Removed = @"Windows\System32";

                    // The System32 and SysWOW64 passes each have their own wait, so they run one
                    // after the other.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " +
                        "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " ^| " + "findstr" + " /C:" + "\"" + component_Removed + "\"') DO " +
                        Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Removing 'sr-Latn-CS' Folders related to 'Windows\SysWOW64' Folder.
                    folder_Removed = @"Windows\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " +
                        "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " ^| " + "findstr" + " /C:" + "\"" + component_Removed + "\"') DO "
                        + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();


                    // Removing 'sr-Latn-RS' Folders related to 'Windows\Boot' Folder.
                    component_Removed = "sr-Latn-RS";

                    // The tag switches to sr-Latn-RS for the same three boot folders. findstr
                    // again has no /I, so the case must match exactly.
                    folder_Removed = @"Windows\Boot";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " +
                        "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " ^| " + "findstr" + " /C:" + "\"" + component_Removed + "\"') DO " +
                        Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Removing 'sr-Latn-RS' Folders related to 'Windows\System32' Folder.
                    folder_Removed = @"Windows\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " +
                        "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " ^| " + "findstr" + " /C:" + "\"" + component_Removed + "\"') DO " +
                        Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Removing 'sr-Latn-RS' Folders related to 'Windows\SysWOW64' Folder.
                    folder_Removed = @"Windows\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " +
                        "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " ^| " + "findstr" + " /C:" + "\"" + component_Removed + "\"') DO "
                        + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // *********************************************************
                    // Removing 'MUI' Component, 'sr-Latn-cs' From Boot.wim.

                    component_Removed = "sr-Latn-cs";

                    // ***********************************
                    // Removing 'sr-Latn-cs' Folders related to 'WinSxS' Folder.
                    folder_Removed = @"Windows\winsxs";

                    // findstr /I compares "sr-Latn-cs" without regard to case, so WinSxS directory
                    // paths with any spelling of it are selected in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " ^| " + "findstr" + " /I" + " /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Removing 'sr-Latn-cs' files related to 'Windows\WinSxS\Backup' Folder.
                    folder_Removed = @"Windows\WinSxS\Backup";

                    // No BitLockerDiscoveryVolumeContents pass is made for the boot image; its
                    // file passes cover WinSxS\Backup, FileMaps and Manifests only.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                    Remove_Process.Start();

                    // In the boot block every file pass is followed by a wait, so each one
                    // finishes before the next folder is searched.
                    Remove_Process.WaitForExit();


                    // Removing 'sr-Latn-cs' files related to 'Windows\WinSxS\FileMaps' Folder.
                    folder_Removed = @"Windows\winsxs\FileMaps";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Removing 'sr-Latn-cs' files related to 'Windows\WinSxS\Manifests' Folder.
                    folder_Removed = @"Windows\winsxs\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // *************************
                    // HKLM Software Hive 'sr-Latn-cs'.

                    // Removing 'sr-Latn-cs' Registry Keys related to 'PackageDetect' Registry Key.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";

                    // The boot registry steps use WR8_Boot_Software in the key path, so they work
                    // only in that hive, which must be present under HKEY_LOCAL_MACHINE with this
                    // name, separate from WR8_Software.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Removing 'sr-Latn-cs' Registry Keys related to 'Winners' Registry Key.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();


                    // *********************************************************
                    // Removing 'MUI' Component, 'sr-Latn-rs' From Boot.wim.

                    component_Removed = "sr-Latn-rs";

                    // ***********************************
                    // Removing 'sr-Latn-rs' Folders related to 'winsxs' Folder.
                    folder_Removed = @"Windows\winsxs";

                    // The "sr-Latn-rs" directory pass over boot WinSxS also uses findstr /I, as
                    // above.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " ^| " + "findstr" + " /I" + " /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Removing 'sr-Latn-rs' files related to 'Windows\WinSxS\Backup' Folder.
                    folder_Removed = @"Windows\WinSxS\Backup";

                    // The boot sr-Latn-rs file passes use the same WHERE pattern and DEL switches
                    // as in the main image; only the mount root differs.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Removing 'sr-Latn-rs' files related to 'Windows\WinSxS\FileMaps' Folder.
                    folder_Removed = @"Windows\winsxs\FileMaps";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Removing 'sr-Latn-rs' files related to 'Windows\WinSxS\Manifests' Folder.
                    folder_Removed = @"Windows\winsxs\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // *************************
                    // HKLM Software Hive 'sr-Latn-rs'.

                    // Removing 'sr-Latn-rs' Registry Keys related to 'PackageDetect' Registry Key.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Removing 'sr-Latn-rs' Registry Keys related to 'Winners' Registry Key.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();


                    // *********************************************************
                    // Removing 'MUI' Component, 'sr-..-cs' From Boot.wim.

                    component_Removed = "sr-..-cs";

                    // ***********************************
                    // Removing 'sr-..-cs' Folders related to 'winsxs' Folder.
                    folder_Removed = @"Windows\winsxs";

                    // sr-..-cs is searched in the boot WinSxS tree with the four-RD template and
                    // without /I.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " ^| " + "findstr" + " /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Removing 'sr-..-cs' files related to 'Windows\WinSxS\Backup' Folder.
                    folder_Removed = @"Windows\WinSxS\Backup";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Removing 'sr-..-cs' files related to 'Windows\WinSxS\FileMaps' Folder.
                    folder_Removed = @"Windows\winsxs\FileMaps";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Removing 'sr-..-cs' files related to 'Windows\WinSxS\Manifests' Folder.
                    folder_Removed = @"Windows\winsxs\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // *************************
                    // HKLM Software Hive 'sr-..-cs'.

                    // Removing 'sr-..-cs' Registry Keys related to 'PackageDetect' Registry Key.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Removing 'sr-..-cs' Registry Keys related to 'Winners' Registry Key.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();


                    // *********************************************************
                    // Removing 'MUI' Component, 'sr-..-rs' From Boot.wim.

                    component_Removed = "sr-..-rs";

                    // ***********************************
                    // Removing 'sr-..-rs' Folders related to 'winsxs' Folder.
                    folder_Removed = @"Windows\winsxs";

                    // sr-..-rs is the last tag for the boot image, and its steps use the same
                    // folders and order as the sr-..-cs ones above.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " ^| " + "findstr" + " /C:" + "\"" + component_Removed + "\"') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Removing 'sr-..-rs' files related to 'Windows\WinSxS\Backup' Folder.
                    folder_Removed = @"Windows\WinSxS\Backup";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Removing 'sr-..-rs' files related to 'Windows\WinSxS\FileMaps' Folder.
                    folder_Removed = @"Windows\winsxs\FileMaps";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Removing 'sr-..-rs' files related to 'Windows\WinSxS\Manifests' Folder.
                    folder_Removed = @"Windows\winsxs\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "file " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // *************************
                    // HKLM Software Hive 'sr-..-rs'.

                    // Removing 'sr-..-rs' Registry Keys related to 'PackageDetect' Registry Key.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Removing 'sr-..-rs' Registry Keys related to 'Winners' Registry Key.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + "%X" + "\"" + " /F";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();


                    // *********************************************************
                    // Removing '081A' value of 'Rfc1766' Registry Key From Boot.wim.

                    component_Removed = "081A";

                    // The boot block ends with the 081A value in the boot hive's Rfc1766 key; it
                    // has no ContentIndex or GUID steps.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";

                    // This is the same fixed-key value delete as in the main image, with only the
                    // hive path changed, so Rfc1766 and its other values stay in place.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot " + "reg " + "-actn " + "setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\" + @"SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot " + "reg " + "-actn " + "ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + folder_Removed + "\"" + " /F" + " /V " + "\"" + component_Removed + "\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Close The Proces Window.
                    Remove_Process.Close();

                }
            }
            catch (Exception e)
            {

                string ErrorHappened = "" + e.Message + "";

                // RemoverApply_Error is called without the exception, so it gets no detail of
                // which step failed. Control then leaves the catch, and the progress report below
                // still runs.
                RemoverApply_Error();

            }

            // Report Progress to the progress Bar.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }


    }
}
