/*
 * Removes the floppy-disk driver components flpydisk, sfloppy and floppydisk from an offline
 * Windows image mounted at WR8_MountFolder and, when ActivateBootMount is checked, from a second
 * image mounted at WR8_MountBootFolder. Each step sets the shared fields component_Removed and
 * folder_Removed, builds a cmd FOR /F loop from them into Remove_Process.StartInfo.Arguments,
 * starts the process and waits for it, so the steps run strictly one after another. Every matching
 * folder, file or registry key is first given to the built-in Administrators group with full
 * access through SetACL from Folder_Apps, and then deleted. An exception thrown by the C# calls
 * ends the sequence and calls RemoverApply_Error, and progress is reported to the background
 * worker at the end whether or not that happened.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs the removal in a fixed order. For each component name, directories whose path
        /// contains it go first, then single files found by WHERE, then registry keys found by
        /// name. The boot image block repeats this pattern with its own mount folder and hive
        /// names. Within a component, the directory steps come before the file searches, so files
        /// inside folders that were already removed are not searched again. Only the process start
        /// and wait are C# calls, so a command that fails inside cmd raises no exception here. The
        /// exit code is never read, and the sequence simply moves on to the next step.
        /// </summary>
        private void RemoveDrivers_FloppyDisk()
        {
            //Custom Component_Package
            try
            {
                // component_Removed is a field, not a local, so it keeps its value between steps.
                // Every argument string reads it until it is next reassigned. Here it holds the
                // substring searched for in the next eight steps.
                component_Removed = "flpydisk";
                // For file steps, folder_Removed is a path relative to the mount root and is
                // joined after WR8_MountFolder with a backslash, so it must not begin with a
                // backslash itself. For REG steps it holds a full registry key path instead.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

                // Removing flpydisk Driver
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // The arguments use cmd syntax. DIR /A:D /B /S lists every directory under the
                // mounted FileRepository as a bare full path. The escaped ^| passes that list to
                // findstr /C:, which keeps the lines that contain the component name as a literal
                // substring. tokens=* with empty delims puts the whole line into %X, so paths with
                // spaces stay intact. For each match, SetACL makes S-1-5-32-544, the built-in
                // Administrators SID, the owner and grants it full access recursively. RD /S /Q
                // then removes the folder tree. The & operator runs each command even if the one
                // before it failed.
                Remove_Process.Start();
                // WaitForExit blocks until cmd and the whole FOR loop have finished. The next step
                // reuses the same Process object with new arguments, so it starts only after these
                // deletions are done.
                Remove_Process.WaitForExit();

                //Opened Temporary
                folder_Removed = "Windows\\winsxs";

                // Removing flpydisk Driver (Opened Temporary)
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // The FileRepository loop above is awaited before this loop starts, so the two
                // do not overlap. The WaitForExit below is where the group is expected
                // to finish before the Inf and file steps build new commands.
                Remove_Process.Start();

                //Closed Temporary
                Remove_Process.WaitForExit();

                ////////////////////////////////////////////////
                //Reset and Start Fresh

                folder_Removed = "Windows\\Inf";

                // Removing flpydisk Driver Inf
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // WHERE /r searches Windows\Inf recursively for file names that match *flpydisk*
                // and prints their full paths. For example, with WR8_MountFolder set to D:\Mount
                // it searches D:\Mount\Windows\Inf, and any .inf or other file whose name contains
                // the string is listed. If nothing matches, WHERE writes only to stderr, FOR /F
                // receives no lines and nothing is deleted. DEL /F /Q deletes read-only files
                // without a prompt, but /A:A selects only files that carry the archive attribute.
                Remove_Process.Start();
                // Ends the Inf step before the wider System32 search begins.
                Remove_Process.WaitForExit();

                //Reset and Start Fresh
                folder_Removed = "Windows\\System32";

                // Removing flpydisk Driver Dll
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // The same pattern now covers all of System32 recursively. That takes in driver
                // binaries and any remaining file under DriverStore whose name contains the
                // string. Files deleted by earlier steps are simply not found again.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Reset and Start Fresh
                folder_Removed = "Windows\\winsxs\\Manifests";

                // Removing flpydisk Driver Manifests
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // Manifest files sit inside Windows\winsxs\Manifests. That folder's own path does
                // not contain the component name, so the DIR step on winsxs leaves these files in
                // place, and this search deletes them one by one.
                Remove_Process.Start();

                //Closed Temporary
                Remove_Process.WaitForExit();

                ////////////////////////////////////////////////
                //Reset and Start Fresh
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion";

                // Removing flpydisk Driver CurrentVersion
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
 "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // REG steps pass folder_Removed to REG QUERY without a mount root, because it is
                // already a key path under HKLM. The image's software hive must be present as
                // HKLM\WR8_Software, or the query lists no keys and the loop does nothing. /S
                // recurses, /K matches key names only, and /F supplies the *flpydisk* pattern.
                // SetACL with -ot reg takes ownership and grants full access, then REG DELETE /F
                // removes the key and its subkeys without asking.
                Remove_Process.Start();
                // The three key searches for flpydisk each wait in turn, so each REG QUERY sees
                // the hive as the previous deletion left it.
                Remove_Process.WaitForExit();

                //Reset and Start Fresh
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";

                // Removing flpydisk Driver Services
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
             "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Service keys under ControlSet001 of the hive mounted as WR8_System are searched
                // by name. A service key whose name contains flpydisk is deleted together with
                // everything beneath it.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Reset and Start Fresh
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";

                // Removing flpydisk Driver DriverPackages
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
           "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // DriverDatabase is the last key searched for flpydisk. Because /K limits matching
                // to key names, values that mention the driver inside keys with other names are
                // left alone.
                Remove_Process.Start();

                //Closed Temporary
                Remove_Process.WaitForExit();


                ////////////////////////////////////////////////

                //Reset and Start Fresh

                component_Removed = "sfloppy";
                // sfloppy gets no DIR steps and no Inf or Manifests search. Its steps are one
                // System32 file search plus the same three key searches. Both fields are read only
                // when an argument string is built, so both must be set before the next string is
                // assigned.
                folder_Removed = "Windows\\System32";

                // Removing sfloppy Driver Dll
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // The match is a substring, so *sfloppy* picks up any file under System32, at any
                // depth, whose name contains sfloppy.
                Remove_Process.Start();
                // Waits for the sfloppy file deletions before the registry searches start.
                Remove_Process.WaitForExit();

                //Reset and Start Fresh
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion";

                // Removing sfloppy Driver CurrentVersion
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // This is the same CurrentVersion key-name search as for flpydisk, now with the
                // *sfloppy* pattern.
                Remove_Process.Start();

                //Closed Temporary
                Remove_Process.WaitForExit();

                //Reset and Start Fresh
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";

                // Removing sfloppy Driver Services
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
         "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Deletes service keys whose names contain sfloppy from the WR8_System hive's
                // ControlSet001.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Reset and Start Fresh
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";

                // Removing sfloppy Driver DriverPackages
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
           "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Ends the sfloppy block. Every step above has finished before component_Removed
                // is switched to floppydisk.
                Remove_Process.Start();

                //Closed Temporary
                Remove_Process.WaitForExit();


                ////////////////////////////////////////////////

                //Reset and Start Fresh
                component_Removed = "floppydisk";
                // floppydisk repeats the five filesystem steps used for flpydisk and has no
                // registry steps in the main image. Because findstr /C: matches substrings, this
                // name does not match flpydisk paths, and sfloppy paths do not contain it either,
                // so the three blocks work on separate sets of matches.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

                // Removing floppydisk Driver
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // findstr without /I compares case-sensitively. Only directory paths that contain
                // floppydisk in exactly this letter case are listed and removed.
                Remove_Process.Start();
                // Waits for the FileRepository removals so the winsxs search that follows runs on
                // its own.
                Remove_Process.WaitForExit();

                //Reset and Start Fresh
                folder_Removed = "Windows\\winsxs";

                // Removing floppydisk Driver
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // winsxs is searched with DIR, so component folders under it whose path contains
                // floppydisk are removed as whole trees.
                Remove_Process.Start();

                //Closed Temporary
                Remove_Process.WaitForExit();

                ////////////////////////////////////////////////
                //Reset and Start Fresh

                folder_Removed = "Windows\\Inf";

                // Removing floppydisk Driver Inf
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // Inf files whose names contain floppydisk are taken over and deleted. Those
                // without the archive attribute are not selected by DEL /A:A.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Reset and Start Fresh
                folder_Removed = "Windows\\System32";

                // Removing floppydisk Driver Dll
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // System32 is searched again, this time for file names containing floppydisk.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Reset and Start Fresh
                folder_Removed = "Windows\\winsxs\\Manifests";

                // Removing floppydisk Driver Manifests
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // This is the last step of the main image. The Close that follows releases the
                // process resources once this wait returns.
                Remove_Process.Start();

                //Closed Temporary
                Remove_Process.WaitForExit();

                // Reset Remove_Process
                Remove_Process.Close();

                ///////////////////////////////////////////////
                
                /////////////////////////////////////////////
                ///          Boot Image Area Impor        ///
                /////////////////////////////////////////////


                //  Boot Image Extention

                if (ActivateBootMount.Checked == true)
                {

                    // Removing flpydisk
                    component_Removed = "flpydisk";
                    // The boot image block reads the same fields, but joins folder_Removed to
                    // WR8_MountBootFolder and uses the WR8_Boot_Software and WR8_Boot_System hive
                    // names. Its first DIR search starts at Windows\System32, not at
                    // DriverStore\FileRepository. Since DIR /S recurses, it covers FileRepository
                    // and any other directory under System32 whose path contains flpydisk.
                    folder_Removed = "Windows\\System32";


                    // Removing flpydisk Driver
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
           "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                    // FOR /F collects the whole DIR list before the loop runs. So when a parent
                    // directory matched, the subdirectories listed after it are already gone by
                    // the time the loop reaches them, and their SetACL and RD commands find
                    // nothing.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    //Opened Temporary
                    folder_Removed = "Windows\\winsxs";

                    // Removing flpydisk Driver (Opened Temporary)
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
          "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // Waits for the winsxs directory removals in the boot image before the file
                    // searches run.
                    Remove_Process.Start();

                    //Closed Temporary
                    Remove_Process.WaitForExit();

                    ////////////////////////////////////////////////
                    //Reset and Start Fresh

                    folder_Removed = "Windows\\Inf";

                    // Removing flpydisk Driver Inf
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
               "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    // This is the Inf file search again, in the same form as for the main image
                    // but rooted at WR8_MountBootFolder.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    //Reset and Start Fresh
                    folder_Removed = "Windows\\System32";

                    // Removing flpydisk Driver Dll
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    // Searches all of the boot image's System32 for file names containing
                    // flpydisk.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    //Reset and Start Fresh
                    folder_Removed = "Windows\\winsxs\\Manifests";

                    // Removing flpydisk Driver Manifests
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
          "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    // Manifest files are deleted one by one, because their parent folder's path
                    // does not contain the component name.
                    Remove_Process.Start();

                    //Closed Temporary
                    Remove_Process.WaitForExit();

                    ////////////////////////////////////////////////
                    //Reset and Start Fresh
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";

                    // Removing flpydisk Driver CurrentVersion
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
            "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // This path spells the root as HKEY_LOCAL_MACHINE where other steps use HKLM,
                    // and REG accepts both forms. The search covers only CurrentVersion\Setup in
                    // the boot software hive, a narrower key than the CurrentVersion used for the
                    // main image.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    //Reset and Start Fresh
                    folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                    // Removing flpydisk Driver SideBySide Winners
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
            "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // Among the key searches in this method, only the boot image ones cover
                    // SideBySide\Winners. Keys there whose names contain flpydisk are deleted
                    // along with their subkeys.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    //Reset and Start Fresh
                    folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";

                    // Removing flpydisk Driver Services
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // Service keys whose names contain flpydisk are removed from ControlSet001 of
                    // the hive mounted as WR8_Boot_System.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    //Reset and Start Fresh
                    folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";

                    // Removing flpydisk Driver DriverPackages
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
               "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // Searches DriverDatabase in the boot system hive, the last flpydisk step in
                    // this block.
                    Remove_Process.Start();

                    //Closed Temporary
                    Remove_Process.WaitForExit();


                    ////////////////////////////////////////////////

                    //Reset and Start Fresh
                    component_Removed = "sfloppy";
                    // sfloppy in the boot image follows the main image pattern: one System32 file
                    // search and three key searches, with CurrentVersion\Setup in place of
                    // CurrentVersion.
                    folder_Removed = "Windows\\System32";

                    // Removing sfloppy Driver Dll
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    // Deletes files under the boot image's System32 whose names contain sfloppy.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    //Reset and Start Fresh
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";

                    // Removing sfloppy Driver CurrentVersion
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
           "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // Searches for keys with sfloppy in their names under CurrentVersion\Setup of
                    // the boot software hive.
                    Remove_Process.Start();

                    //Closed Temporary
                    Remove_Process.WaitForExit();

                    //Reset and Start Fresh
                    folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";

                    // Removing sfloppy Driver Services
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
               "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // Searches Services in the boot system hive for key names containing sfloppy.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    //Reset and Start Fresh
                    folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";

                    // Removing sfloppy Driver DriverPackages
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // Searches DriverDatabase in the boot system hive for key names containing
                    // sfloppy.
                    Remove_Process.Start();

                    //Closed Temporary
                    Remove_Process.WaitForExit();


                    ////////////////////////////////////////////////

                    //Reset and Start Fresh
                    component_Removed = "floppydisk";
                    // floppydisk in the boot image starts its directory search at System32, like
                    // flpydisk above. Unlike the main image, it also runs two key searches,
                    // SideBySide\Winners and DriverDatabase, and has no Services or Setup search.
                    folder_Removed = "Windows\\System32";

                    // Removing floppydisk Driver
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
               "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // Case-sensitive findstr matching applies here too: only directory paths with
                    // lowercase floppydisk are removed.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    //Reset and Start Fresh
                    folder_Removed = "Windows\\winsxs";

                    // Removing floppydisk Driver
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
          "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // Removes directory trees under the boot image's winsxs whose paths contain
                    // floppydisk.
                    Remove_Process.Start();

                    //Closed Temporary
                    Remove_Process.WaitForExit();

                    ////////////////////////////////////////////////
                    //Reset and Start Fresh

                    folder_Removed = "Windows\\Inf";

                    // Removing floppydisk Driver Inf
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    // Searches the boot image's Inf folder for file names containing floppydisk.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    //Reset and Start Fresh
                    folder_Removed = "Windows\\System32";

                    // Removing floppydisk Driver Dll
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
          "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    // Searches the boot image's System32 for file names containing floppydisk.
                    // Files inside directories removed by the earlier DIR step are no longer there
                    // to be found.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    //Reset and Start Fresh
                    folder_Removed = "Windows\\winsxs\\Manifests";

                    // Removing floppydisk Driver Manifests
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
          "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    // Manifests are searched after the winsxs directory step, for the same reason
                    // as in the other blocks.
                    Remove_Process.Start();

                    //Closed Temporary
                    Remove_Process.WaitForExit();

                    ////////////////////////////////////////////////
                    //Reset and Start Fresh
                    folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                    // Removing floppydisk Driver SideBySide Winners
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
          "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // Searches for key names containing floppydisk under SideBySide\Winners of the
                    // boot software hive.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    //Reset and Start Fresh
                    folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";

                    // Removing floppydisk Driver DriverPackages
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
            "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // DriverDatabase is the last key search in the method.
                    Remove_Process.Start();

                    //Closed Temporary
                    Remove_Process.WaitForExit();
                    // Releases the process resources after the final boot step, matching the Close
                    // at the end of the main image sequence.
                    Remove_Process.Close();

                }

            }
            catch (Exception e)
            {
                string Remover_info = "" + e.Message + "";
                // Catches any exception from the C# calls, such as a failing Process.Start. The
                // steps after the one that threw are skipped and RemoverApply_Error is called. The
                // totalCompo progress report after the try/catch runs whether or not this
                // happened.
                RemoverApply_Error();
            }

            //Updated Bar / Starting
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
