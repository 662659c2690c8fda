/*
 * Deletes folders, files and registry keys for named drivers from a mounted Windows image by
 * building cmd-syntax command lines and running each one through the shared Remove_Process. Each
 * step sets the shared fields component_Removed and folder_Removed, then builds
 * StartInfo.Arguments from them plus WR8_MountFolder or WR8_MountBootFolder and Folder_Apps. Each
 * matched item first gets the Administrators group (S-1-5-32-544) as owner and a full-control
 * entry from SetACL.exe in Folder_Apps, and then RD, DEL or REG DELETE removes it. Registry steps
 * search keys under HKLM named WR8_Software and WR8_System, or their WR8_Boot_ forms, so they only
 * find something if those keys exist when the step runs. Both methods report totalCompo through
 * bGW_RemoverApply as their last step, whether or not an earlier step threw.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {

        /// <summary>
        /// Removes two driver components from the main image in the same ten steps, six file passes
        /// then four registry passes, and handles a third component in the boot image only when
        /// ActivateBootMount is checked. Each step is awaited, so steps run one at a time in source
        /// order.
        /// </summary>
        private void RemoveDrivers_IEEE1667Support()
        {

            // Both locals are set only in the catch block below.
            Exception e = null;
            string ErrorMessage = null;
            try
            {

                // EHStorPwdDrv
                component_Removed = "ehstorpwddrv";

                // component_Removed is the text each step matches against paths or key names.
                // folder_Removed is relative to the mount folder for file steps, and a full key
                // path for registry steps.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

                // FOR /F runs the quoted DIR command to completion first and then loops over its
                // output lines. DIR /A:D /B /S prints the full path of every directory under the
                // folder. The ^ escapes the pipe so it belongs to the inner command, and findstr
                // /C: keeps lines that contain the literal, case-sensitive text anywhere in the
                // path. tokens=* with a space delimiter keeps each whole line, including any
                // spaces, as %X. A single % works because this is a command line and not a batch
                // file. Setting the owner comes before adding the ACE so that Administrators can
                // then change the permissions.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + (WR8_MountFolder + "\\" + folder_Removed) + "\" ^| findstr /C:\"" + (component_Removed) + "\"') DO " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                    "RD /S /Q \"%X\"" + " & " +
                                    "RD /S /Q \"%X\"";
                // Start returns at once, so wait for this command before the next one is built
                // and started.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The same directory pass is repeated over all of winsxs. The match is made on the
                // full path, so a directory is also listed when only a parent folder's name
                // contains the component text.
                folder_Removed = "Windows\\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + (WR8_MountFolder + "\\" + folder_Removed) + "\" ^| findstr /C:\"" + (component_Removed) + "\"') DO " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                    "RD /S /Q \"%X\"" + " & " +
                                    "RD /S /Q \"%X\"";

                Remove_Process.Start();
                // WaitForExit waits only for the command most recently started through
                // Remove_Process. The FileRepository command started before it was awaited already.
                Remove_Process.WaitForExit();

                // From here the steps delete matching files instead of directories, starting with
                // the Inf folder.
                folder_Removed = "Windows\\Inf";

                // WHERE /r lists the full path of every file under the folder whose name matches
                // the pattern. For example, *ehstorpwddrv* matches a file whose name contains that
                // text, in any letter case. DEL /F removes read-only files, and /A:A selects only
                // files that have the archive attribute, so files without it are left in place.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + (WR8_MountFolder + "\\" + folder_Removed) + "\" \"*" + (component_Removed) + "*\"') DO " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same file pass over the Drivers folder of the mounted image.
                folder_Removed = "Windows\\System32\\Drivers";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + (WR8_MountFolder + "\\" + folder_Removed) + "\" \"*" + (component_Removed) + "*\"') DO " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\DriverStore";

                // Recursing from DriverStore also covers FileRepository. This picks up matching
                // files there that the directory pass above left behind.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + (WR8_MountFolder + "\\" + folder_Removed) + "\" \"*" + (component_Removed) + "*\"') DO " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Manifests sits inside winsxs. The directory pass over winsxs matched only folder
                // paths, so this step covers manifest files whose own names contain the component
                // text.
                folder_Removed = "Windows\\winsxs\\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + (WR8_MountFolder + "\\" + folder_Removed) + "\" \"*" + (component_Removed) + "*\"') DO " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                // The registry steps start only after this wait, when every earlier file command
                // has finished.
                Remove_Process.WaitForExit();

                // For registry steps folder_Removed is a full key path and is not joined to
                // WR8_MountFolder.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // REG QUERY /S searches the whole subtree, /K matches key names only, and /F takes
                // the wildcard pattern, which matches without regard to letter case unless /C is
                // given. Each output line that names a key becomes %X. SetACL runs with -ot reg on
                // that key and its subkeys before REG DELETE /F removes the key without asking for
                // confirmation.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + (component_Removed) + "*\"') DO " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same registry pass over the Setup key of the image's software key.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";

                // The leading empty string adds nothing to the command, which has the same shape
                // as the Winners step.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + (component_Removed) + "*\"') DO " +
                    "" + (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                                        (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                                        "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only ControlSet001 is searched for service keys, and no other control set.
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + (component_Removed) + "*\"') DO " +
                    "" + (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                                        (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                                        "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The whole DriverDatabase subtree is searched, so any key whose name contains the
                // component text is removed at any depth.
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + (component_Removed) + "*\"') DO " +
                    "" + (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                                         (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                                         "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                // The DriverDatabase command is awaited here, after the other registry commands for
                // the first driver, so the second driver's steps start once all have finished.
                Remove_Process.WaitForExit();

                //EHStorTcgDrv

                component_Removed = "ehstortcgdrv";

                // The second component runs the same ten steps, on the same folders and keys, in
                // the same order as the first.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

                // These concatenations have no grouping parentheses. Since everything is string
                // concatenation, the resulting argument string is built the same way as in the
                // first component's steps.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                    "RD /S /Q \"%X\"" + " & " +
                                    "RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                    "RD /S /Q \"%X\"" + " & " +
                                    "RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\Inf";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + (WR8_MountFolder + "\\" + folder_Removed) + "\" \"*" + (component_Removed) + "*\"') DO " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\Drivers";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + (WR8_MountFolder + "\\" + folder_Removed) + "\" \"*" + (component_Removed) + "*\"') DO " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\DriverStore";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + (WR8_MountFolder + "\\" + folder_Removed) + "\" \"*" + (component_Removed) + "*\"') DO " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + (WR8_MountFolder + "\\" + folder_Removed) + "\" \"*" + (component_Removed) + "*\"') DO " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry steps for the second component, in the same order: Winners, Setup,
                // Services, DriverDatabase.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + (component_Removed) + "*\"') DO " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                    "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + (folder_Removed) + "\" /S /K /F \"*" + (component_Removed) + "*\"') DO " +
                    "" + (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                                        (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                                        "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + (folder_Removed) + "\" /S /K /F \"*" + (component_Removed) + "*\"') DO " +
                    "" +(Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                                        (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                                        "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + (component_Removed) + "*\"') DO " +
                    "" + (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                                         (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                                         "REG DELETE \"%X\" /F";

                Remove_Process.Start();


    
                // This wait covers the last main-image command, so every main-image step has
                // finished before Close runs.
                Remove_Process.WaitForExit();
                // Close runs only after that wait. When ActivateBootMount is checked, the boot
                // steps below build new arguments and start Remove_Process again.
                Remove_Process.Close();

                //BOOT
                if (ActivateBootMount.Checked)
                {
                    // The boot image handles a different component from the main image, and its
                    // paths are built from WR8_MountBootFolder instead of WR8_MountFolder.
                    component_Removed = "ehstorcertdrv";
                    // The directory pass searches the whole boot System32 tree, so it covers
                    // DriverStore folders as well as any other System32 folder whose path contains
                    // the component text.
                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                                        (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                        (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                        "RD /S /Q \"%X\"" + " & " +
                                        "RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Same directory pass over winsxs in the boot image.
                    folder_Removed = "Windows\\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                                        (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                        (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                        "RD /S /Q \"%X\"" + " & " +
                                        "RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // File passes follow the same pattern as in the main image, using the boot
                    // mount folder.
                    folder_Removed = "Windows\\Inf";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + (WR8_MountBootFolder + "\\" + folder_Removed) + "\" \"*" + (component_Removed) + "*\"') DO " +
                                        (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                        (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                        "DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Searching all of System32 recursively also covers its Drivers and
                    // DriverStore subfolders, which the main image handles in separate steps.
                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + (WR8_MountBootFolder + "\\" + folder_Removed) + "\" \"*" + (component_Removed) + "*\"') DO " +
                                        (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                        (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                        "DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Manifest files inside winsxs are deleted by name in a separate step, after
                    // the directory pass over winsxs.
                    folder_Removed = "Windows\\winsxs\\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + (WR8_MountBootFolder + "\\" + folder_Removed) + "\" \"*" + (component_Removed) + "*\"') DO " +
                                        (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                        (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                        "DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // REG accepts HKEY_LOCAL_MACHINE as well as HKLM, so this names the same root
                    // as the other steps. In the boot image the Setup key comes before Winners, an
                    // order that differs from the main-image steps.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + (folder_Removed) + "\" /S /K /F \"*" + (component_Removed) + "*\"') DO " +
                        "" + (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                                            (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                                            "REG DELETE \"%X\" /F";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Boot registry steps search the WR8_Boot_Software and WR8_Boot_System keys
                    // instead of the main image's keys.
                    folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";


                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + (component_Removed) + "*\"') DO " + 
                        "" + (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                                        (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                                        "REG DELETE \"%X\" /F";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + (component_Removed) + "*\"') DO " +
                        "" + (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                                            (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                                            "REG DELETE \"%X\" /F";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // As in the main image, the full DriverDatabase subtree is searched for the
                    // boot component.
                    folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + (component_Removed) + "*\"') DO " +
                        "" + (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                                             (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                                             "REG DELETE \"%X\" /F";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Every boot registry command has been awaited before this Close.
                    Remove_Process.Close();

                }


            }
            catch (Exception Ex)
            {
                // Any exception ends the try block early, so the steps after the one that threw
                // are not run. Processes already started are not stopped here.
                e = Ex;
                ErrorMessage = ("" + e.Message) + "";
                // RemoverApply_Error is called with no arguments; the caught exception and message
                // are kept only in the locals.
                this.RemoverApply_Error();

            }

            // Runs after the try or the catch, so progress is reported whether the removal
            // finished or stopped early.
            bGW_RemoverApply.ReportProgress(totalCompo);
            
        }

        /// <summary>
        /// Removes one component from the main image with four file-style passes and three registry
        /// passes. Not every Start here is followed by a WaitForExit, so some commands can run at
        /// the same time as the next one.
        /// </summary>
        private void RemoveDrivers_ISASupport()
        {
            Exception e = null;
            string ErrorMessage = null;
            try
            {
                // isapnp
                component_Removed = "isapnp";
                // The Drivers folder is searched first here, unlike the IEEE1667 steps, which
                // begin with FileRepository.
                folder_Removed = "Windows\\System32\\Drivers";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + (WR8_MountFolder + "\\" + folder_Removed) + "\" \"*" + (component_Removed) + "*\"') DO " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                    "DEL /F /Q /A:A \"%X\"";

                // No wait follows this Start. The next arguments are built and started while this
                // DEL command may still be running, and the WaitForExit below waits only on the
                // later command.
                Remove_Process.Start();

                // FileRepository is searched with WHERE here, so only matching files are deleted.
                // Directories whose names contain the component text are not removed.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + (WR8_MountFolder + "\\" + folder_Removed) + "\" \"*" + (component_Removed) + "*\"') DO " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // winsxs is also searched for files rather than directories, and this pass also
                // reaches files inside Manifests.
                folder_Removed = "Windows\\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + (WR8_MountFolder + "\\" + folder_Removed) + "\" \"*" + (component_Removed) + "*\"') DO " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                    (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                    "DEL /F /Q /A:A \"%X\"";
                
                // No wait follows this Start either, so this winsxs pass may overlap the Setup
                // registry step started next.
                Remove_Process.Start();

                // Registry passes use the same REG QUERY /S /K /F pattern as the IEEE1667 steps,
                // but they have no SideBySide Winners step.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + (folder_Removed) + "\" /S /K /F \"*" + (component_Removed) + "*\"') DO " +
                    "" + (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                                        (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                                        "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + (folder_Removed) + "\" /S /K /F \"*" + (component_Removed) + "*\"') DO " +
                    "" + (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                                        (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                                        "REG DELETE \"%X\" /F";

                // This Start is also not awaited, so the Services step may overlap the
                // DriverPackages step.
                Remove_Process.Start();

                // Only the DriverPackages subtree is searched here, a narrower key than the full
                // DriverDatabase used by the IEEE1667 steps.
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase\\DriverPackages";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + (component_Removed) + "*\"') DO " +
                    "" + (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent") + " & " +
                                                         (Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent") + " & " +
                                                         "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                // Waits only for the DriverPackages command before Close releases Remove_Process.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
                
            }
            catch (Exception Ex)
            {
                // As in the first method, any exception skips the rest of the steps, and the error
                // routine is called with no arguments.
                e = Ex;
                ErrorMessage = ("" + e.Message) + "";
                this.RemoverApply_Error();

            }

            // Progress is reported after either outcome of the try block, with the same totalCompo
            // value as the IEEE1667 method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

    }

}
