/*
 * Deletes every folder, file and registry key whose name contains one driver component name from a
 * mounted Windows image, by running a series of cmd.exe command lines through the shared
 * Remove_Process object. Each step sets folder_Removed to a directory or registry path, then
 * builds a FOR /F loop that lists the matches and runs the same action on each one: SetACL makes
 * the built-in Administrators group the owner, grants it full control, and then the item is
 * deleted. Folder steps run first, then file steps, then registry steps, with WaitForExit at the
 * end of each group. When ActivateBootMount is checked, the whole sequence runs again against
 * WR8_MountBootFolder and the WR8_Boot_ hives. After either the normal path or the error path,
 * progress is reported to bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region "PRIVATE"

        /// <summary>
        /// Uses the form's shared fields component_Removed, folder_Removed and Remove_Process, so
        /// each step overwrites what the previous step left in them. StartInfo must already hold
        /// the executable this method's arguments are meant for, because only Arguments is set
        /// here.
        /// </summary>
        private void RemoveDrivers_StorageSmartArraySASandSATAController()
        {
                // A single try covers both the main image and the boot image, so an exception in
                // any step skips every step after it.
                try
                {
                        // This is the substring every search below looks for. DIR steps match it
                        // anywhere in the full path through findstr, and WHERE and REG steps match
                        // it inside a *name* wildcard.
                        component_Removed = "hpsamd";

                        // This path is relative and is joined to WR8_MountFolder below. The
                        // registry paths are used as they stand.
                        folder_Removed = "Windows" + @"\" + "System32" + @"\" + "DriverStore" + @"\" + "FileRepository";

                        // (char)34 is a double quote and (char)39 is a single quote. The single
                        // quotes make FOR /F run the inner command and read its output one line at
                        // a time, and "tokens=* delims= " hands each whole line to %X so that
                        // paths with spaces stay intact. The pipe is written as ^| so the outer
                        // cmd passes it into the inner command instead of splitting the line
                        // there. For example, with WR8_MountFolder "D:\M", the inner command
                        // becomes DIR /A:D /B /S
                        // "D:\M\Windows\System32\DriverStore\FileRepository" | findstr
                        // /C:"hpsamd".
                        Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN (" + (char)39 + "DIR /A:D /B /S " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + " ^| findstr /C:" + (char)34 + component_Removed + (char)34 + (char)39 + ") DO " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & RD /S /Q " + (char)34 + "%X" + (char)34 + " & RD /S /Q " + (char)34 + "%X" + (char)34;
                        // Start returns without waiting, so this command may still be running when
                        // the next step's arguments are set and Start is called again.
                        Remove_Process.Start();

                        // The second folder search walks the whole WinSxS tree with the same DIR
                        // and findstr loop, so any directory at any depth whose path contains the
                        // component name is taken over and removed.
                        folder_Removed = "Windows" + @"\" + "WinSxS";

                        // Same command as the first folder step. Only the root folder handed to
                        // DIR is different.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN (" + (char)39 + "DIR /A:D /B /S " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + " ^| findstr /C:" + (char)34 + component_Removed + (char)34 + (char)39 + ") DO " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & RD /S /Q " + (char)34 + "%X" + (char)34 + " & RD /S /Q " + (char)34 + "%X" + (char)34;
                        Remove_Process.Start();

                        // Blocks until the process started for WinSxS exits, which ends the folder
                        // group before the file deletions start.
                        Remove_Process.WaitForExit();

                        // File steps use WHERE /r in place of DIR. It recurses from the root and
                        // prints the full path of each file whose name matches *component*.
                        folder_Removed = "Windows" + @"\" + "Inf";

                        // For files, SetACL runs with -ot file and the item is removed with DEL /F
                        // /Q /A:A. /F forces read-only files, /Q suppresses the prompt, and /A:A
                        // selects only files that have the archive attribute, so a matching file
                        // without it is not deleted by this command.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN (" + (char)39 + "WHERE /r " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + " " + (char)34 + "*" + component_Removed + "*" + (char)34 + (char)39 + ") DO " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & DEL /F /Q /A:A " + (char)34 + "%X" + (char)34;
                        Remove_Process.Start();

                        // The Drivers folder is searched by file name pattern, not with findstr,
                        // so only names containing the component count here, not parent directory
                        // names.
                        folder_Removed = "Windows" + @"\" + "System32" + @"\" + "Drivers";

                        Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN (" + (char)39 + "WHERE /r " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + " " + (char)34 + "*" + component_Removed + "*" + (char)34 + (char)39 + ") DO " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & DEL /F /Q /A:A " + (char)34 + "%X" + (char)34;
                        Remove_Process.Start();

                        // The whole DriverStore tree is searched here, which includes
                        // FileRepository. Files left there after the folder step above can still
                        // be matched.
                        folder_Removed = "Windows" + @"\" + "System32" + @"\" + "DriverStore";

                        Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN (" + (char)39 + "WHERE /r " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + " " + (char)34 + "*" + component_Removed + "*" + (char)34 + (char)39 + ") DO " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & DEL /F /Q /A:A " + (char)34 + "%X" + (char)34;
                        Remove_Process.Start();

                        // The Manifests search is the last file step, and it is followed by a
                        // wait.
                        folder_Removed = "Windows" + @"\" + "WinSxS" + @"\" + "Manifests";

                        Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN (" + (char)39 + "WHERE /r " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + " " + (char)34 + "*" + component_Removed + "*" + (char)34 + (char)39 + ") DO " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & DEL /F /Q /A:A " + (char)34 + "%X" + (char)34;
                        Remove_Process.Start();

                        // Blocks until the Manifests command exits, so the file group finishes
                        // before the registry keys are searched.
                        Remove_Process.WaitForExit();

                        // Registry paths use the HKLM abbreviation, which REG accepts. They are
                        // not joined to a mount folder, so these keys must already be present
                        // under HKLM when the command runs.
                        folder_Removed = "HKLM" + @"\" + "WR8_Software" + @"\" + "Microsoft" + @"\" + "Windows" + @"\" + "CurrentVersion" + @"\" + "SideBySide" + @"\" + "Winners";

                        // REG QUERY /S /K /F "*name*" searches subkeys recursively and matches key
                        // names only, not value names or data. For each line it prints, SetACL
                        // runs with -ot reg to take ownership and grant full control, and then REG
                        // DELETE /F removes the key and everything under it without a prompt.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN (" + (char)39 + "REG QUERY " + (char)34 + folder_Removed + (char)34 + " /S /K /F " + (char)34 + "*" + component_Removed + "*" + (char)34 + (char)39 + ") DO " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & REG DELETE " + (char)34 + "%X" + (char)34 + " /F";
                        Remove_Process.Start();

                        // The Setup subtree is searched with the same key-name pattern.
                        folder_Removed = "HKLM" + @"\" + "WR8_Software" + @"\" + "Microsoft" + @"\" + "Windows" + @"\" + "CurrentVersion" + @"\" + "Setup";

                        Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN (" + (char)39 + "REG QUERY " + (char)34 + folder_Removed + (char)34 + " /S /K /F " + (char)34 + "*" + component_Removed + "*" + (char)34 + (char)39 + ") DO " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & REG DELETE " + (char)34 + "%X" + (char)34 + " /F";
                        Remove_Process.Start();

                        // Only ControlSet001 is searched, so matching keys in other control sets
                        // are left in place.
                        folder_Removed = "HKLM" + @"\" + "WR8_System" + @"\" + "ControlSet001" + @"\" + "Services";

                        Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN (" + (char)39 + "REG QUERY " + (char)34 + folder_Removed + (char)34 + " /S /K /F " + (char)34 + "*" + component_Removed + "*" + (char)34 + (char)39 + ") DO " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & REG DELETE " + (char)34 + "%X" + (char)34 + " /F";
                        Remove_Process.Start();

                        // DriverDatabase is the last registry step for the main image, and it is
                        // followed by the final wait.
                        folder_Removed = "HKLM" + @"\" + "WR8_System" + @"\" + "DriverDatabase";

                        Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN (" + (char)39 + "REG QUERY " + (char)34 + folder_Removed + (char)34 + " /S /K /F " + (char)34 + "*" + component_Removed + "*" + (char)34 + (char)39 + ") DO " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & REG DELETE " + (char)34 + "%X" + (char)34 + " /F";
                        Remove_Process.Start();

                        // Waits for the DriverDatabase command, the last one started for the main
                        // image.
                        Remove_Process.WaitForExit();

                        // Releases the resources tied to the last started process. The boot
                        // section that follows sets Arguments again and calls Start on this same
                        // object.
                        Remove_Process.Close();

                        //Boot System

                        if (ActivateBootMount.Checked == true)
                        {
                                // Assigns the same value again, so the boot image is searched for
                                // the same component name as the main image.
                                component_Removed = "hpsamd";

                                // Here the folder search starts at System32, which takes in
                                // DriverStore, Drivers and every other System32 subtree, where the
                                // main image started at FileRepository.
                                folder_Removed = "Windows" + @"\" + "System32";

                                // Same folder command as the main image, except the root comes
                                // from WR8_MountBootFolder.
                                Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN (" + (char)39 + "DIR /A:D /B /S " + (char)34 + WR8_MountBootFolder + @"\" + folder_Removed + (char)34 + " ^| findstr /C:" + (char)34 + component_Removed + (char)34 + (char)39 + ") DO " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & RD /S /Q " + (char)34 + "%X" + (char)34 + " & RD /S /Q " + (char)34 + "%X" + (char)34;
                                Remove_Process.Start();

                                folder_Removed = "Windows" + @"\" + "WinSxS";

                                Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN (" + (char)39 + "DIR /A:D /B /S " + (char)34 + WR8_MountBootFolder + @"\" + folder_Removed + (char)34 + " ^| findstr /C:" + (char)34 + component_Removed + (char)34 + (char)39 + ") DO " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & RD /S /Q " + (char)34 + "%X" + (char)34 + " & RD /S /Q " + (char)34 + "%X" + (char)34;
                                Remove_Process.Start();

                                // Ends the boot folder group before the boot file deletions start.
                                Remove_Process.WaitForExit();

                                // The boot file steps repeat the Inf, System32 and Manifests
                                // searches with WHERE /r and DEL /F /Q /A:A.
                                folder_Removed = "Windows" + @"\" + "Inf";

                                Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN (" + (char)39 + "WHERE /r " + (char)34 + WR8_MountBootFolder + @"\" + folder_Removed + (char)34 + " " + (char)34 + "*" + component_Removed + "*" + (char)34 + (char)39 + ") DO " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & DEL /F /Q /A:A " + (char)34 + "%X" + (char)34;
                                Remove_Process.Start();

                                // Searching all of System32 for files covers both the Drivers
                                // folder and the DriverStore folder that the main image searches
                                // one at a time.
                                folder_Removed = "Windows" + @"\" + "System32";

                                Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN (" + (char)39 + "WHERE /r " + (char)34 + WR8_MountBootFolder + @"\" + folder_Removed + (char)34 + " " + (char)34 + "*" + component_Removed + "*" + (char)34 + (char)39 + ") DO " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & DEL /F /Q /A:A " + (char)34 + "%X" + (char)34;
                                Remove_Process.Start();

                                folder_Removed = "Windows" + @"\" + "WinSxS" + @"\" + "Manifests";

                                Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN (" + (char)39 + "WHERE /r " + (char)34 + WR8_MountBootFolder + @"\" + folder_Removed + (char)34 + " " + (char)34 + "*" + component_Removed + "*" + (char)34 + (char)39 + ") DO " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot file -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & DEL /F /Q /A:A " + (char)34 + "%X" + (char)34;
                                Remove_Process.Start();

                                // Waits for the boot Manifests command before the boot registry
                                // keys are touched.
                                Remove_Process.WaitForExit();

                                // This path spells out HKEY_LOCAL_MACHINE, while the other boot
                                // paths use HKLM. REG QUERY accepts both forms for the same root.
                                folder_Removed = "HKEY_LOCAL_MACHINE" + @"\" + "WR8_Boot_Software" + @"\" + "Microsoft" + @"\" + "Windows" + @"\" + "CurrentVersion" + @"\" + "Setup";

                                // The boot registry steps target the WR8_Boot_Software and
                                // WR8_Boot_System hives. Setup is searched first here, before
                                // SideBySide Winners, which is the reverse of the main image
                                // order.
                                Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN (" + (char)39 + "REG QUERY " + (char)34 + folder_Removed + (char)34 + " /S /K /F " + (char)34 + "*" + component_Removed + "*" + (char)34 + (char)39 + ") DO " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & REG DELETE " + (char)34 + "%X" + (char)34 + " /F";
                                Remove_Process.Start();

                                // Matching keys under SideBySide Winners are deleted with the same
                                // ownership and ACL steps as the main image.
                                folder_Removed = "HKLM" + @"\" + "WR8_Boot_Software" + @"\" + "Microsoft" + @"\" + "Windows" + @"\" + "CurrentVersion" + @"\" + "SideBySide" + @"\" + "Winners";

                                Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN (" + (char)39 + "REG QUERY " + (char)34 + folder_Removed + (char)34 + " /S /K /F " + (char)34 + "*" + component_Removed + "*" + (char)34 + (char)39 + ") DO " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & REG DELETE " + (char)34 + "%X" + (char)34 + " /F";
                                Remove_Process.Start();

                                // As in the main image, only ControlSet001 under the boot System
                                // hive is searched.
                                folder_Removed = "HKLM" + @"\" + "WR8_Boot_System" + @"\" + "ControlSet001" + @"\" + "Services";

                                Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN (" + (char)39 + "REG QUERY " + (char)34 + folder_Removed + (char)34 + " /S /K /F " + (char)34 + "*" + component_Removed + "*" + (char)34 + (char)39 + ") DO " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & REG DELETE " + (char)34 + "%X" + (char)34 + " /F";
                                Remove_Process.Start();

                                folder_Removed = "HKLM" + @"\" + "WR8_Boot_System" + @"\" + "DriverDatabase";

                                // This is the last command in the boot sequence, and its arguments
                                // follow the same REG QUERY and REG DELETE pattern.
                                Remove_Process.StartInfo.Arguments = "/C FOR /F " + (char)34 + "tokens=* delims= " + (char)34 + " %X IN (" + (char)39 + "REG QUERY " + (char)34 + folder_Removed + (char)34 + " /S /K /F " + (char)34 + "*" + component_Removed + "*" + (char)34 + (char)39 + ") DO " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn setowner -ownr " + (char)34 + "n:S-1-5-32-544" + (char)34 + " -rec cont_obj -silent & " + Folder_Apps + @"\" + "SetACL.exe" + " -on " + (char)34 + "%X" + (char)34 + " -ot reg -actn ace -ace " + (char)34 + "n:S-1-5-32-544;p:full" + (char)34 + " -rec cont_obj -silent & REG DELETE " + (char)34 + "%X" + (char)34 + " /F";
                                Remove_Process.Start();

                                // Waits for the boot DriverDatabase command to exit.
                                Remove_Process.WaitForExit();

                                // Releases the process resources a second time, after the boot
                                // image is done.
                                Remove_Process.Close();
                        }
                }
                catch (Exception)
                {
                        // The exception itself is discarded. RemoverApply_Error is called with no
                        // details, and control then goes on to the progress report below.
                        RemoverApply_Error();
                }

                // Runs after both the normal path and the catch path. It passes totalCompo as the
                // progress value, so the worker gets the same report whether or not a step failed.
                this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion
    }
}
