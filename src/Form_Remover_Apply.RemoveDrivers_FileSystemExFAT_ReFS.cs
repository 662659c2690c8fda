/*
 * Strips the exFAT and ReFS file-system drivers from an offline Windows image mounted on disk, and
 * also from a mounted boot image when one is selected. Each of the two methods sets the shared
 * fields component_Removed and folder_Removed and builds a cmd command line from them into
 * Remove_Process.StartInfo.Arguments. It then starts that process and waits for it, so the steps
 * run strictly one after another. Every command finds matching folders, files or registry keys by
 * name, makes the built-in Administrators group (SID S-1-5-32-544) their owner, grants that group
 * full control and then deletes them. An exception ends the remaining steps and goes to
 * RemoverApply_Error, and in either case the method then reports progress to bGW_RemoverApply.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Directory that must contain SetACL.exe; every command below runs it from this path.
        /// </summary>
        /// <summary>
        /// Value passed to ReportProgress when each removal method ends.
        /// </summary>
        /// <summary>
        /// Root of the mounted install image; the file folders searched below are relative to it.
        /// </summary>
        /// <summary>
        /// Root of the mounted boot image, used only when ActivateBootMount is checked.
        /// </summary>
        /// <summary>
        /// Name text to search for; it is matched as a substring, so every name containing it is
        /// hit.
        /// </summary>
        /// <summary>
        /// Relative folder or full registry key searched by the next command.
        /// </summary>
        /// <summary>
        /// ReportProgress throws InvalidOperationException unless WorkerReportsProgress is true.
        /// </summary>


        // -------------------------------------------------------------
        // RemoveDrivers_FileSystemExFAT: Removal of driver exFAT
        // -------------------------------------------------------------
        private void RemoveDrivers_FileSystemExFAT()
        {

            // Both locals are filled only in the catch block below; nothing outside this method
            // sees them.
            Exception e = null; string RemoverApply_Error_Message = null;

            // One try covers every step, so the first exception skips all later deletions,
            // including the whole boot image section, and goes straight to the catch.
            try
            {
                // Removing driver exFAT from Win Image ////////////////////////////////////////

                component_Removed  = "windows-exfat";
                // Winsxs holds a folder per component, so this first pass removes folders, not
                // single files, whose full path contains the search text at any depth.
                folder_Removed     = @"Windows\winsxs";

                // DIR /A:D /B /S lists every folder under the image's winsxs as a full path.
                // findstr /C: keeps lines containing the text, case-sensitively, and the ^ escapes
                // the pipe so it runs inside the FOR. FOR /F with tokens=* hands each whole line
                // to %X. Setting the owner first lets the following ACE grant succeed on protected
                // folders, and the grant lets RD delete them; -rec cont_obj applies both to every
                // subfolder and file. RD runs twice, so whatever the first pass leaves gets a
                // second attempt.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                // WaitForExit blocks until the command ends, so Arguments is not replaced while a
                // command still runs and each search sees what the previous one deleted.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Manifests holds loose files rather than component folders, so this folder gets a
                // file search and DEL instead of RD.
                folder_Removed     = @"Windows\winsxs\Manifests";

                // WHERE /r searches the folder and its subfolders for *name* and prints the full
                // path of each match. DEL /F also removes read-only files, but /A:A limits it to
                // files carrying the archive attribute, so a matching file without that attribute
                // stays. Owner and full control are set first, as for the folders above.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // A registry path, not a folder under the mount, so WR8_MountFolder is not
                // prefixed; the image's Software hive must already be loaded at HKLM\WR8_Software
                // when this runs.
                folder_Removed     = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // REG QUERY /S /K /F searches key names only, recursively, for *name*, and each
                // matching key path becomes %X. SetACL switches to -ot reg, and REG DELETE /F
                // removes the key with its subkeys without prompting.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();


                // A second component name, run through the same three places as above: winsxs
                // folders, manifest files and SideBySide Winners keys.
                component_Removed  = "windows-f..utilityexfatlibrary";
                folder_Removed     = @"Windows\winsxs";

                // Same folder pipeline as the first pass, now filtering winsxs paths on the new
                // component text.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed     = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed     = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // From here the short name exfat is used, so any file whose name merely contains
                // it matches. For example, exfat.sys and uexfat.dll both fit *exfat*, and
                // subfolders of System32 are searched as well.
                component_Removed  = "exfat";
                folder_Removed     = @"Windows\System32";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // SysWOW64 gets the same recursive file search and delete as System32.
                folder_Removed     = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                component_Removed  = "exfat";
                // Service keys live in the image's System hive, which must be loaded at
                // HKLM\WR8_System. REG QUERY /F ignores case unless /C is given, so keys named
                // exfat or exFAT both match.
                folder_Removed     = @"HKLM\WR8_System\ControlSet001\Services";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Releases the resources of the finished process; the boot section below sets new
                // arguments on the same object and starts it again.
                Remove_Process.Close();

                // Removing driver from Boot.wim ///////////////////////////////////////////////
  
                if (ActivateBootMount.Checked)
                {
                    // Runs only when ActivateBootMount is checked, with paths built from
                    // WR8_MountBootFolder. Only the short name exfat is used. Since findstr /C: is
                    // case-sensitive, the winsxs pass matches lower-case exfat, which also covers
                    // folders named windows-exfat.
                    component_Removed  = "exfat";
                    folder_Removed     = @"Windows\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Unlike the install image, the boot image's System32 is searched before
                    // Manifests, and SysWOW64 is not searched at all.
                    folder_Removed     = @"Windows\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed     = @"Windows\winsxs\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // The boot image's hives are expected at HKLM\WR8_Boot_Software and
                    // HKLM\WR8_Boot_System, kept apart from the install image's hives.
                    folder_Removed     = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed     = @"HKLM\WR8_Boot_System\ControlSet001\Services";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();
                    // Releases the last boot-image process before the try ends.
                    Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // Only exceptions thrown in this method, such as Start failing to launch the
                // process, land here. A command that runs but fails inside cmd raises nothing,
                // because exit codes are not read.
                e = ex;
                RemoverApply_Error_Message = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Placed after the try, so totalCompo is reported both after success and after a
            // caught failure; an exception thrown by this call itself is not caught here.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }


        // -------------------------------------------------------------
        // RemoveDrivers_FileSystemReFS: Removal of driver ReFS
        // -------------------------------------------------------------
        private void RemoveDrivers_FileSystemReFS()
        {

            Exception e = null; string RemoverApply_Error_Message = null;

            // Same structure as the exFAT method: one try, so the first exception skips every
            // later step, the boot section included.
            try
            {
                // Removing driver ReFS from Win Image ////////////////////////////////////////

                component_Removed  = "windows-refs";
                // Search text windows-refs is applied to winsxs folders, manifest files and
                // SideBySide Winners keys in the install image.
                folder_Removed     = @"Windows\winsxs";

                // Same DIR and findstr pipeline as for exFAT: owner, then full control, then two
                // RD passes on each folder whose path contains the text.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed     = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Needs the image's Software hive loaded at HKLM\WR8_Software, as in the exFAT
                // method.
                folder_Removed     = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();


                // Same name and places as the pass above. Each command searches afresh, so it acts
                // only on entries still present after the first pass.
                component_Removed  = "windows-refs";
                folder_Removed     = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed     = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed     = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // The short name refs matches any file name containing it, in System32 and all its
                // subfolders. For example, refs.sys fits *refs*, as would any longer name that
                // merely contains refs.
                component_Removed  = "refs";
                folder_Removed     = @"Windows\System32";
                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // SysWOW64 gets the same search and delete as System32.
                folder_Removed     = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Mixed-case ReFS; REG QUERY /F without /C ignores case, so this finds the same
                // keys that refs would.
                component_Removed  = "ReFS";
                folder_Removed     = @"HKLM\WR8_System\ControlSet001\Services";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Releases the install-image process before the optional boot-image section.
                Remove_Process.Close();

                // Removing driver from Boot.wim ///////////////////////////////////////////////
  
                if (ActivateBootMount.Checked)
                {
                    // Boot image section with lower-case refs. Because findstr /C: is
                    // case-sensitive, a winsxs folder path spelling it only in other casing is not
                    // matched by this pass.
                    component_Removed  = "refs";
                    folder_Removed     = @"Windows\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The boot image is searched for files in System32 before Manifests, and
                    // SysWOW64 is left alone.
                    folder_Removed     = @"Windows\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed     = @"Windows\winsxs\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // The boot image's Software hive must be loaded at HKLM\WR8_Boot_Software for
                    // this query to find anything.
                    folder_Removed     = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The boot image's System hive must be loaded at HKLM\WR8_Boot_System. Its
                    // Services keys are matched case-insensitively against *refs*.
                    folder_Removed     = @"HKLM\WR8_Boot_System\ControlSet001\Services";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();
                    // Releases the last boot-image process before the try ends.
                    Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // Catches the first exception from any step above; the steps after it in the try
                // are skipped.
                e = ex;
                RemoverApply_Error_Message = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Runs after success or a caught failure alike, reporting totalCompo to the worker.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
