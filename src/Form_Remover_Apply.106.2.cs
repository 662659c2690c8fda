/*
 * Strips two storage driver components, matched by the texts "nvraid" and "nvstor", from a mounted
 * Windows image and, when ActivateBootMount is checked, from a mounted boot image too. For each
 * text, the method points the shared Remove_Process at a cmd command line that lists matching
 * folders, files or registry keys. It then takes ownership of each match for the Administrators
 * group with SetACL, grants that group full control and deletes the match. The fields
 * component_Removed and folder_Removed are rewritten before each command and spliced into the
 * string, so each Arguments line must be built after both are set. Progress is reported once at
 * the end, even after an error.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Security;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs the removal steps for each component in a fixed order: first folders found by DIR,
        /// then single files found by WHERE, then registry keys found by REG QUERY. The main image
        /// is handled first and then, optionally, the boot image. Nothing is returned; the outcome
        /// shows only in the image and in the progress report at the end.
        /// </summary>
        void RemoveDrivers_StorageNvidiaRAIDController() // Storage - NvidiaRAIDController
        {
            // Compared against ActivateBootMount.Checked below, so the boot image branch runs only
            // when the box is checked.
            bool bol = true;
            // Set only in the catch block, where er keeps the exception and str its message text.
            Exception er = null;
            string str = null;

            // Any exception thrown while starting or waiting on Remove_Process skips every later
            // step and lands in the catch. The commands' exit codes are never read, so a deletion
            // that fails inside the shell does not reach the catch, and the next step still runs.
            try
            {
                // component_Removed is matched as a substring: findstr looks for it literally in
                // each listed path, and WHERE and REG QUERY wrap it in asterisks, so "nvraid" also
                // matches a name such as "nvraid.sys". findstr without /I compares
                // case-sensitively, while WHERE name patterns do not, so a folder spelled "NVRAID"
                // is skipped by the DIR steps.
                component_Removed = "nvraid"; // Storage - NvidiaRAIDController
                // File-system locations are joined to WR8_MountFolder with a backslash; for
                // example, a mount folder of "D:\Mount" gives the search root
                // "D:\Mount\Windows\System32\DriverStore\FileRepository".
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // In FOR /F, the single-quoted command runs first, and each of its output lines
                // becomes %X, kept whole by tokens=* except for leading spaces. DIR /A:D /B /S
                // prints the full path of every directory under the root, and ^| escapes the pipe
                // so it belongs to that inner command. Because findstr tests the whole path,
                // subfolders of a matched folder are listed too; once the parent is gone, their
                // own commands find nothing.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // For each listed folder, the command sets S-1-5-32-544, the well-known SID of the
                // built-in Administrators group, as owner, then adds a full-control entry. Both
                // calls recurse into child containers and objects through -rec cont_obj. Ownership
                // comes first because an owner may always change the permissions. RD /S /Q then
                // removes the tree without prompting and is run a second time on the same path.
                Remove_Process.Start();

                // Same folder-removal command over winsxs; only folder_Removed changes.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start is called again before the FileRepository command has been waited on, so
                // the two folder passes can run side by side.
                Remove_Process.Start();
                // Waits only for the most recently started command, the winsxs pass; the file
                // steps below begin once it has exited.
                Remove_Process.WaitForExit();

                // From here the search switches to files: WHERE /r walks the folder recursively
                // and prints the full path of each file whose name fits "*nvraid*".
                folder_Removed = "Windows\\Inf";
                // DEL replaces RD for single files. /F also deletes read-only files and /Q skips
                // prompts, but /A:A limits deletion to files that carry the archive attribute, so
                // a matching file without it stays in place.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                             + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows\\System32\\Drivers";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                             + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // WHERE /r over DriverStore also descends into FileRepository, reaching matching
                // files that sit in folders whose paths did not contain the text in the DIR step.
                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                             + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // The earlier winsxs pass removed only directories; this pass removes matching
                // files under winsxs\Manifests.
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                             + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // Waits for the Manifests command; the Inf, Drivers and DriverStore commands
                // started before it are not waited on individually.
                Remove_Process.WaitForExit();

                // Registry paths are absolute and do not use WR8_MountFolder; they address keys
                // named WR8_Software and WR8_System directly under HKLM, which must exist for REG
                // QUERY to list anything.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F searches key names only, recursively, and prints the full
                // path of each matching key. For each line, SetACL with -ot reg takes ownership
                // and grants Administrators full control on the key and its subkeys, and REG
                // DELETE /F removes the key without asking. Deleting a parent also removes any
                // matching child listed after it, whose own commands then find no key.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                   + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                   + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // ControlSet001 is named explicitly, so only that control set under WR8_System is
                // searched.
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                   + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                   + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits for the DriverDatabase command before the second component starts; the
                // three registry commands before it are not tracked separately.
                Remove_Process.WaitForExit();

                // Second component: the same ten steps repeat with "nvstor" as the search text and
                // WR8_MountFolder as the root.
                component_Removed = "nvstor"; // Storage - NVIDIA-nForce-Storage-Controller
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // Unlike the nvraid pass, this one has no wait after the Manifests step, so the
                // registry commands below start while the file commands may still be running.
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                             + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows\\System32\\Drivers";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                             + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                             + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                             + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                   + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                   + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                   + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                   + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits for the final DriverDatabase command of the main image.
                Remove_Process.WaitForExit();

                // Releases the resources held by Remove_Process; the boot branch below still sets
                // Arguments on the same object and starts it again.
                Remove_Process.Close();

                // Same as testing that ActivateBootMount is checked, since bol is always true
                // here.
                if (ActivateBootMount.Checked == bol)
                {
                    /***---***---***---***---***---***---***---***/
                    /***          Removing Boot Image           ***/
                    /***---***---***---***---***---***---***---***/

                    component_Removed = "nvraid"; // Storage - NvidiaRAIDController
                    // The boot image is rooted at WR8_MountBootFolder and searched more broadly:
                    // System32 as a whole replaces DriverStore\FileRepository, so any folder under
                    // System32 whose path contains the text is removed.
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    // Waits for the winsxs folder pass, so the boot file steps start after it, as
                    // in the main image.
                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows\\Inf";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                 + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    // A single WHERE /r over System32 covers what the main image split into
                    // Drivers and DriverStore, plus every other subfolder of System32.
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                 + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                 + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // Waits for the Manifests file command before the boot registry steps begin.
                    Remove_Process.WaitForExit();

                    // Boot registry keys sit under WR8_Boot_Software and WR8_Boot_System. This
                    // path spells the root as HKEY_LOCAL_MACHINE where the others use HKLM, and
                    // REG accepts both. Here Setup is searched before SideBySide\Winners, the
                    // reverse of the main image order.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                       + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                       + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                       + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                       + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // Waits for the nvraid DriverDatabase command before the boot pass for nvstor
                    // begins.
                    Remove_Process.WaitForExit();

                    // Repeats the boot image steps for "nvstor", with the same folders, keys and
                    // wait points as the nvraid boot pass.
                    component_Removed = "nvstor"; // Storage - NVIDIA-nForce-Storage-Controller
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows\\Inf";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                 + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                 + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                 + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                       + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                       + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                       + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                                       + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Releases Remove_Process again at the end of the boot pass; the catch block
                    // does not close it.
                    Remove_Process.Close();
                }
            } // try-End

            catch (Exception e)
            {
                // Reached when any step throws; steps after the failing one are not run.
                // Concatenating with empty strings turns a null Message into an empty string
                // rather than null.
                er = e;
                str = "" + er.Message + "";
                // Called with no arguments once the exception is caught, so the method then
                // returns normally and the progress report below still runs.
                RemoverApply_Error();
            }
            // Reports totalCompo through the background worker after success or a caught error
            // alike, since it sits after the try/catch; an exception thrown by ReportProgress
            // itself is not caught here.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

    } // partial class Form       
} // namespace BelraTro
