/*
 * Strips two storage driver components, nvraid and then nvstor, out of an offline Windows image.
 * It runs a fixed series of shell commands through the shared Remove_Process object, one command
 * at a time. Each command lists matching folders, files or registry keys. It then makes the
 * Administrators group (well-known SID S-1-5-32-544) owner with full control through SetACL.exe
 * from Folder_Apps, and deletes each match. File paths are rooted at WR8_MountFolder, and registry
 * paths at hives under HKLM named WR8_Software and WR8_System. When ActivateBootMount is checked,
 * both components are removed again from WR8_MountBootFolder and the WR8_Boot_ hives; any
 * exception ends the sequence, and progress is reported afterwards either way.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
		
        /// <summary>
        /// Runs the steps in a fixed order: for each component, folder passes, then file passes,
        /// then registry passes. Folders are therefore gone by the time the file searches walk the
        /// same trees, and registry cleanup comes last. Nothing is returned. The only outputs are
        /// the changes the commands make, a call to RemoverApply_Error on an exception, and the
        /// final progress report. Exit codes are never read, so a command that deletes nothing or
        /// fails still lets the next step run.
        /// </summary>
        private void RemoveDrivers_StorageNvidiaRAIDController()
        {
                // Remove drivers...

                Exception error;
                // Holds the caught exception, if any; it stays null when every step runs without
                // throwing.
                error = null;
                // Filled from the exception message only in the catch block; on success it remains
                // null.
                string errorInfo = null;

                // One try block covers both components and the boot section. An exception at any
                // Start or WaitForExit, for example when the process cannot be started, skips
                // every remaining step, boot passes included. Work done by commands that already
                // finished is not undone.
                try
                    {
                        // nvraid

                        // Remove folders on: Windows\System32\DriverStore\FileRepository
                        component_Removed = "nvraid";
                        // folder_Removed is relative to the image root and is joined to
                        // WR8_MountFolder with a backslash. With WR8_MountFolder set to C:\Mount,
                        // the search root becomes
                        // C:\Mount\Windows\System32\DriverStore\FileRepository. It must be
                        // assigned before Arguments, because the string is built at assignment
                        // time and later changes to the field do not reach it.
                        folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                        // The argument is written in cmd.exe /C syntax. DIR /A:D /B /S prints the
                        // full path of every directory under the root, one per line. The caret
                        // escapes the pipe so it runs inside the FOR's quoted command. findstr /C:
                        // keeps lines containing the literal component name and is case-sensitive
                        // without /I. FOR /F with tokens=* hands each whole line to the body as
                        // %X, which sets the owner, grants full control recursively, then runs RD
                        // /S /Q twice on the path. Steps joined by & run in turn whether or not
                        // the previous one succeeded.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                        // Start does not wait, so WaitForExit lets this command finish before the
                        // next Arguments is assigned and the next command starts.
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Remove folders on: Windows\WinSxS
                        folder_Removed = "Windows\\WinSxS";
                        // findstr tests the full path, not just the last folder name, so a
                        // directory beneath a matching folder is listed too. DIR /S lists a parent
                        // before its subfolders, so those are normally removed with the parent,
                        // and the later RD calls on them find nothing.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                        Remove_Process.Start();
                        // WaitForExit waits only for the most recently started command, here the
                        // WinSxS folder pass. The FileRepository pass started just before was
                        // already waited for. The same holds for every
                        // later WaitForExit in this method.
                        Remove_Process.WaitForExit();

                        // Remove files on: Windows\Inf
                        folder_Removed = "Windows\\Inf";
                        // File passes replace DIR and findstr with WHERE /r, which searches the
                        // tree under the root for names matching *nvraid* and prints each full
                        // path. A root with no match gives the loop no lines, so the body never
                        // runs. The body repeats the owner and ACL steps with -ot file, then runs
                        // DEL /F /Q /A:A. This forces read-only files, skips the prompt, and
                        // selects only files carrying the archive attribute; a matching file
                        // without that attribute stays in place.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Remove files on: Windows\System32\Drivers
                        folder_Removed = "Windows\\System32\\Drivers";
                        // Same file pass with the root moved to Windows\System32\Drivers, deleting
                        // any file there whose name contains the component.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Remove files on: Windows\System32\DriverStore
                        folder_Removed = "Windows\\System32\\DriverStore";
                        // WHERE /r on DriverStore also walks FileRepository beneath it, so files
                        // still left there, for example in folders whose RD did not succeed, are
                        // caught here by name.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Remove files on: Windows\WinSxS\Manifests
                        folder_Removed = "Windows\\WinSxS\\Manifests";                        
                        // Manifests sits inside WinSxS, whose matching folders were already
                        // handled; this pass targets files there whose names contain the
                        // component.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Remove registry keys on: HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners
                        folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                        // Registry passes run REG QUERY with /S /K /F, which searches every subkey
                        // below the given key and prints the full name of each key matching
                        // *nvraid*. No mount folder is prepended, so the path resolves only while
                        // a hive is present under HKLM as WR8_Software. For each key, SetACL with
                        // -ot reg sets the Administrators owner and grants full control. REG
                        // DELETE /F then removes the key with its subkeys, without a prompt.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Remove registry keys on: HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup
                        folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                        // Same registry pass rooted at CurrentVersion\Setup in the WR8_Software
                        // hive.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Remove registry keys on: HKLM\WR8_System\ControlSet001\Services
                        folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                        // Services lives under ControlSet001 of the WR8_System hive. A service key
                        // named, for example, nvraid matches *nvraid* and is deleted together with
                        // everything beneath it.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Remove registry keys on: HKLM\WR8_System\DriverDatabase
                        folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                        // DriverDatabase is searched from its top, so a matching key at any depth
                        // within it is removed.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        Remove_Process.Start();
                        // Ends the nvraid pass. This last registry command is waited for
                        // before the nvstor pass starts.
                        Remove_Process.WaitForExit();

                        // nvstor

                        // Remove folders on: Windows\System32\DriverStore\FileRepository
                        component_Removed = "nvstor";
                        // The nvstor pass repeats the ten nvraid steps with the same roots in the
                        // same order; only component_Removed changes. It is set before the first
                        // Arguments of this pass so every string below picks up the new name.
                        folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Remove folders on: Windows\WinSxS
                        folder_Removed = "Windows\\WinSxS";
                        // Removes WinSxS folders for nvstor: any folder whose full path contains
                        // nvstor in that exact case.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Remove files on: Windows\Inf
                        folder_Removed = "Windows\\Inf";
                        // The pattern *nvstor* matches any file name containing the component,
                        // whatever its extension.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Remove files on: Windows\System32\Drivers
                        folder_Removed = "Windows\\System32\\Drivers";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Remove files on: Windows\System32\DriverStore
                        folder_Removed = "Windows\\System32\\DriverStore";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Remove files on: Windows\WinSxS\Manifests
                        folder_Removed = "Windows\\WinSxS\\Manifests";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Remove registry keys on: HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners
                        folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Remove registry keys on: HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup
                        folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Remove registry keys on: HKLM\WR8_System\ControlSet001\Services
                        folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Remove registry keys on: HKLM\WR8_System\DriverDatabase
                        folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Releases the resources tied to the last command once the main image is
                        // done. The boot section below reuses the same Remove_Process object,
                        // assigning new Arguments and calling Start again.
                        Remove_Process.Close();

                        // Boot Environment (Mount Boot)
                        if (ActivateBootMount.Checked)
                        {
                            // nvraid

                            // Remove folders on: Windows\System32
                            component_Removed = "nvraid";
                            // Runs only when ActivateBootMount is checked.
                            // The boot image's folders are searched across all
                            // of Windows\System32 rather than DriverStore\FileRepository alone, so
                            // one pass covers everything under System32.
                            folder_Removed = "Windows\\System32";
                            // Boot passes use WR8_MountBootFolder in place of WR8_MountFolder.
                            // With it set to C:\Boot, this root is C:\Boot\Windows\System32.
                            // component_Removed had to be reset to nvraid just above, because the
                            // main passes left it holding nvstor.
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            // Remove folders on: Windows\WinSxS
                            folder_Removed = "Windows\\WinSxS";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            // Remove files on: Windows\Inf
                            folder_Removed = "Windows\\Inf";
                            // Inf files for the component in the boot image, found and deleted the
                            // same way as in the main image.
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            // Remove files on: Windows\System32
                            folder_Removed = "Windows\\System32";
                            // This single System32 file pass in the boot image takes the place of
                            // the separate Drivers and DriverStore passes of the main image, since
                            // both folders lie under System32.
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            // Remove files on: Windows\WinSxS\Manifests
                            folder_Removed = "Windows\\WinSxS\\Manifests";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            // Remove registry keys on: HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup
                            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                            // The key is written with HKEY_LOCAL_MACHINE spelled out, which REG
                            // accepts the same as HKLM. Here Setup is searched before
                            // SideBySide\Winners, the reverse of the main image's order. These
                            // paths need hives present under HKLM as WR8_Boot_Software and
                            // WR8_Boot_System.
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            // Remove registry keys on: HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners
                            folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            // Remove registry keys on: HKLM\WR8_Boot_System\ControlSet001\Services
                            folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
                            // Deletes service keys in the boot image's ControlSet001 whose names
                            // contain the component, along with all their subkeys.
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            // Remove registry keys on: HKLM\WR8_Boot_System\DriverDatabase
                            folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            // nvstor

                            // Remove folders on: Windows\System32
                            component_Removed = "nvstor";
                            // nvstor in the boot image repeats the nine boot steps above with only
                            // component_Removed changed.
                            folder_Removed = "Windows\\System32";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            // Remove folders on: Windows\WinSxS
                            folder_Removed = "Windows\\WinSxS";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            // Remove files on: Windows\Inf
                            folder_Removed = "Windows\\Inf";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            // Remove files on: Windows\System32
                            folder_Removed = "Windows\\System32";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            // Remove files on: Windows\WinSxS\Manifests
                            folder_Removed = "Windows\\WinSxS\\Manifests";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            // Remove registry keys on: HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup
                            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            // Remove registry keys on: HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners
                            folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            // Remove registry keys on: HKLM\WR8_Boot_System\ControlSet001\Services
                            folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            // Remove registry keys on: HKLM\WR8_Boot_System\DriverDatabase
                            folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            // Closed only inside the boot branch; when the branch is skipped, the
                            // object was already closed after the main passes.
                            Remove_Process.Close();
                        }

                    }
                    catch (Exception e)
                    {
                        // error is a local, so the exception object is kept only within this
                        // method.
                        error = e;
                        // Concatenating with empty strings yields just the message text.
                        errorInfo = "" + e.Message + "";
                        // RemoverApply_Error takes no arguments, so it receives neither error nor
                        // errorInfo from here.
                        RemoverApply_Error();
                    }

            // Sits outside the try, so totalCompo is reported as progress both after success and
            // after a caught exception. This method reads totalCompo but never changes it.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
		
    }
}
