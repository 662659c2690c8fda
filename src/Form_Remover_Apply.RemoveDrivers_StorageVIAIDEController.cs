/*
 * Removes every directory, file and registry key whose name or path contains "viaide" from an
 * offline Windows image mounted in WR8_MountFolder, and from the boot image in WR8_MountBootFolder
 * when ActivateBootMount is checked. Each step sets folder_Removed and writes a cmd /C command
 * line into Remove_Process.StartInfo.Arguments. It then starts the process and waits, so all steps
 * run one at a time through that single shared process object. Each command lists the matches,
 * makes the built-in Administrators group their owner with full control through SetACL.exe in
 * Folder_Apps, and then deletes them. An exception stops every later step and calls
 * RemoverApply_Error, and progress is reported to bGW_RemoverApply either way.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.DirectoryServices.ActiveDirectory;

namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {
        #region Method No. 3 - RemoveDrivers_StorageVIAIDEController

        /// <summary>
        /// Reads only the form's fields and writes component_Removed and folder_Removed as it goes.
        /// After it returns, they hold the values of the last step that ran.
        /// </summary>
        private void RemoveDrivers_StorageVIAIDEController()
        {
            // Assigned only in the catch block, where they hold the caught exception and its
            // message.
            Exception e = null;
            string msg = null;

            // One try covers both parts, so if Start throws, every later step is skipped,
            // including all of part B. A command that fails inside cmd does not throw here: only
            // cmd's exit is waited on, and its exit code is not read.
            try
            {
                #region Method No. 3, part A - Removing driver "VIAIDEController" from the the mount folder. Driver association searching by using Windows "Findstr".
                // Method No. 3, part A, S1 - Take the onwership for the "viaide" components to the
                // "Administrators" so that the Batch, finally delete the component with short command.
                component_Removed = "viaide";
                // With WR8_MountFolder = "C:\Mount", for example, the root searched below becomes
                // "C:\Mount\Windows\System32\DriverStore\FileRepository".
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // DIR /A:D /B /S prints the full path of each directory under the root. findstr
                // /C: keeps the lines that hold the literal text, case-sensitively, since no /I is
                // given, and ^ escapes the pipe so it runs inside FOR's command. FOR /F with
                // tokens=* first collects all output, then passes each whole line as %X, with a
                // single % because this is a command line, not a batch file. For each path, SetACL
                // makes SID S-1-5-32-544 (built-in Administrators) the owner recursively, grants
                // it full control, and RD /S /Q removes the tree.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN "
                    + "('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn setowner "
                    + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start returns at once, so each command is waited for before the next one starts.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Paths were listed before any deletion, so a matched folder that lies inside one
                // already removed is simply missing by the time RD reaches it.
                folder_Removed = "Windows\\WinSxS";
                // Same directory pass over the component store, so any WinSxS folder whose path
                // holds the text is taken over and removed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN "
                    + "('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn setowner "
                    + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                // WaitForExit waits for the process started last, here the WinSxS pass. The
                // FileRepository pass was waited for above.
                Remove_Process.WaitForExit();

                // Method No. 3, part A, S2 - Take the onwership for the "viaide" components to the
                // "Administrators" so that the Batch, finally delete the component with short command.
                folder_Removed = "Windows\\Inf";
                // Switches from directories to files. WHERE /r lists the full path of every file
                // under the root whose name matches the wildcard *viaide*. This tests the file
                // name only, while findstr above tested the whole path.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN "
                    + "('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn setowner "
                    + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn ace -ace "
                    + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // DEL /F also removes read-only files and /Q skips prompts, but /A:A limits
                // deletion to files that carry the archive attribute, so a match without it stays
                // in place.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Method No. 3, part A, S2 - Take the onwership for the "viaide" components to the
                // "Administrators" so that the Batch, finally delete the component with short command.
                folder_Removed = "Windows\\System32\\Drivers";
                // Driver binaries are searched here, so a file such as viaide.sys matches the
                // wildcard and goes through the same owner, ACL and DEL sequence.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN "
                    + "('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn setowner "
                    + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                // Method No. 3, part A, S3 - Take the onwership for the "viaide" components to the
                // "Administrators" so that the Batch, finally delete the component with short command.
                folder_Removed = "Windows\\System32\\DriverStore";
                // WHERE /r over the whole DriverStore reaches matching files in every subfolder,
                // including FileRepository folders whose own names did not hold the text and so
                // survived the first pass.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN "
                    + "('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn setowner "
                    + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn ace -ace "
                    + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Method No. 3, part A, S3 - Take the onwership for the "viaide" components to the
                // "Administrators" so that the Batch, finally delete the component with short command.
                folder_Removed = "Windows\\WinSxS";
                // WinSxS is searched a second time, now for files, because the earlier pass
                // removed only directories whose paths held the text.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN "
                    + "('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn setowner "
                    + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn ace -ace "
                    + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Method No. 3, part A, S4 - Take the onwership for the "viaide" components to the
                // "Administrators" so that the Batch, finally delete the component with short command.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F with a wildcard matches key names only, not values or data,
                // below the root and prints each match as a full key path. FOR hands that path to
                // SetACL with -ot reg, then to REG DELETE /F, which removes the key and its
                // subkeys without a prompt. If the root key does not exist under HKLM, nothing is
                // deleted.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN "
                    + "('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr "
                    + "\"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Method No. 3, part A, S5 - Take the onwership for the "viaide" components to the
                // "Administrators" so that the Batch, finally delete the component with short command.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                // Same key search over the image's Setup key.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN "
                    + "('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr "
                    + "\"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Method No. 3, part A, S6 - Take the onwership for the "viaide" components to the
                // "Administrators" so that the Batch, finally delete the component with short command.
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                // Service entries in the image's system hive: a service key whose name holds the
                // text is deleted together with all its subkeys.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN "
                    + "('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr "
                    + "\"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Method No. 3, part A, S7 - Take the onwership for the "viaide" components to the
                // "Administrators" so that the Batch, finally delete the component with short command.
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                // Last registry pass on the main image.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN "
                    + "('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr "
                    + "\"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Releases what the last run held, once part A is done. Part B sets new arguments
                // and starts the same object again.
                Remove_Process.Close();
                #endregion

                #region Method No. 3, part B - Removing driver "VIAIDEController" from the the Boot mount folder. The action performed
                //in this part is only when the user agreed on mounting the boot.wim image.

                if (ActivateBootMount.Checked)
                {
                    #region  Method No. 3, part B, S1
                    // Method No. 3, part B, S1 - Removing folders from mount Boot wim.
                    component_Removed = "viaide";
                    // Part B repeats the work on WR8_MountBootFolder. Here the directory pass
                    // covers all of System32, not just FileRepository, so any folder below it
                    // whose path holds the text is removed.
                    folder_Removed = "Windows\\System32";
                    // Same DIR, findstr and SetACL command as in part A, built on the boot mount
                    // root instead.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN "
                        + "('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                        + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn setowner "
                        + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Directory pass over the boot image's component store.
                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN "
                        + "('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                        + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn setowner "
                        + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();
                    #endregion

                    #region  Method No. 3, part B, S2

                    // File pass over the boot image's Inf folder. The same /A:A rule applies, so
                    // only files with the archive attribute are deleted.
                    folder_Removed = "Windows\\Inf";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN "
                        + "('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                        + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn setowner "
                        + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn ace -ace "
                        + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // WHERE /r over all of System32 also covers Drivers and DriverStore, which
                    // part A searched one folder at a time.
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN "
                        + "('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                        + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn setowner "
                        + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn ace -ace "
                        + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // File pass over WinSxS in the boot image, catching matching files in folders
                    // the directory pass left.
                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN "
                        + "('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                        + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn setowner "
                        + "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot file -actn ace -ace "
                        + "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();
                    #endregion

                    #region Method No. 3, part B, S3

                    // REG accepts the full root name HKEY_LOCAL_MACHINE as well as HKLM, so this
                    // key is searched like the others. Part B reads WR8_Boot_Software and
                    // WR8_Boot_System, kept apart from the main image's WR8_Software and
                    // WR8_System.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN "
                        + "('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr "
                        + "\"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Component winner keys in the boot image's software hive whose names hold the
                    // text are taken over and deleted.
                    folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN "
                        + "('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr "
                        + "\"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Service keys in the boot image's system hive, matched by name.
                    folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN "
                        + "('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr "
                        + "\"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Last registry pass on the boot image.
                    folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN "
                        + "('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr "
                        + "\"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + "\"" + Folder_Apps + "\\" + "SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Part B's close runs only when the boot mount option was checked; otherwise
                    // the Close at the end of part A is the last one.
                    Remove_Process.Close();
                    #endregion
                }
                #endregion

            }
            catch (Exception ex)
            {
                // Reached when anything in either part throws, whatever step it happened in; no
                // later removal step is retried.
                e = ex;
                msg = "" + e.Message + "";
                // After this returns, control falls through to the progress report below.
                this.RemoverApply_Error();
            }

            // Runs on both the success and the failure path, so the worker always reports
            // totalCompo once for this method. The value is read here, not changed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion
    }
}
