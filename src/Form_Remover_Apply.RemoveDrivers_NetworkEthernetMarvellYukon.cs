/*
 * Deletes every folder, file and registry key whose name contains "netmyk" or "ykinx" from a
 * mounted Windows image, and optionally deletes those containing "netmyk" from a mounted boot
 * image. It does this by running a series of command lines through the shared Remove_Process. Each
 * step sets the fields component_Removed and folder_Removed, builds one command line from them,
 * starts it and waits, so the steps run strictly one after another in the order written. Every
 * command line finds its matches, uses SetACL.exe from Folder_Apps to make the Administrators
 * group owner with full control, and then deletes each match. Any exception ends the remaining
 * steps and is handed to RemoverApply_Error, and progress is reported to bGW_RemoverApply whether
 * or not a step failed.
 */
using System;
using System.Windows.Forms;
using System.Resources;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Takes no input and returns nothing. It reads WR8_MountFolder, WR8_MountBootFolder,
        /// Folder_Apps and ActivateBootMount, so those must be set before the call. It writes
        /// component_Removed and folder_Removed, which hold the last step's values afterward.
        /// </summary>
        private void RemoveDrivers_NetworkEthernetMarvellYukon()
        {
            // Holds the caught exception; it stays null when every step starts and finishes
            // without throwing.
            Exception eR = null;
            // Filled from the exception text in the catch block; it is local, so its value ends
            // with this method.
            string message = null;

            // One try covers all steps, so an exception in any Start or WaitForExit skips every
            // step after it; no step is retried.
            try
            {
                
                // Search text for the first eight steps. It is used as a literal substring for
                // findstr and, wrapped in asterisks, as a wildcard pattern for WHERE and REG
                // QUERY.
                component_Removed = "netmyk";
                // Relative to the mount folder: the command joins WR8_MountFolder, a backslash and
                // this value, so a mount folder of C:\Mount gives the search root
                // C:\Mount\Windows\WinSxS.
                folder_Removed = @"Windows\WinSxS";
                // Directory pass: DIR /A:D /B /S lists every subdirectory below the root as a full
                // path, and findstr /C: keeps lines containing component_Removed literally, so
                // ...\x_netmyk_y passes and ...\x_other_y does not. findstr tests the whole path,
                // so subfolders of a matching folder match too. FOR /F with tokens=* and no
                // delimiters hands each whole line, spaces included, to %X; ^ keeps the pipe
                // inside the quoted inner command. SetACL first makes S-1-5-32-544, the built-in
                // Administrators group, owner recursively, then grants it full control, and only
                // then does RD /S /Q remove the tree.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + "\\" + folder_Removed + '"' + @" ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + @" & RD /S /Q " + '"' + @"%X" + '"';
                // Start returns without waiting; the WaitForExit after each step holds the method
                // until the process ends, so no two commands run at once.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same root as the directory pass; because that pass ran first, this file pass
                // sees only matching files left outside the folders already removed.
                folder_Removed = @"Windows\WinSxS";
                // File pass: WHERE /r lists, with full paths, each file below the root whose name
                // matches *component_Removed*, so a_netmyk.cat matches and netmy.cat does not.
                // After the same two SetACL calls, DEL /F /Q /A:A deletes the file. /F includes
                // read-only files, and /A:A limits deletion to files with the archive attribute
                // set, so a matched file without that attribute stays.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + "\\" + folder_Removed + '"' + @" " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same directory pass as the WinSxS one, over the driver store's FileRepository
                // tree, where each match is a whole folder.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + "\\" + folder_Removed + '"' + @" ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + @" & RD /S /Q " + '"' + @"%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // File pass over Windows\Inf and its subfolders, with the same SetACL and DEL
                // steps as the WinSxS file pass.
                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + "\\" + folder_Removed + '"' + @" " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Runs after the FileRepository directory pass, so it reaches matching files in
                // the rest of DriverStore plus any left in FileRepository outside removed folders.
                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + "\\" + folder_Removed + '"' + @" " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // No mount folder is joined for registry steps; the key path is used as given, so
                // the image's hive must already be loaded at HKLM\WR8_Software for REG QUERY to
                // return anything.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                // REG QUERY /S /K /F searches key names only, not values or data, recursively
                // under the root for *component_Removed*, and FOR /F passes each output line to
                // %X. SetACL with -ot reg takes ownership of that key and its subkeys and grants
                // full control, then REG DELETE /F removes the key without a prompt. FOR /F
                // collects the whole listing first, so a REG DELETE on a subkey whose matching
                // parent was already deleted finds nothing to remove.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same registry pass over the Services keys of ControlSet001 in the loaded system
                // hive; no other control set is searched.
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same registry pass over the DriverDatabase key of the loaded system hive, the
                // last of the eight netmyk steps.
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Switches the search text; the next eight steps repeat the netmyk steps in the
                // same order and with the same roots, now matching ykinx.
                component_Removed = "ykinx";
                folder_Removed = @"Windows\WinSxS";
                // Each command line below is built by the same concatenation as its netmyk twin,
                // with only component_Removed differing, so a change to one template has to be
                // made to both.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + "\\" + folder_Removed + '"' + @" ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + @" & RD /S /Q " + '"' + @"%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + "\\" + folder_Removed + '"' + @" " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + "\\" + folder_Removed + '"' + @" ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + @" & RD /S /Q " + '"' + @"%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + "\\" + folder_Removed + '"' + @" " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + "\\" + folder_Removed + '"' + @" " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry steps for ykinx follow, over Setup, Services and DriverDatabase,
                // matching the netmyk ones.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close releases the process resources after the last image step; the boot steps
                // below keep using the same Remove_Process object with new Arguments.
                Remove_Process.Close();
                // The boot-image steps run only when ActivateBootMount is checked.
                if (ActivateBootMount.Checked)
                {
                    // Resets the search text, which still holds ykinx; only netmyk is searched in
                    // the boot image, so ykinx entries there are left in place.
                    component_Removed = "netmyk";
                    // Boot steps join WR8_MountBootFolder instead of WR8_MountFolder, so with
                    // C:\MountBoot the root is C:\MountBoot\Windows\System32. This directory pass
                    // covers all of System32, DriverStore included, not FileRepository alone.
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountBootFolder + "\\" + folder_Removed + '"' + @" ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + @" & RD /S /Q " + '"' + @"%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Directory pass over WinSxS in the boot image, with the same command shape as
                    // the image's.
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountBootFolder + "\\" + folder_Removed + '"' + @" ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + @" & RD /S /Q " + '"' + @"%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Unlike the image steps, the boot file passes cover Inf, all of System32 and
                    // WinSxS\Manifests, with no separate DriverStore pass since System32 contains
                    // it.
                    folder_Removed = @"Windows\Inf";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + "\\" + folder_Removed + '"' + @" " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Runs after the System32 directory pass, so it only sees matching files
                    // outside the folders already removed.
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + "\\" + folder_Removed + '"' + @" " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Limited to the Manifests subfolder; matching files elsewhere in the boot
                    // image's WinSxS are not searched by name.
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + "\\" + folder_Removed + '"' + @" " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Written with the full root name HKEY_LOCAL_MACHINE; REG accepts it and the
                    // short HKLM alike, so this step searches the boot software hive the same way
                    // as the others.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Boot-only step: searches the SideBySide\Winners keys, which have no
                    // counterpart in the image steps.
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Services and, next, DriverDatabase of the boot system hive, as in the image
                    // steps but under WR8_Boot_System.
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + '"' + Folder_Apps + @"\SetACL.exe" + '"' + @" -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Releases the process again after the last boot step; being inside the if, it
                    // runs only when the boot steps ran.
                    Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // Reached when any Start or WaitForExit throws, for example when the process
                // cannot be started; component_Removed and folder_Removed then still name the step
                // that failed.
                eR = ex;
                message = eR.Message + "";
                // Called once per failure; nothing after it resumes the steps, so those after the
                // failing one never run in this call.
                RemoverApply_Error();
            }

            // Outside the try, so progress is reported after all steps succeed and after a failure
            // alike; the value passed is totalCompo as it stands, not a count of steps done here.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
