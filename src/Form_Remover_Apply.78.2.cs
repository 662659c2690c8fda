/*
 * Strips the driver components "netvf" and "netvg" from an offline Windows image mounted at
 * WR8_MountFolder and, when ActivateBootMount is checked, from a boot image mounted at
 * WR8_MountBootFolder. Each pass sets the shared fields component_Removed and folder_Removed,
 * writes a one-line cmd-style command into Remove_Process.StartInfo.Arguments, then starts the
 * process and waits, so passes run strictly one after another. A pass lists matching folders,
 * files or registry keys, runs SetACL from Folder_Apps on each hit to take ownership and grant
 * full access, and then deletes it. Registry passes read hives under HKLM with WR8_ names, which
 * this method queries but does not load. An exception skips the remaining passes and calls
 * RemoverApply_Error, and in every case the method ends by reporting totalCompo through
 * bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region NETWORK
        /// <summary>
        /// Removes the Ethernet VIA specific packages.
        /// </summary>
        private void RemoveDrivers_NetworkEthernetVIA()
        {
            // All passes share one try block, so a failure to start or wait on Remove_Process
            // abandons every later pass, including the whole boot image branch, and jumps to the
            // catch.
            try
            {
                //INSTALL IMAGE component_Removed
                component_Removed = "netvf";

                // Directory pass: DIR /A:D /B /S prints the full path of every folder below the
                // target, and findstr /C: keeps each line that contains the component name as a
                // literal substring anywhere in the path, not only in the last folder name.
                folder_Removed = "Windows\\winsxs";
                // FOR /F with tokens=* and an empty delims takes each output line whole into %X,
                // so paths with spaces survive; the single % works because this is a command line,
                // not a batch file, and ^| escapes the pipe so it runs inside the FOR query. The &
                // separators run the owner change, the ACE grant and the RD steps in sequence
                // whether or not the earlier one succeeded.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // Example: a folder winsxs\a_netvf_b and its subfolder a_netvf_b\c both match,
                // because the parent is listed first; RD /S /Q removes the whole tree on the
                // parent, and the later RD on the child finds nothing, so it fails without
                // stopping the loop.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // File pass on the same folder: it runs after the directory pass, so WHERE only
                // sees files that are still left after the matching folders have been removed.
                folder_Removed = "Windows\\winsxs";
                // WHERE /r searches the tree recursively for file names that match the wildcard
                // "*netvf*" and prints full paths. DEL /F /Q /A:A then deletes each path; /F
                // forces read-only files, and /A:A limits deletion to files with the archive
                // attribute set.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // If no file matches, WHERE prints nothing on standard output and the FOR body
                // never runs, so an already-clean image simply passes through.
                Remove_Process.Start();
                // WaitForExit ends this pass before the next Start reuses the process.
                Remove_Process.WaitForExit();

                // The driver store repository is cleared with the directory pass. Package folders
                // there whose names contain the component are removed as whole trees, together
                // with any matching nested folders.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Windows\Inf holds loose files rather than package folders, so only the file pass
                // is run here.
                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // File pass over the whole DriverStore, which also covers FileRepository, so it
                // catches matching files outside the folders that were already removed.
                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry pass: REG QUERY /S /K /F "*netvf*" searches key names only, recursively
                // under the given path, and prints full key paths that feed %X. If the hive is not
                // loaded, the error text goes to stderr, which FOR /F does not read, so nothing is
                // deleted.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                // SetACL runs with -ot reg on keys, and -rec cont_obj applies the owner and the
                // ACE to subkeys too, before REG DELETE /F removes the key and everything under it
                // without prompting.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Service keys in the mounted system hive's ControlSet001 whose names contain the
                // component are removed, so the image no longer registers a service by that name.
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // DriverDatabase keys are removed last for this component, after the matching
                // files and the service entries have been deleted.
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                //INSTALL IMAGE component_Removed
                component_Removed = "netvg";

                // Second component. It runs the same eight passes in the same order, because
                // component_Removed is the only input that changes; every command string reads the
                // field when it is built, so this assignment must come before the next Arguments
                // line.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // As with netvf, the file pass on winsxs follows the directory pass, so it sees
                // only what is left after the folder deletions.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // FileRepository directory pass for netvg. Matching uses findstr with no /I
                // switch, so the substring match is case-sensitive.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Inf file pass for netvg, using the same WHERE and DEL pattern as the netvf pass.
                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // DriverStore-wide file pass for netvg.
                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry passes for netvg go into the same three hive paths as for netvf: Setup,
                // Services, then DriverDatabase.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is the last install-image pass; after it the process is closed, before the
                // optional boot-image work begins.
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Close Remove_Process.exe instance for apply single update
                Remove_Process.Close();

                // The boot image is processed only when the ActivateBootMount checkbox is ticked.
                // Its paths are built from WR8_MountBootFolder and its registry passes use the
                // WR8_Boot_ hive names instead of the install-image ones.
                if (ActivateBootMount.Checked == true)
                {
                    //BOOT IMAGE component_Removed
                    component_Removed = "netvf";

                    // The boot image set differs from the install image: there is a directory pass
                    // on System32 and none on FileRepository, plus file passes on System32 and
                    // winsxs\Manifests.
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                    WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // winsxs directory pass in the boot image, removing component folders as whole
                    // trees.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                    WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Inf file pass in the boot image; only files with the archive attribute are
                    // deleted, because of /A:A.
                    folder_Removed = "Windows\\Inf";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                    WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // File pass over all of System32, so matching files anywhere below it are
                    // removed, including those in subfolders that the earlier directory pass left
                    // in place.
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                    WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Manifests is already inside winsxs, but the earlier winsxs pass in the boot
                    // image removed only folders, so matching manifest files are deleted here.
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                    WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // This key is written in the long HKEY_LOCAL_MACHINE form and the rest use
                    // HKLM; REG QUERY accepts both forms, so the search behaves the same way.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                    folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // SideBySide\Winners is searched only in the boot image; its subkeys whose
                    // names contain the component are deleted.
                    folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                    folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Service keys for the component are removed from the boot system hive's
                    // ControlSet001.
                    folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                    folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Final netvf pass in the boot image: DriverDatabase keys in the boot system
                    // hive.
                    folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                    folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    //BOOT IMAGE component_Removed
                    component_Removed = "netvg";

                    // netvg repeats the boot-image sequence of nine passes; component_Removed must
                    // be set before each command string is built.
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                    WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // winsxs directory pass for netvg in the boot image.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                    WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows\\Inf";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                    WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // System32 file pass for netvg; it runs after the Inf pass, in the same order
                    // as for netvf.
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                    WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                    WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Registry passes for netvg in the boot image cover Setup, SideBySide\Winners,
                    // Services and DriverDatabase, in that order.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                    folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                    folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                    folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                    folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Closing here releases the process resources when the boot branch has run;
                    // when it has not, the Close before the branch has already done so.
                    Remove_Process.Close();
                }
            }
            catch (Exception e)
            {
                // The exception message goes into a local, and the user-facing handling is left to
                // RemoverApply_Error. Control then falls through to the progress report below, so
                // the caller still gets totalCompo after a failure.
                string error = e.Message + "";
                RemoverApply_Error();
            }
            // BACKGROUND WORK
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
