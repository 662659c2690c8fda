/*
 * Removes the network driver components named netax88772 and netax88179 from a mounted Windows
 * image by building command strings and running each one through the shared Remove_Process. For
 * each name it searches the image under WR8_MountFolder three ways: directories through DIR piped
 * into findstr, files through WHERE, and registry keys through REG QUERY under HKLM\WR8_Software
 * and HKLM\WR8_System. Each match is passed to SetACL, which gives ownership and full control to
 * S-1-5-32-544 (the built-in Administrators group), and is then deleted. When ActivateBootMount is
 * checked, both names are searched again under WR8_MountBootFolder and the WR8_Boot_ registry
 * roots. The form fields component_Removed and folder_Removed hold the current name and root, and
 * each Arguments string copies their values at the moment it is built.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs in two phases, each covering both component names in turn. The first phase always
        /// runs against the main mount. The second runs only against the boot mount, and only when
        /// ActivateBootMount is checked. Every step reuses the same Remove_Process object and
        /// changes only StartInfo.Arguments, so the program and other start settings come from
        /// wherever Remove_Process was configured. Progress is reported once, after both phases.
        /// </summary>
        private void RemoveDrivers_NetworkEthernetASIX()
        {
            // Holds the value that ActivateBootMount.Checked is compared with, so the boot-mount
            // phase runs only when the box is checked.
            bool chedMountBootFolder = true;

            // These locals are filled only in the catch block, from the caught exception.
            Exception e = null; string exceptionError = null;

            // Any exception thrown by a Start or WaitForExit call, or while building a string,
            // skips every remaining step. That includes the whole boot-mount phase.
            try
            {
                // Each Arguments string below copies this value when it is concatenated. Changing
                // it after a string is built does not change that string. It only affects strings
                // built later.
                component_Removed = "netax88772";

                // Relative path that is joined to WR8_MountFolder with a backslash. For example, a
                // mount of D:\Mount gives D:\Mount\Windows\winsxs.
                folder_Removed = "Windows\\winsxs";

                // Written in cmd syntax. FOR /F runs the quoted inner command and feeds each
                // output line to DO as %X. With "tokens=* delims= ", the whole line is kept, so
                // paths containing spaces stay intact. The caret in ^| lets the pipe run inside
                // the inner command instead of splitting the outer one. DIR /A:D /B /S lists every
                // directory below the root by full path. findstr /C: keeps the lines that contain
                // the name as a literal, case-sensitive substring. Each match then gets a SetACL
                // owner change and a full-control grant, both recursive over containers and
                // objects, and is then removed with RD /S /Q.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed
                    + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                    + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                // Start is not followed by a wait here, so the next Arguments string is built and
                // started while this command may still be running.
                Remove_Process.Start();

                folder_Removed = "Windows\\winsxs";

                // WHERE /r searches the tree below the root for file names matching *netax88772*,
                // so the name may appear anywhere in the file name. SetACL is run with -ot file
                // for each hit. DEL /F /Q /A:A then deletes it: /F covers read-only files, /Q
                // skips the prompt, and /A:A selects files that have the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                    + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                // WaitForExit blocks until the process most recently started through
                // Remove_Process exits, before the next group of steps begins.
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

                // Same directory sweep as the winsxs step, rooted at DriverStore\FileRepository.
                // Matching subfolders are taken over and removed with RD /S.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed
                    + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                    + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                Remove_Process.Start();

                folder_Removed = "Windows\\Inf";

                // File sweep of Windows\Inf by name pattern. Any file whose name contains the
                // component name is matched, whatever its extension.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                    + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                // Waits for the Inf file sweep, the last command started, before the DriverStore
                // and registry steps.
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\DriverStore";

                // WHERE /r is rooted at DriverStore itself, so files in FileRepository are
                // searched a second time, together with every other subfolder of DriverStore.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                    + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";

                // This path is not joined to WR8_MountFolder. REG QUERY reads the live registry,
                // so HKLM\WR8_Software must exist there when the command runs, otherwise the query
                // finds nothing. /S searches every subkey and /K /F "*name*" matches on key names
                // only. Each key path it prints goes to SetACL with -ot reg and is then deleted by
                // REG DELETE /F, which does not prompt.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                    + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & REG DELETE \"%X\" /F";

                // The three registry sweeps are started one after another, and only the last is
                // waited for.
                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";

                // Service keys are searched under ControlSet001 of the WR8_System root.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                    + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";

                // The DriverDatabase root is searched the same way as the two previous registry
                // roots.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                    + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                // Waits for the DriverDatabase sweep before the second component is processed, so
                // the steps for the two names do not overlap at this point.
                Remove_Process.WaitForExit();
                
                // The second name repeats the same ten-step sequence as the first, in the same
                // order and with the same waits.
                component_Removed = "netax88179";

                folder_Removed = "Windows\\winsxs";

                // Because findstr matches the whole path, a matching directory and its matching
                // subdirectories are all listed. DIR /S lists a parent before its children, so RD
                // /S on the parent already removes the children by the time their own lines come
                // up.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed
                    + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                    + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                Remove_Process.Start();

                folder_Removed = "Windows\\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                    + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed
                    + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                    + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                Remove_Process.Start();

                folder_Removed = "Windows\\Inf";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                    + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\DriverStore";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                    + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                // Same registry roots as for netax88772, now searched for key names containing
                // netax88179.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                    + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                    + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                    + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                // Waits for the last registry sweep of the main-mount phase.
                Remove_Process.WaitForExit();

                // Close releases what Remove_Process holds for the process it last started. The
                // same object is then used again if the boot-mount phase runs.
                Remove_Process.Close();

                // Equivalent to testing ActivateBootMount.Checked directly, since the local is
                // always true. When unchecked, the method goes straight to the progress report.
                if (ActivateBootMount.Checked == chedMountBootFolder)
                {

                    // The boot-mount phase restarts with the first name, because component_Removed
                    // was left at netax88179 by the main phase.
                    component_Removed = "netax88772";

                    folder_Removed = "Windows\\System32";

                    // Directory sweep of Windows\System32 under WR8_MountBootFolder. The boot
                    // phase searches System32 and winsxs rather than FileRepository and
                    // DriverStore.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed
                        + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs";

                    // Directory sweep of winsxs in the boot mount. It is the same command as in
                    // the main phase, with only the mount root changed.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\""
                        + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows\\Inf";

                    // File sweeps in the boot mount cover Inf, System32 and winsxs\Manifests, in
                    // that order. Only the Manifests sweep is followed by a wait.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed
                        + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();

                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed
                        + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();

                    // Restricts the file search to the Manifests subfolder of winsxs. Other winsxs
                    // files matching the name are left to the directory sweep above.
                    folder_Removed = "Windows\\winsxs\\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed
                        + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // REG accepts both HKEY_LOCAL_MACHINE and HKLM, so this root resolves to the
                    // same key as the HKLM form. As in the main phase, WR8_Boot_Software must
                    // exist in the live registry.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                        + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " & REG DELETE \"%X\" /F";

                    Remove_Process.Start();

                    // SideBySide\Winners keys whose names contain the component name are searched
                    // only in the boot-mount phase. The main-mount phase has no matching step.
                    folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                        + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " & REG DELETE \"%X\" /F";

                    Remove_Process.Start();

                    folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                        + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " & REG DELETE \"%X\" /F";

                    Remove_Process.Start();

                    folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                        + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " & REG DELETE \"%X\" /F";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();


                    // Second name for the boot mount. It follows the same seven file and directory
                    // sweeps and four registry sweeps as netax88772 above.
                    component_Removed = "netax88179";

                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed
                        + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\""
                        + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows\\Inf";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed
                        + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();

                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed
                        + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed
                        + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                        + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " & REG DELETE \"%X\" /F";

                    Remove_Process.Start();

                    folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                        + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " & REG DELETE \"%X\" /F";

                    Remove_Process.Start();

                    folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                        + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " & REG DELETE \"%X\" /F";

                    Remove_Process.Start();

                    folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                        + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " & REG DELETE \"%X\" /F";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Releases the process resources a second time, at the end of the boot-mount
                    // phase.
                    Remove_Process.Close();

                }


            }
            catch (Exception ex)
            {

                // Keeps the message in a local and calls RemoverApply_Error. The exception is not
                // rethrown, so execution continues to the progress report.
                e = ex; exceptionError = "" + e.Message + ""; RemoverApply_Error();

            }

            // Runs after the try block whether or not an exception was caught. It passes
            // totalCompo, the value that field holds at this point.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
