/*
 * Strips Steps Recorder and Sticky Notes files out of the Windows folder tree rooted at
 * WR8_MountFolder, and their registry entries out of the HKLM\WR8_Software key, by running shell
 * command lines through the shared Remove_Process object. Most steps write a name fragment into
 * component_Removed and a search root into folder_Removed. They then build a line that lists
 * matching folders, files or keys, takes ownership of each for the Administrators group with
 * SetACL.exe from Folder_Apps, grants that group full control and deletes it. Several Start calls
 * are issued back to back and only some are followed by WaitForExit, so groups of commands run
 * side by side and are joined only at those waits. Both methods end by closing the process object,
 * handing any exception to RemoverApply_Error, and reporting totalCompo to the bGW_RemoverApply
 * worker.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Tweak Remover

        #region Accessories

        /// <summary>
        /// Removes Steps Recorder in five groups, each ended by a WaitForExit: two winsxs name
        /// patterns (folders, manifests and SideBySide\Winners keys for each), then psr.exe in
        /// System32 and SysWOW64, then the Start-menu shortcut, then two values under
        /// ShellCompatibility\InboxApp. It shares Remove_Process, component_Removed and
        /// folder_Removed with the other removal methods, so after it returns those fields hold the
        /// last values set here.
        /// </summary>
        private void RemoveAccessories_StepsRecorder()
        {
            string text = null;

            Exception exp = null;

            // Everything from building the first command up to Close sits in one try, so an
            // exception at any step skips all remaining steps and the Close call.
            try
            {

#region Calling removal

// component_Removed is the name fragment to match and folder_Removed the subtree to search,
// relative to WR8_MountFolder; both are fields, and each command string reads whatever they hold
// at the moment it is built.
component_Removed = "windows-a..roblemstepsrecorder";
folder_Removed = @"Windows\winsxs";
// Builds a cmd-style line: DIR /A:D /B /S prints the full path of every folder under winsxs,
// findstr keeps lines containing the fragment (the ^ escapes the pipe so it runs inside the FOR's
// quoted command), and FOR /F with tokens=* passes each whole line, spaces included, as %X. For
// each path SetACL sets the owner to S-1-5-32-544, the built-in Administrators group, then grants
// it full control, both recursing into containers and objects, before RD /S /Q removes the tree;
// RD is then issued a second time on the same path.
Remove_Process.StartInfo.Arguments =
    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S "+ '"' + WR8_MountFolder + @"\"+ folder_Removed + '"' +" ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';

// Start returns at once, and Remove_Process then tracks whichever process was started last, so
// this command runs alongside the next two and the WaitForExit below waits only for the last of
// them.
Remove_Process.Start();

// Manifests are matched as files rather than folders, so this step lists with WHERE and deletes
// with DEL instead of RD.
folder_Removed = @"Windows\winsxs\Manifests";
// WHERE /r walks the folder recursively and prints every file whose name matches *fragment*, so
// the text may sit anywhere in the name. DEL /F also removes read-only files, /Q skips the prompt,
// and /A:A limits deletion to files that have the archive attribute set.
Remove_Process.StartInfo.Arguments =
    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " \"*" + component_Removed + "*\"') DO " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
Remove_Process.Start();

// Registry step: no WR8_MountFolder prefix is added, because REG and SetACL take key paths, here
// under the WR8_Software key.
folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
// REG QUERY /S /K /F with *fragment* searches subkey names only, recursively, and prints the full
// path of each hit. SetACL runs with -ot reg on that path, and REG DELETE /F removes the key and
// its whole subtree without prompting.
Remove_Process.StartInfo.Arguments =
    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
Remove_Process.Start();
// Closes the first group: waits for the Winners query started last, before component_Removed
// switches to the resources fragment.
Remove_Process.WaitForExit();

// The resources pattern repeats the same three steps: winsxs folders, Manifests files and
// SideBySide\Winners keys.
component_Removed = "windows-a..srecorder.resources";
folder_Removed = @"Windows\winsxs";
Remove_Process.StartInfo.Arguments =
    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';

Remove_Process.Start();

folder_Removed = @"Windows\winsxs\Manifests";
Remove_Process.StartInfo.Arguments =
    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " \"*" + component_Removed + "*\"') DO " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
Remove_Process.Start();

folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
Remove_Process.StartInfo.Arguments =
    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
Remove_Process.Start();
Remove_Process.WaitForExit();

// psr.exe is searched as *psr.exe*, so any file under System32 or its subfolders whose name
// contains that text is deleted, not just one exact file.
component_Removed = @"psr.exe";
folder_Removed = @"Windows\System32";
Remove_Process.StartInfo.Arguments =
    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " \"*" + component_Removed + "*\"') DO " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';

Remove_Process.Start();

// component_Removed keeps the value from the step above; only the search root changes, to
// SysWOW64.
folder_Removed = @"Windows\SysWOW64";
Remove_Process.StartInfo.Arguments =
    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " \"*" + component_Removed + "*\"') DO " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
Remove_Process.Start();
Remove_Process.WaitForExit();

// Start-menu shortcut under ProgramData; the wildcard match also catches names with extra text
// before or after Steps Recorder.lnk.
component_Removed = @"Steps Recorder.lnk";
folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\Accessories";
Remove_Process.StartInfo.Arguments =
    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " \"*" + component_Removed + "*\"') DO " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';

Remove_Process.Start();
Remove_Process.WaitForExit();

// InboxApp entries are values rather than keys, so there is no search loop. SetACL takes ownership
// of the InboxApp key itself, recursively, and REG DELETE /V removes only the named value, leaving
// the key and its other values in place. Example: the x86 name here and the amd64 name in the next
// step are two values of the same key.
component_Removed = @"56230F2FD0CC3EB4_Steps_Recorder_lnk_x86.lnk";
folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
Remove_Process.StartInfo.Arguments =
    "/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
    "REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"';
// The x86 and amd64 deletions start back to back; the WaitForExit below waits only for the amd64
// one.
Remove_Process.Start();

component_Removed = @"56230F2FD0CC3EB4_Steps_Recorder_lnk_amd64.lnk";
folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
Remove_Process.StartInfo.Arguments =
    "/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
    Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
    "REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"';
Remove_Process.Start();
Remove_Process.WaitForExit();

// Close releases the process object's resources; it is reached only when no step threw.
Remove_Process.Close();

#endregion
            }
            catch (Exception ex) { exp = ex; text = "" + exp.Message + ""; RemoverApply_Error(); }

            // Reached whether or not a step threw, since the catch above calls RemoverApply_Error
            // and falls through. ReportProgress raises the worker's ProgressChanged event with
            // totalCompo as the percentage argument; this method does not change that value.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes Sticky Notes: winsxs folders and manifests, component registration keys, the
        /// StikyNot, StickyNotes and SNTSearch files, the Start-menu shortcut, search-handler and
        /// class keys under Classes and Windows Search, a desktop namespace entry, and two InboxApp
        /// values. It uses the same command shapes as RemoveAccessories_StepsRecorder, but runs
        /// more searches between waits.
        /// </summary>
        private void RemoveAccessories_StickyNotes()
        {
            string text = null;

            Exception exp = null;

            // As above, one try covers every step, so the first exception skips the rest,
            // including Close.
            try
            {

                #region Calling removal

                // This fragment drives five steps up to the next WaitForExit: winsxs folders,
                // Manifests files, and subkeys under SideBySide\Winners, WINEVT\Channels and
                // Component Based Servicing.
                component_Removed = @"windows-stickynotes";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';

                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();

                // Event-log channel keys whose names contain the fragment go through the same
                // owner, grant and delete sequence.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();

                // The four steps started above may still be running when this one starts; the
                // WaitForExit below waits only for this Component Based Servicing search.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // StikyNot is searched in System32 first; the next assignment replaces it with
                // StickyNotes, which then carries on to SysWOW64 and winsxs.
                component_Removed = @"StikyNot";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();

                component_Removed = @"StickyNotes";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The fragment stays StickyNotes; only the root moves to SysWOW64.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();

                // Unlike the first step, winsxs is searched here with WHERE and DEL, so this
                // removes loose files anywhere in the tree whose names contain StickyNotes, not
                // folders.
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // SNTSearch files in System32; started without waiting, so it overlaps the
                // shortcut step below.
                component_Removed = @"SNTSearch";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();

                // Sticky Notes shortcut in the shared Start-menu Accessories folder, matched with
                // wildcards on both sides.
                component_Removed = @"Sticky Notes.lnk";
                folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\Accessories";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // From here the targets are registry keys found by subkey name under
                // HKLM\WR8_Software\Classes; each hit is deleted with its whole subtree.
                component_Removed = @"Search.StickyNotesHandler";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Matching is by substring, so any key under Classes whose name contains
                // Search.ShellFolder is removed, whatever it belongs to.
                component_Removed = @"Search.ShellFolder";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();

                // StickyNotes is searched in Classes and then in Windows Search, and a single wait
                // at the end covers both.
                component_Removed = @"StickyNotes";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows Search";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Braces are left out of the fragment; the *fragment* wildcard matches the
                // identifier wherever it appears in a key name, with or without surrounding
                // braces.
                component_Removed = @"565E978D-AC10-443A-A2C8-165C2DA1B5FC";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This identifier is used twice: first under Classes, then under the desktop
                // namespace key.
                component_Removed = @"F3F5824C-AD58-4728-AF59-A1EBE3392799";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();

                // component_Removed still holds the identifier from the Classes step, so the same
                // identifier is now removed from Explorer\Desktop\NameSpace.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\Desktop\NameSpace";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Value deletions as in the Steps Recorder method: a fixed key path, with
                // ownership and full control set on the InboxApp key itself before the named value
                // is deleted.
                component_Removed = @"56230F2FD0CC3EB4_Sticky_Notes_lnk_x86.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                Remove_Process.StartInfo.Arguments =
                    "/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                    "REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"';
                Remove_Process.Start();

                // Started right after the x86 value; the WaitForExit that follows waits only for
                // this amd64 deletion.
                component_Removed = @"56230F2FD0CC3EB4_Sticky_Notes_lnk_amd64.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                Remove_Process.StartInfo.Arguments =
                    "/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                    "REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close releases the process object; an exception in any earlier step jumps past
                // it to the catch.
                Remove_Process.Close();

                #endregion
            }
            catch (Exception ex) { exp = ex; text = "" + exp.Message + ""; RemoverApply_Error(); }

            // Reports totalCompo through the worker after success or after RemoverApply_Error has
            // handled a failure.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion

        #endregion
    }
}
