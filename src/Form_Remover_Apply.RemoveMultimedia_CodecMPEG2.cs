/*
 * Removes MPEG-2 and AC-3 codec components from a Windows image mounted under WR8_MountFolder by
 * running a series of cmd command lines through the shared Remove_Process object. Every command
 * line has the same shape: a query lists matching directories, files or registry keys, and for
 * each result SetACL first makes the Administrators group (S-1-5-32-544) the owner, then grants it
 * full control, and then the item is deleted. The method runs in three stages in a fixed order:
 * component-store packages, executable files, and COM registry keys. The fields component_Removed
 * and folder_Removed hold the search text and search root for each step, and they are overwritten
 * before every command is built. Each Start is followed by WaitForExit, so the commands run
 * strictly one after another.
 */
using Microsoft.Win32;
using System;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs 38 commands in order: four package names, each searched in three places (12 runs);
        /// three executable name fragments, each searched in two folders (6 runs); and twenty
        /// registry key patterns (20 runs). Only an exception thrown by the Process calls stops the
        /// sequence early. A command that fails inside cmd does not throw, because no exit code is
        /// read. Progress is reported once at the end, whether or not an exception occurred.
        /// </summary>
        private void RemoveMultimedia_CodecMPEG2()
        {
            // Set only in the catch block; on a normal run it stays null.
            string MsgText = null;
            // Receives the caught exception in the catch block; otherwise it stays null.
            Exception EX = null;

            // Every Start/WaitForExit pair is inside this try block, so an exception at any step
            // skips all later steps and the final Close.
            try
            {
                // GET PACKAGE KEYS / FILES
                component_Removed = "windows-msmpeg2";
                // This path is relative. It is joined to WR8_MountFolder with a backslash, so the
                // search runs inside the mounted image and not on the running system's Windows
                // folder.
                folder_Removed = @"Windows\WinSxS";
                // Builds a cmd /C line. DIR /A:D /B /S prints the full path of every directory
                // under the root, and findstr /C: keeps only lines that contain component_Removed.
                // The pipe is written as ^| so that cmd passes it into the FOR's inner command
                // instead of splitting the outer line at it. "tokens=* delims= " turns each whole
                // output line, spaces included, into %X. %X has a single percent sign because this
                // is a command line, not a batch file. Example: a directory whose full path
                // contains windows-msmpeg2 gets its owner set, gets an Administrators full-control
                // ACE, and is then removed with RD /S /Q.
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                WR8_MountFolder +
                @"\" +
                folder_Removed +
                "\" ^| findstr /C:\"" +
                component_Removed +
                "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + "%X" + "\" & RD /S /Q \"" + "%X" + "\"";
                // Start returns without waiting. The WaitForExit after each Start lets every
                // command finish before the next one is launched.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The second pass for the same package searches for files rather than directories,
                // so it uses WHERE and DEL instead of DIR and RD.
                folder_Removed = @"Windows\WinSxS\Manifests";
                // WHERE /r searches the root and all of its subfolders for file names that match
                // the pattern "*name*" and prints full paths. Those paths drive the same
                // owner-then-ACE sequence. The owner is set before the ACE because an owner can
                // always rewrite the access list. The '&' separators run each command even if the
                // one before it failed. DEL /A:A selects only files that have the archive
                // attribute. /F also removes read-only files, and /Q suppresses prompts.
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                WR8_MountFolder +
                @"\" +
                folder_Removed +
                "\" \"*" +
                component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This key path has no mount-folder prefix, so it is resolved in the live
                // registry. It finds something only if a key named WR8_Software exists under
                // HKEY_LOCAL_MACHINE when this runs. Otherwise the query returns no key paths and
                // nothing is deleted.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S /K /F searches key names only, recursively below the given key, and
                // matches without regard to case unless /C is added. Each key path it prints
                // becomes %X. SetACL uses -ot reg here, and -rec cont_obj applies the owner and
                // the ACE to subkeys as well. That matters because REG DELETE /F removes the key
                // together with all of its subkeys, without prompting.
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                folder_Removed +
                "\" /S /K /F \"*" +
                component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The second package name repeats the same three passes in the same order:
                // component-store directories, then manifest files, then registry keys.
                component_Removed = "windows-msac3";
                folder_Removed = @"Windows\WinSxS";
                // findstr /C: matches the text against the whole printed path. So the
                // subdirectories of a matching directory match too, because their paths contain
                // the same text.
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                WR8_MountFolder +
                @"\" +
                folder_Removed +
                "\" ^| findstr /C:\"" +
                component_Removed +
                "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + "%X" + "\" & RD /S /Q \"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The manifest search root is a subfolder of the directory tree searched just
                // before. Any manifest whose path already matched in the directory pass may
                // already be gone by now.
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                WR8_MountFolder +
                @"\" +
                folder_Removed +
                "\" \"*" +
                component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The registry pass for this package uses the same root key as every other
                // package. Only component_Removed changes the result.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                folder_Removed +
                "\" /S /K /F \"*" +
                component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // This name is matched as a substring of each path that DIR prints, including the
                // two dots exactly as written.
                component_Removed = "windows-d..how-mpeg2.resources";
                folder_Removed = @"Windows\WinSxS";
                // DIR /S prints a parent directory before its children. If the parent matches, it
                // is removed first, and the later lines for its children name paths that no longer
                // exist. RD /Q then reports an error for those lines without stopping the loop.
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                WR8_MountFolder +
                @"\" +
                folder_Removed +
                "\" ^| findstr /C:\"" +
                component_Removed +
                "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + "%X" + "\" & RD /S /Q \"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The wildcard pattern built below becomes "*windows-d..how-mpeg2.resources*", so
                // WHERE looks for manifest file names that contain that text anywhere.
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                WR8_MountFolder +
                @"\" +
                folder_Removed +
                "\" \"*" +
                component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The dotted name is passed to REG QUERY /F between asterisks in the same way, so
                // it must appear inside a key name under the Winners key to match.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                folder_Removed +
                "\" /S /K /F \"*" +
                component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The four package strings are searched independently. A path that contains more
                // than one of them is found by each pass in which it still exists.
                component_Removed = "windows-directshow-mpeg2";
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                WR8_MountFolder +
                @"\" +
                folder_Removed +
                "\" ^| findstr /C:\"" +
                component_Removed +
                "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + "%X" + "\" & RD /S /Q \"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Fourth and last package: manifest files whose names contain
                // windows-directshow-mpeg2 are deleted from the mounted image.
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                WR8_MountFolder +
                @"\" +
                folder_Removed +
                "\" \"*" +
                component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // After this registry pass, all four package names have had their directories,
                // manifests and registry keys processed.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                folder_Removed +
                "\" /S /K /F \"*" +
                component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // GET EXECUTABLE FILES
                component_Removed = "MSMPEG2";
                // WHERE /r also descends into the subfolders of System32 in the mounted image, so
                // a matching file in a nested folder is deleted as well.
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                WR8_MountFolder +
                @"\" +
                folder_Removed +
                "\" \"*" +
                component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The same name fragment is searched again under SysWOW64. component_Removed is
                // left unchanged between the two folder passes, and only folder_Removed is
                // reassigned.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                WR8_MountFolder +
                @"\" +
                folder_Removed +
                "\" \"*" +
                component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The pattern becomes "*MSAC3ENC*". Every file under either folder whose name
                // contains that fragment is deleted, not only a file with exactly that name.
                component_Removed = "MSAC3ENC";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                WR8_MountFolder +
                @"\" +
                folder_Removed +
                "\" \"*" +
                component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Second folder for the MSAC3ENC fragment; the command is identical to the
                // System32 pass apart from the search root.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                WR8_MountFolder +
                @"\" +
                folder_Removed +
                "\" \"*" +
                component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Third executable fragment; like the two before it, it is searched under System32
                // first and then under SysWOW64.
                component_Removed = "mpg2splt";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                WR8_MountFolder +
                @"\" +
                folder_Removed +
                "\" \"*" +
                component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Last file search. After it, the remaining steps touch only registry keys.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                WR8_MountFolder +
                @"\" +
                folder_Removed +
                "\" \"*" +
                component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + "%X" + "\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // GET COM KEYS
                component_Removed = "212690FB-83E5-4526-8FD7-74478B7939CD";
                // The search root is the Classes key under the same WR8_Software key. /S makes REG
                // QUERY scan every subkey below it. The value is wrapped in asterisks, so a key
                // named with braces around this identifier still matches. Each of these queries
                // walks the whole Classes tree once.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // REG QUERY /F ignores case by default, so the lowercase letters in this
                // identifier still match key names written in uppercase.
                component_Removed = "10FEF81C-0DAA-4af0-B714-1F1689C08C8C";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // folder_Removed is reassigned to the same value in every registry step. Only
                // component_Removed differs between these blocks.
                component_Removed = "62CE7E72-4C71-4D20-B15D-452831A87D9D";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // An all-lowercase identifier also matches uppercase key names, for the same
                // reason given for the mixed-case one.
                component_Removed = "05a47ebb-8bf0-4cbf-ad2f-3b71d75866f5";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();

                // Each query is awaited before the next is launched, so only one cmd instance runs
                // at a time.
                Remove_Process.WaitForExit();

                // Any key whose name contains this text is deleted with its subkeys. That includes
                // keys nested under other identifiers anywhere in Classes.
                component_Removed = "2D709E52-123F-49b5-9CBC-9AF5CDE28FB9";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // SetACL applies ownership and the ACE recursively before REG DELETE runs. Without
                // that step, a subkey whose access list denies the current user could stop the
                // whole key from being removed.
                component_Removed = "5F5AFF4A-2F7F-4279-88C2-CD88EB39D144";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The same query shape again, with the next identifier.
                component_Removed = "ACD453BC-C58A-44D1-BBF5-BFB325BE2D78";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Each query prints every matching key path under Classes. A key that appears
                // under several parents, for example under different branches of Classes, is
                // deleted at each location.
                component_Removed = "42150CD9-CA9A-4EA5-9939-30EE037F6E74";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // This entry is plain text with spaces rather than an identifier. "tokens=*
                // delims= " keeps each whole key path as one %X, spaces included. Because /K
                // searches only key names, a key whose value data contains this text but whose
                // name does not is left in place.
                component_Removed = "Microsoft MPEG-2 Encoder";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The query shape returns to identifiers. The wildcards and case-insensitive
                // matching work as in the blocks above.
                component_Removed = "46A4DD5C-73F8-4304-94DF-308F760974F4";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Another lowercase identifier; it matches key names regardless of case.
                component_Removed = "e6335f02-80b7-4dc4-adfa-dfe7210d20d5";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Next identifier in the list.
                component_Removed = "FA5FE7C5-6A1D-4B11-B41F-F959D6C76500";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Next identifier in the list.
                component_Removed = "E1F1A0B8-BEEE-490D-BA7C-066C40B5E2B9";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Next identifier in the list.
                component_Removed = "C6B400E2-20A7-4E58-A2FE-24619682CE6C";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Next identifier in the list.
                component_Removed = "AC3315C9-F481-45D7-826C-0B406C1F64B8";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The match is a substring test on the whole identifier. Two identifiers that
                // share their last groups still match only their own keys.
                component_Removed = "280A3020-86CF-11D1-ABE6-00A0C905F375";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();

                // Waits for this query before the last four identifiers are queried.
                Remove_Process.WaitForExit();

                // First of the last four identifiers.
                component_Removed = "3AE86B20-7BE8-11D1-ABE6-00A0C905F375";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Second of the last four identifiers.
                component_Removed = "AFB6C280-2C41-11D3-8A60-0000F81E0E4A";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Third of the last four identifiers.
                component_Removed = "687D3367-3644-467a-ADFE-6CD7A85C4A2C";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Last registry pattern. Its WaitForExit is the final wait before the process
                // object is closed.
                component_Removed = "D5753BBB-C5A8-4F50-9D81-210BAB0C5FB6";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed +
                "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X" + "\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Close releases the resources tied to Remove_Process after the last run. It is
                // reached only when no step threw an exception.
                Remove_Process.Close();
            }
            catch (Exception ExL)
            {
                // The exception is kept in a local variable. Nothing after the catch reads it.
                EX = ExL;
                MsgText = "" + EX.Message;
                // RemoverApply_Error is called with no arguments. Whatever it reports comes from
                // state it reads itself.
                RemoverApply_Error();
            }

            // This sits after the try/catch, so totalCompo is reported as progress on both the
            // success path and the failure path.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
