/*
 * Strips the Tablet PC Journal accessory and its supporting pieces from a Windows image mounted
 * under WR8_MountFolder, and from a registry hive that must already be loaded at
 * HKLM\WR8_Software. One method drives a single reused Remove_Process through a long fixed
 * sequence of cmd-style command lines. Each command finds matching folders, files or registry
 * keys, runs SetACL to make the Administrators group owner with full control, and then deletes
 * them. The shared fields component_Removed and folder_Removed carry the search text and the
 * location into each command, while tBox_Removing shows the current stage. Every step waits for
 * its process to exit before the next command is built; an exception ends the run and is sent to
 * the error box, and totalCompo is reported in either case.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security;
using System.IO;


namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region "Remove Accessories"

        #region "Tablet PC Journal"
        /// <summary>
        /// Removes Journal pieces in a fixed order. First come the winsxs folders, manifest files
        /// and SideBySide Winners keys for each of four component names. Then come Program Files
        /// folders, the ShellNew template and the shortcuts, and last a long run of registry keys.
        /// Each step rewrites Remove_Process.StartInfo.Arguments and starts the same Process object
        /// again, so the steps must stay strictly sequential. Exit codes are never read: a command
        /// that finds nothing, or fails to delete, simply ends and the sequence moves on.
        /// </summary>
        private void RemoveAccessories_TabletPCJournal()
        {
            // Only exceptions raised on the C# side reach the catch below, such as Process.Start
            // failing to launch; a failing command inside a command line does not throw. An
            // exception skips every later step, and whatever was deleted before it stays deleted.
            try
            {

                #region " Files "

                //Microsoft-Windows-TabletPC-Journal, Files in Windows\winsxs\ (X86 & X64)
                tBox_Removing.Text = R.s["RemovingAppsRemove_PCJTablet"] + R.s["RemovingAppsRemove_Files"];
                // component_Removed is the search text for every command below until it is
                // reassigned; the winsxs, Manifests and Winners passes of this component all read
                // this same value.
                component_Removed = "microsoft-windows-tabletpc-journal";
                // folder_Removed is relative to the mount root and is joined to WR8_MountFolder
                // with one backslash; for a mount at C:\Mount this gives C:\Mount\Windows\winsxs.
                folder_Removed = "Windows\\winsxs";
                // The arguments form a cmd /C line. FOR /F runs the quoted inner command, and with
                // tokens=* and an empty delims it binds each whole output line to %X, so paths
                // with spaces stay in one piece. The pipe is written ^| so that it belongs to the
                // inner command and does not split the outer line. DIR /A:D /B /S prints the full
                // path of every folder below winsxs. findstr /C: keeps only the lines that contain
                // the text as one literal string, and without /I the match is case-sensitive.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "RD /S /Q \"%X\" & "
                    + "RD /S /Q \"%X\"";
                // StartInfo is read when the process launches, so Arguments must hold the complete
                // command before this call; changing it afterwards does not alter the running
                // command.
                Remove_Process.Start();
                // Blocking here keeps the manifest pass, which reuses this same Process object,
                // from starting while these folders are still being removed.
                Remove_Process.WaitForExit();

                // DIR /A:D above listed only directories, so manifest files whose names contain
                // the component text are not touched by it; they need this separate file pass
                // inside Manifests.
                folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r walks Manifests recursively and prints the full path of each file that
                // matches the wildcard, here *microsoft-windows-tabletpc-journal*. DEL /F also
                // removes read-only files and /Q skips prompts. /A:A selects only files that have
                // the archive attribute set, so a matching file without that attribute stays in
                // place.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*"+ component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "DEL /F /Q /A:A \"%X\"";
                // The same Process object starts again, now with the WHERE-based file command
                // instead of the DIR-based folder command.
                Remove_Process.Start();
                // The registry pass below must not start until the manifest deletions have
                // finished, because it reassigns folder_Removed and Arguments for the next launch.
                Remove_Process.WaitForExit();


                //Microsoft-Windows-TabletPC-Journal, Registry Branch Winners (X86 & X64)
                tBox_Removing.Text = R.s["RemovingAppsRemove_PCJTablet"] + R.s["RemovingAppsRemove_Branches"]; 
                // This is a live registry path and is not prefixed with WR8_MountFolder. It only
                // reaches the image's data if that image's hive is loaded at HKLM\WR8_Software
                // before this method runs.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S searches every subkey of Winners, /K matches key names only, and /F
                // with an asterisk at each end accepts any key name that contains the component
                // text. SetACL runs with -ot reg and first makes the Administrators group
                // (well-known SID S-1-5-32-544) the owner. As owner, that group can then write a
                // full-control entry even when the existing DACL would refuse it. REG DELETE /F
                // then removes the key and its subkeys without a prompt.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                // When no key name under Winners contains the text, the loop finds no key path to
                // act on and nothing is deleted.
                Remove_Process.Start();
                // This blocks until the Winners deletion started just above exits. The winsxs and
                // manifest launches before it were each waited on already.
                Remove_Process.WaitForExit();

                #endregion " Files "

                //-------

                #region " Resources "

                //windows-t..c-journal.resources, Files in Windows\winsxs\ (X86 & X64)
                component_Removed = "windows-t..c-journal.resources";
                // The status line shows the Files label again, because the resources component
                // goes through the same three passes as the main component.
                tBox_Removing.Text = R.s["RemovingAppsRemove_PCJTablet"] + R.s["RemovingAppsRemove_Files"];
                // folder_Removed has to be reset to the winsxs root here, because the previous
                // pass left it holding the Winners key path.
                folder_Removed = "Windows\\winsxs";
                // This is the same folder command as the first pass. The two RD /S /Q calls are
                // joined with &, which runs the second whatever the first returned. findstr
                // matches against the whole path, so the subfolders of a matched folder are listed
                // too. FOR /F reads all the output before it loops, and DIR /S lists a folder
                // before its children. By the time a child path comes up, the parent's RD has
                // already removed it.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "RD /S /Q \"%X\" & "
                    + "RD /S /Q \"%X\"";
                Remove_Process.Start();
                // Waits until the resources folders are gone before the manifest search runs
                // against the reduced tree.
                Remove_Process.WaitForExit();

                // Only the folder changes here; component_Removed still holds the resources name,
                // so the file search below uses *windows-t..c-journal.resources*.
                folder_Removed = "Windows\\winsxs\\Manifests";
                // In the WHERE pattern the asterisks are wildcards and the dots are ordinary
                // characters, so a file name must contain exactly windows-t..c-journal.resources
                // to be matched.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // The next step only changes the status text and folder_Removed before calling
                // Start again, so without this wait two commands built from the same StartInfo
                // would overlap.
                Remove_Process.WaitForExit();


                //windows-t..c-journal.resources, Registry Branch Winners (X86 & X64)
                tBox_Removing.Text = R.s["RemovingAppsRemove_PCJTablet"] + R.s["RemovingAppsRemove_Branches"]; 
                // The Winners key path is assigned anew because folder_Removed last held the
                // Manifests folder.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Any key at any depth under Winners whose name contains the resources text is
                // re-owned and deleted; there is no limit to direct children.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // After this wait all three passes for the resources component are done, and
                // component_Removed is about to change to the note writer name.
                Remove_Process.WaitForExit();

                #endregion " Resources "

                //-------

                #region " JournalNoteWriter "

                //windows-t..c-journalnotewriter, Files in Windows\winsxs\ (X86 & X64)
                component_Removed = "windows-t..c-journalnotewriter";
                // A different status entry, RemovingAppsRemove_PCJNote, is joined with the Files
                // label; R.s is indexed by name to build each status line.
                tBox_Removing.Text = R.s["RemovingAppsRemove_PCJNote"] + R.s["RemovingAppsRemove_Files"]; 
                // The winsxs root is set again; component_Removed now holds
                // windows-t..c-journalnotewriter.
                folder_Removed = "Windows\\winsxs";
                // Worked case: with WR8_MountFolder at C:\Mount, the inner command becomes DIR
                // /A:D /B /S "C:\Mount\Windows\winsxs" | findstr
                // /C:"windows-t..c-journalnotewriter". Each folder path containing that text is
                // passed to both SetACL calls and then to the two RD calls.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "RD /S /Q \"%X\" & "
                    + "RD /S /Q \"%X\"";
                Remove_Process.Start();
                // Holds the manifest pass until the note writer folders have been removed.
                Remove_Process.WaitForExit();

                // This pass searches only files inside Manifests, matching
                // *windows-t..c-journalnotewriter*; folders found above are not revisited.
                folder_Removed = "Windows\\winsxs\\Manifests";
                // Each matched file is handled one at a time. The ownership step comes before the
                // ACE step so that Administrators can rewrite the file's DACL, and the granted
                // full control is what lets DEL /F remove the file.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                //windows-t..c-journalnotewriter, Registry Branch Winners (X86 & X64)
                tBox_Removing.Text = R.s["RemovingAppsRemove_PCJNote"] + R.s["RemovingAppsRemove_Branches"]; 
                // The Winners key path is restored for the note writer registry pass.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S prints a parent key before its subkeys, so when both match, the
                // parent is deleted first together with its subkeys. The child's SetACL and REG
                // DELETE then find nothing, and the FOR loop still carries on to the next line.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This ends the note writer component; the next block switches component_Removed
                // to its resources counterpart.
                Remove_Process.WaitForExit();


                //---


                //windows-t..otewriter.resources, Files in Windows\winsxs\ (X86 & X64)
                component_Removed = "windows-t..otewriter.resources";
                // The note writer resources reuse the RemovingAppsRemove_PCJNote label, so the
                // status text does not change between the two components.
                tBox_Removing.Text = R.s["RemovingAppsRemove_PCJNote"] + R.s["RemovingAppsRemove_Files"]; 
                // winsxs is set again because folder_Removed still holds the Winners key path from
                // the previous pass.
                folder_Removed = "Windows\\winsxs";
                // The search text is windows-t..otewriter.resources, and a folder is removed only
                // if its full path contains that exact substring.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "RD /S /Q \"%X\" & "
                    + "RD /S /Q \"%X\"";
                Remove_Process.Start();
                // Folder removal for the note writer resources must finish before its manifest
                // files are searched.
                Remove_Process.WaitForExit();

                // Manifests again, now for the note writer resources files.
                folder_Removed = "Windows\\winsxs\\Manifests";
                // The pattern has a wildcard at both ends, so the text may appear anywhere in a
                // file name, not only at its start.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                //windows-t..otewriter.resources, Registry Branch Winners (X86 & X64)
                tBox_Removing.Text = R.s["RemovingAppsRemove_PCJNote"] + R.s["RemovingAppsRemove_Branches"]; 
                // Winners key path for the note writer resources keys.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Registry objects use -ot reg and file objects use -ot file. Each SetACL call has
                // to carry the type that matches what the search produced, or SetACL treats the
                // path as the wrong kind of object.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // After this wait both note writer components have gone through all three passes.
                Remove_Process.WaitForExit();
                #endregion " JournalNoteWriter "

                //-------

                #region " JournalNoteWriterQFE "

                //windows-t..ournalnotewriterqfe, Files in Windows\winsxs\ (X86 & X64)
                component_Removed = "windows-t..ournalnotewriterqfe";
                // The QFE components use the RemovingAppsRemove_PCJNoteQFE label for both of their
                // blocks.
                tBox_Removing.Text = R.s["RemovingAppsRemove_PCJNoteQFE"] + R.s["RemovingAppsRemove_Files"]; 
                // The winsxs root is set again after the Winners path left in folder_Removed.
                folder_Removed = "Windows\\winsxs";
                // The search text windows-t..ournalnotewriterqfe does not contain the earlier
                // windows-t..c-journalnotewriter text, so this folder pass selects a set of
                // folders chosen by its own name.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "RD /S /Q \"%X\" & "
                    + "RD /S /Q \"%X\"";
                Remove_Process.Start();
                // Waits for the QFE folders to be removed before searching Manifests.
                Remove_Process.WaitForExit();

                // Manifests for the QFE component files.
                folder_Removed = "Windows\\winsxs\\Manifests";
                // DEL runs once per listed path. If a path is already gone by the time the loop
                // reaches it, DEL reports an error and the loop goes on to the next line.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // Holds the QFE registry pass until the manifest files are deleted.
                Remove_Process.WaitForExit();


                //windows-t..ournalnotewriterqfe, Registry Branch Winners (X86 & X64)
                tBox_Removing.Text = R.s["RemovingAppsRemove_PCJNoteQFE"] + R.s["RemovingAppsRemove_Branches"]; 
                // Winners key path for the QFE component.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // The QFE keys are found and removed by the same contains-style REG QUERY loop as
                // the earlier components.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Ends the QFE component; its resources package follows with the same three
                // passes.
                Remove_Process.WaitForExit();


                //---


                //windows-t..writerqfe.resources, Files in Windows\winsxs\ (X86 & X64)
                component_Removed = "windows-t..writerqfe.resources";
                // The QFE label is reused for the QFE resources package.
                tBox_Removing.Text = R.s["RemovingAppsRemove_PCJNoteQFE"] + R.s["RemovingAppsRemove_Files"]; 
                // The winsxs root is restored for the folder pass.
                folder_Removed = "Windows\\winsxs";
                // The search text is windows-t..writerqfe.resources; the two dots are literal
                // characters to findstr /C:, not wildcards.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "RD /S /Q \"%X\" & "
                    + "RD /S /Q \"%X\"";
                Remove_Process.Start();
                // Waits until the QFE resources folders are removed.
                Remove_Process.WaitForExit();

                // Manifests for the QFE resources files.
                folder_Removed = "Windows\\winsxs\\Manifests";
                // Only files that carry the archive attribute are selected by DEL /A:A; a matching
                // manifest file without it stays in place.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // The registry pass below must not overlap this file deletion.
                Remove_Process.WaitForExit();


                //windows-t..writerqfe.resources, Registry Branch Winners (X86 & X64)
                tBox_Removing.Text = R.s["RemovingAppsRemove_PCJNoteQFE"] + R.s["RemovingAppsRemove_Branches"]; 
                // Winners key path for the last of the four component names.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // This is the last Winners search; after it, nothing below looks in winsxs or
                // SideBySide again.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This completes the four winsxs components; the next blocks work on ordinary
                // program folders.
                Remove_Process.WaitForExit();
                #endregion " JournalNoteWriterQFE "

                //-------

                #region " Program Files "

                //Windows Journal, Folders in Program Files\ (X86 & X64)
                component_Removed = "Windows Journal";
                // The Program Files section uses the RemovingAppsRemove_PCJProgramFiles label.
                tBox_Removing.Text = R.s["RemovingAppsRemove_PCJProgramFiles"] + R.s["RemovingAppsRemove_Files"];
                // For a mount at C:\Mount this resolves to C:\Mount\Program Files.
                folder_Removed = "Program Files";
                // The search text contains a space. findstr /C: treats the whole of "Windows
                // Journal" as one literal string rather than two alternative words, and tokens=*
                // keeps every path with spaces whole in %X.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "RD /S /Q \"%X\" & "
                    + "RD /S /Q \"%X\"";
                Remove_Process.Start();
                // Waits for the 64-bit Program Files pass before the x86 folder is searched.
                Remove_Process.WaitForExit();

                // If the image has no Program Files (x86) folder, DIR lists no folders. None of
                // its error text contains "Windows Journal", so findstr passes nothing on and no
                // deletion runs.
                folder_Removed = "Program Files (x86)";
                // This command is identical to the previous pass; only folder_Removed differs.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "RD /S /Q \"%X\" & "
                    + "RD /S /Q \"%X\"";
                Remove_Process.Start();
                // This wait covers the x86 pass; the first Program Files pass had its own wait.
                Remove_Process.WaitForExit();


                //---


                //Stationery, Files in Program Files\Microsoft Shared\ (X86 & X64)
                component_Removed = "Stationery";
                // The Stationery passes show the RemovingAppsRemove_PCJNoteProgramFiles label.
                tBox_Removing.Text = R.s["RemovingAppsRemove_PCJNoteProgramFiles"] + R.s["RemovingAppsRemove_Files"];
                // Microsoft Shared is searched for the plain text Stationery, so every folder
                // below it whose path contains that word, at any depth, is removed.
                folder_Removed = "Program Files\\Microsoft Shared";
                // As in every folder pass, SetACL takes ownership and grants full control
                // recursively with -rec cont_obj before RD runs, so that files inside the folder
                // can be removed too.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "RD /S /Q \"%X\" & "
                    + "RD /S /Q \"%X\"";
                Remove_Process.Start();
                // Holds the x86 pass until the 64-bit Stationery folders are gone.
                Remove_Process.WaitForExit();

                // The x86 Microsoft Shared folder is searched the same way; when it is absent,
                // nothing matches and nothing is removed.
                folder_Removed = "Program Files (x86)\\Microsoft Shared";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "RD /S /Q \"%X\" & "
                    + "RD /S /Q \"%X\"";
                Remove_Process.Start();
                // This ends the Program Files section.
                Remove_Process.WaitForExit();

                #endregion " Program Files "

                //-------

                #region " File Extensions "

                //Journal.JNT, File in Windows\ShellNew\ (X86 & X64)
                component_Removed = "Journal.jnt";
                // The File Extensions section uses the RemovingAppsRemove_PCJJNT label.
                tBox_Removing.Text = R.s["RemovingAppsRemove_PCJJNT"] + R.s["RemovingAppsRemove_Files"];
                // ShellNew lies under Windows in the mounted image.
                folder_Removed = "Windows\\ShellNew";
                // The pattern matches any file in ShellNew or its subfolders whose name contains
                // Journal.jnt, and DEL /A:A skips such a file if its archive attribute is clear.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // Finishes the template removal before the shortcut searches begin.
                Remove_Process.WaitForExit();

                #endregion " File Extensions "

                //-------

                #region " Other Files "

                //Windows Journal.lnk, File in ProgramData\Microsoft\Windows\Start Menu\Programs\Accessories\ (X86 & X64)
                component_Removed = "Windows Journal.lnk";
                // The shortcut and profile passes use the RemovingAppsRemove_PCJProgramData label.
                tBox_Removing.Text = R.s["RemovingAppsRemove_PCJProgramData"] + R.s["RemovingAppsRemove_Files"];
                // This path contains spaces; the command quotes it after joining it to
                // WR8_MountFolder, so it reaches WHERE as a single argument.
                folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories";
                // The pattern *Windows Journal.lnk* is quoted in the command, which keeps WHERE
                // from splitting it at the space into two patterns.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // Waits for the all-users shortcut deletion before the default profile is
                // searched.
                Remove_Process.WaitForExit();

                //Windows Journal.lnk, File Users\Default\AppData\Roaming\Microsoft\Windows\Start Menu\ (X86 & X64)
                folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu";
                // Only folder_Removed changes here; component_Removed still holds Windows
                // Journal.lnk, so the default profile's Start Menu is searched for the same
                // shortcut name.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // Waits before the ServiceProfiles search reuses the process.
                Remove_Process.WaitForExit();

                //ServiceProfiles, Folders in Windows\ (X86 & X64)
                folder_Removed = "Windows\\ServiceProfiles";
                // component_Removed is not reassigned for this step, so the search under
                // Windows\ServiceProfiles looks for files whose names contain Windows Journal.lnk.
                // It is a file search that ends in DEL, not a folder search with RD.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // This ends the file-system work; all the remaining steps edit the registry.
                Remove_Process.WaitForExit();

                #endregion " Other Files "

                //-------

                #region " Registry "

                //HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Journal.exe (X86 & X64)
                tBox_Removing.Text = R.s["RemovingAppsRemove_PCJ"] + R.s["RemovingAppsRemove_Registry"]; 
                // This is the last status update, and its text stays on screen through every
                // remaining registry step. The key is written with HKEY_LOCAL_MACHINE rather than
                // HKLM and is named directly, without any search.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\Journal.exe";
                // There is no FOR loop here. The key path is quoted straight into both SetACL
                // calls and REG DELETE, so only this key and its subkeys are affected. If the key
                // is absent, each command reports an error and the & chain still runs to its end.
                Remove_Process.StartInfo.Arguments =
                    "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                // Waits for the App Paths deletion before the CTF search starts.
                Remove_Process.WaitForExit();

                //3697C5FA-60DD-4B56-92D4-74A569205C16, Text Input Processor, Component Registry (X86 & X64)
                component_Removed = "3697C5FA-60DD-4B56-92D4-74A569205C16";
                // The search root is the CTF\TIP key of the loaded hive, not Classes.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\CTF\\TIP";
                // Any key under CTF\TIP whose name contains the GUID is deleted; the same GUID is
                // searched again under Classes in the last step of the method.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the Classes searches begin.
                Remove_Process.WaitForExit();

                //.jnt, .jtp, jntfile, jtpfile (X86 & X64)
                component_Removed = ".jnt";
                // Each of the remaining steps scans the whole Classes key recursively for its own
                // pattern, one full scan per step.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // Unlike most of the searches, this one passes /F ".jnt" with no surrounding
                // asterisks.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits for the .jnt keys before the .jtp search starts.
                Remove_Process.WaitForExit();

                // The .jtp search uses the same unwrapped pattern as .jnt.
                component_Removed = ".jtp";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This command is the same as the .jnt one except for the pattern.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits for the .jtp step to finish.
                Remove_Process.WaitForExit();


                // jntfile goes back to the asterisk-wrapped pattern, so any key name containing
                // jntfile matches.
                component_Removed = "jntfile";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // A key deleted here takes its subkeys with it, so later searches no longer see
                // anything below it.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // jtpfile is handled the same way as jntfile.
                component_Removed = "jtpfile";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This ends the extension and file-type keys.
                Remove_Process.WaitForExit();
                #endregion " Registry "

                //-------

                #region " Component Category Registry "

                //B7A44F26-0114-4285-B4BA-C9E78C4F9416, Earliest Report Action for Journal File Format Component Category, Component Category Registry (X86 & X64)
                component_Removed = "B7A44F26-0114-4285-B4BA-C9E78C4F9416";
                // Classes is searched again for a GUID without braces.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // The asterisks on both sides cover the braces, so a key named {B7A44F26-...} is
                // matched by the bare GUID text.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Each search of Classes finishes before the next one starts.
                Remove_Process.WaitForExit();

                //EBDD6BF3-AF35-4bf1-9EE3-335A3F5DE0FF, Late Report Action for Journal File Format Component Category, Component Category Registry (X86 & X64)
                component_Removed = "EBDD6BF3-AF35-4bf1-9EE3-335A3F5DE0FF";
                // The same Classes root is used again for the next component category GUID.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This GUID mixes upper- and lowercase letters; REG QUERY matches without regard
                // to case unless /C is given, and it is not given here.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Each category GUID finishes before the next scan begins.
                Remove_Process.WaitForExit();

                //F87CB264-80B7-4df8-9E62-ABC259074CF6, Rendering for Journal File Format Component Category, Component Category Registry (X86 & X64)
                component_Removed = "F87CB264-80B7-4df8-9E62-ABC259074CF6";
                // Classes is searched once more for the last category GUID.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // A key matched here may also contain a GUID or name searched in another step; if
                // an earlier step already deleted it, REG QUERY no longer finds it and nothing
                // happens.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This ends the component category keys.
                Remove_Process.WaitForExit();

                #endregion " Component Category Registry "

                //-------

                #region " Component GUID Registry "

                //310AB61B-EF71-4544-99BF-75DD6B8666EA, Journal Component, Component GUID Registry
                component_Removed = "310AB61B-EF71-4544-99BF-75DD6B8666EA";
                // The component GUID searches again scan all of Classes.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // Matches are not limited to one branch; any key anywhere under Classes whose name
                // contains the GUID is re-owned and deleted.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the next component GUID.
                Remove_Process.WaitForExit();

                //55DF5E87-078A-442F-A2DD-C1A7E40D0316, PowerPoint Importer, Component GUID Registry
                component_Removed = "55DF5E87-078A-442F-A2DD-C1A7E40D0316";
                // The same Classes root is used for the next component GUID.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This command differs from its neighbours only in the GUID text.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Each component GUID scan completes before the next one begins.
                Remove_Process.WaitForExit();

                //7E898D8A-9B9F-4925-A780-D66F9C195A98, Journal Stationery, Component GUID Registry
                component_Removed = "7E898D8A-9B9F-4925-A780-D66F9C195A98";
                // Classes again for the next component GUID.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // Once this GUID's key is deleted with its subkeys, nothing below it is left for
                // later steps to find.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the last component GUID.
                Remove_Process.WaitForExit();

                //E3AFD7BF-BC1C-4318-A170-140548044563, NbDoc Viewer, Component GUID Registry
                component_Removed = "E3AFD7BF-BC1C-4318-A170-140548044563";
                // Classes again for the last component GUID.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // When no key contains the GUID, the loop has no key path to act on and nothing is
                // deleted.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This ends the component GUID keys.
                Remove_Process.WaitForExit();

                #endregion " Component GUID Registry "

                //-------

                #region " File Class Registry "

                //NbDocViewer., File Class Registry (X86 & X64)
                component_Removed = "NbDocViewer.";
                // The search text ends with a dot, so the pattern *NbDocViewer.* needs that dot
                // right after the name. A key such as NbDocViewer.X matches, but a key named
                // exactly NbDocViewer does not.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This uses the same loop as the GUID searches; only the text differs.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the file class GUIDs.
                Remove_Process.WaitForExit();

                //306F05ED-1019-42A4-B94F-88A057E6736A, Cassie Inkcollector, File Class Registry (X86 & X64)
                component_Removed = "306F05ED-1019-42A4-B94F-88A057E6736A";
                // Classes is searched for the first file class GUID.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // Each key name containing the GUID is handed to SetACL and then to REG DELETE /F.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Each file class scan completes before the next one begins.
                Remove_Process.WaitForExit();

                //8A539A30-0653-4E54-91B8-C8CF5DE862A1, Ink Markers, File Class Registry (X86 & X64)
                component_Removed = "8A539A30-0653-4E54-91B8-C8CF5DE862A1";
                // Classes again for the next file class GUID.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This GUID uses uppercase letters only; the case-insensitive search would also
                // match a lowercase spelling.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the next file class GUID.
                Remove_Process.WaitForExit();

                //901AB1E6-3EC9-4aae-AEE5-188013A5CC21, Shape Recognition, File Class Registry (X86 & X64)
                component_Removed = "901AB1E6-3EC9-4aae-AEE5-188013A5CC21";
                // Classes again for the next file class GUID.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This GUID mixes cases; it is still matched whatever case the key name uses.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the next file class GUID.
                Remove_Process.WaitForExit();

                //FD8D7237-49E4-4B99-A580-ACA91ED6FCDA, Sticky Note, File Class Registry (X86 & X64)
                component_Removed = "FD8D7237-49E4-4B99-A580-ACA91ED6FCDA";
                // Classes again for the last file class GUID.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This command differs from its neighbours only in the GUID text.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the ProgID-style names.
                Remove_Process.WaitForExit();

                //InkSeg.RichInkSegment, File Class Registry (X86 & X64)
                component_Removed = "InkSeg.RichInkSegment";
                // A ProgID-style name is searched here instead of a GUID.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // Any key whose name contains InkSeg.RichInkSegment, including one with a version
                // suffix after it, is matched.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the next name.
                Remove_Process.WaitForExit();

                //InputProcessor.Rio, File Class Registry (X86 & X64)
                component_Removed = "InputProcessor.Rio";
                // Another ProgID-style name under Classes.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This uses the same contains-style /F pattern as the steps above.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This ends the file class keys.
                Remove_Process.WaitForExit();

                #endregion " File Class Registry "

                //-------

                #region " Class Extension Registry "

                //075DB5A6-4C67-4816-AE00-7451EC2AAA51, HTML Export, Class Extension Registry (X86 & X64)
                component_Removed = "075DB5A6-4C67-4816-AE00-7451EC2AAA51";
                // The class extension GUIDs are searched in Classes one at a time.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // Each GUID runs the full scan, ownership change, ACE grant and delete sequence on
                // its own.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the next extension GUID.
                Remove_Process.WaitForExit();

                //2E483DC9-7E4D-4861-B496-7E00B7FA184F, NbDoc print.exe, Class Extension Registry (X86 & X64)
                component_Removed = "2E483DC9-7E4D-4861-B496-7E00B7FA184F";
                // Classes again for the next extension GUID.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This command differs only in the GUID text.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the next extension GUID.
                Remove_Process.WaitForExit();

                //4FDDEA74-513D-4454-90B4-4AB1011157AD, InkDataModel Importer, Class Extension Registry (X86 & X64)
                component_Removed = "4FDDEA74-513D-4454-90B4-4AB1011157AD";
                // Classes again for the next extension GUID.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // A key already removed under another GUID is no longer found here.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the next extension GUID.
                Remove_Process.WaitForExit();

                //56C4F5A2-E217-4610-83CC-89F09E07782B, Markup, Class Extension Registry (X86 & X64)
                component_Removed = "56C4F5A2-E217-4610-83CC-89F09E07782B";
                // Classes again for the next extension GUID.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // The GUID is matched anywhere in a key name, not only as the whole name.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the next extension GUID.
                Remove_Process.WaitForExit();

                //76DC8129-0A40-45eb-B0DC-09E8C6CDDE9D, Markup, Class Extension Registry (X86 & X64)
                component_Removed = "76DC8129-0A40-45eb-B0DC-09E8C6CDDE9D";
                // Classes again for the next extension GUID.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This GUID has lowercase letters, and the match ignores case.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the next extension GUID.
                Remove_Process.WaitForExit();

                //8BA2F157-CC2D-4d7a-BE0B-99C53DB78F10, NbDoc Exporter, Class Extension Registry (X86 & X64)
                component_Removed = "8BA2F157-CC2D-4d7a-BE0B-99C53DB78F10";
                // Classes again for the next extension GUID.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This command differs only in the GUID text.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the next extension GUID.
                Remove_Process.WaitForExit();

                //8C24BE77-7E9E-4d5c-85F7-EFC393B5FEC4, Cassie Ink Serializer, Class Extension Registry (X86 & X64)
                component_Removed = "8C24BE77-7E9E-4d5c-85F7-EFC393B5FEC4";
                // Classes again for the next extension GUID.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // Keys found by the scan are deleted together with their subkeys.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the next extension GUID.
                Remove_Process.WaitForExit();

                //AFE0D06B-E242-47ea-A987-74EB2D1030E6, Cassie Microsoft Ink, Class Extension Registry (X86 & X64)
                component_Removed = "AFE0D06B-E242-47ea-A987-74EB2D1030E6";
                // Classes again for the next extension GUID.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This command differs only in the GUID text.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the last extension GUID.
                Remove_Process.WaitForExit();

                //FC138128-D766-4f2a-9EA6-6C88E3EC2301, Markup, Class Extension Registry (X86 & X64)
                component_Removed = "FC138128-D766-4f2a-9EA6-6C88E3EC2301";
                // Classes again for the last extension GUID.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // When no key contains the GUID, nothing is deleted and the process just exits.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This ends the class extension keys.
                Remove_Process.WaitForExit();

                #endregion " Class Extension Registry "

                //-------

                #region " Other Registry "

                //Nbdoc.NB, NB Registry (X86 & X64)
                component_Removed = "Nbdoc.NB";
                // Contains-style matching means that a key such as Nbdoc.NB.1 also contains
                // Nbdoc.NB and is deleted.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This uses the same loop as the class searches above.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the next name.
                Remove_Process.WaitForExit();

                //Nbdoc.Stationery, Stationery Registry (X86 & X64)
                component_Removed = "Nbdoc.Stationery";
                // Nbdoc.Stationery is searched in Classes.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This command differs only in the search text.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the next name.
                Remove_Process.WaitForExit();

                //NbDocCstg.NbDocCstg, Cassie Storage Registry (X86 & X64)
                component_Removed = "NbDocCstg.NbDocCstg";
                // NbDocCstg.NbDocCstg is searched in Classes.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // Keys whose names contain the text at any depth below Classes are deleted.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the next name.
                Remove_Process.WaitForExit();

                //NbImage.Nb, NbImage Registry (X86 & X64)
                component_Removed = "NbImage.Nb";
                // NbImage.Nb is searched in Classes.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This command differs only in the search text.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the next name.
                Remove_Process.WaitForExit();

                //NbTextLayout.Nb, NbTextLayout Registry (X86 & X64)
                component_Removed = "NbTextLayout.Nb";
                // NbTextLayout.Nb is searched in Classes.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // Matching ignores case, so differently cased key names are deleted as well.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the lowercase GUIDs.
                Remove_Process.WaitForExit();

                //5d8539fa-9e3b-459f-8118-020b5ef1796e, PLM Plugin, GUID Registry (X86 & X64)
                component_Removed = "5d8539fa-9e3b-459f-8118-020b5ef1796e";
                // This GUID is written in lowercase; the case-insensitive search still matches an
                // uppercase spelling in a key name.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This command differs only in the search text.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the next GUID.
                Remove_Process.WaitForExit();

                //a81d181b-0fd4-4442-91a1-b6febfaf1dc6, OX Core System Plugin, GUID Registry (X86 & X64)
                component_Removed = "a81d181b-0fd4-4442-91a1-b6febfaf1dc6";
                // Another lowercase GUID searched in Classes.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // A key removed here takes its subkeys with it.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the next name.
                Remove_Process.WaitForExit();

                //JNTFilter.JNTFilter, JNTFilter Registry (X86 & X64)
                component_Removed = "JNTFilter.JNTFilter";
                // JNTFilter.JNTFilter is searched in Classes.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This command differs only in the search text.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the next GUID.
                Remove_Process.WaitForExit();

                //501D5FC6-FEA2-4453-B1CF-17E462143EE6, JNT Saver Registry (X86 & X64)
                component_Removed = "501D5FC6-FEA2-4453-B1CF-17E462143EE6";
                // An uppercase GUID searched in Classes.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This command differs only in the search text.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits before the last search.
                Remove_Process.WaitForExit();

                //3697C5FA-60DD-4B56-92D4-74A569205C16, Journal Will Be Service Registry (X86 & X64)
                component_Removed = "3697C5FA-60DD-4B56-92D4-74A569205C16";
                // This is the same GUID that was searched under CTF\TIP earlier, now searched
                // under Classes.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This is the last command built on Remove_Process in this method.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // The wait has to come before Close, so that the final deletion is complete when
                // the process is released.
                Remove_Process.WaitForExit();
                // Close releases the resources tied to the last started process. It is reached
                // only when every step completed without an exception; the catch path does not
                // call it.
                Remove_Process.Close();


                #endregion " Other Registry "
            }
            catch (Exception e)
            {
                // e.Message and a newline are appended rather than assigned, so messages from
                // earlier failures stay in the box; the empty strings add nothing.
                tBox_Result_Error_Solution_Max.Text += "" + e.Message + "" + Environment.NewLine;
                // RemoverApply_Error runs after the message has been recorded, so the error box
                // already holds the text when it is called.
                RemoverApply_Error();
            }
            // This runs after either the try block or the catch, so totalCompo is reported even
            // when a step threw and later steps were skipped.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion "Tablet PC Journal"

        #endregion "Remove Accessories"
    }
}
