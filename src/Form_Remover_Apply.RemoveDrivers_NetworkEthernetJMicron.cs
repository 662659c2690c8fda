/*
 * Strips the netjme network driver from a mounted Windows image, and also from a mounted boot
 * image when ActivateBootMount is checked. It reuses one Remove_Process and runs it through a
 * fixed series of steps. Each step writes a target into folder_Removed, builds a /C FOR command
 * line in StartInfo.Arguments, starts the process and waits for it to exit before the next step
 * overwrites the arguments. File steps search under WR8_MountFolder or WR8_MountBootFolder, and
 * registry steps search keys under HKLM. Each match is handed to SetACL from Folder_Apps and then
 * deleted, and the background worker gets a progress report whether or not an exception occurred.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs the removal steps in order. The first exception thrown inside the try block skips
        /// every step after it and calls RemoverApply_Error, and the final ReportProgress call runs
        /// in both cases.
        /// </summary>
        private void RemoveDrivers_NetworkEthernetJMicron()
        {
            // Holds the caught exception so the catch block can read its message.
            Exception ex = null;

            // Starts as null; in C# concatenating null behaves like an empty string, so after a
            // failure this holds just the exception message.
            string message = null;

            try // Network EthernetJMicron
            {
                // The search term shared by every step below: substring matching in findstr, and
                // the pattern *netjme* for WHERE and REG QUERY.
                this.component_Removed = "netjme";

                // Windows / WinSxS / driver files.
                this.folder_Removed = @"Windows\WinSxS";

                // FOR /F runs the quoted command and gives each output line to %X whole, because
                // tokens=* with an empty delims keeps paths with spaces intact. DIR /A:D /B /S
                // lists every subfolder as a full path, and findstr /C keeps only the paths that
                // contain the term as a literal string. The ^ escapes the pipe so it belongs to
                // the inner command rather than the outer line. Each path gets its owner set to
                // S-1-5-32-544, the built-in Administrators SID, and then a full-control ACE,
                // recursively. RD /S /Q removes it only after both SetACL commands have run,
                // because & chains the commands in sequence.
                Remove_Process.StartInfo.Arguments =
                @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                    + this.WR8_MountFolder + @"\"
                            + this.folder_Removed
                        + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO "
                    + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                        + @"RD /S /Q ""%X"" & "
                            + @"RD /S /Q ""%X""";

                // Start uses whatever is in StartInfo.Arguments at this moment, which is why each
                // step sets the arguments before it starts the process.
                this.Remove_Process.Start();
                // Blocking here keeps one command at a time working on the image and leaves
                // Arguments free to be rewritten for the next step.
                this.Remove_Process.WaitForExit();

                this.folder_Removed = @"Windows\WinSxS";

                // WHERE /r searches the folder recursively for files whose names match *netjme*.
                // For example, if WR8_MountFolder is C:\Mount, a match such as
                // C:\Mount\Windows\WinSxS\x\netjme.sys is taken over and then deleted. DEL /F
                // removes read-only files, /Q skips prompts, and /A:A limits deletion to files
                // that have the archive attribute set.
                Remove_Process.StartInfo.Arguments =
                @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                    + this.WR8_MountFolder + @"\"
                            + this.folder_Removed
                        + @""" ""*" + this.component_Removed + @"*""') DO "
                    + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                        + @"DEL /F /Q /A:A ""%X""";

                this.Remove_Process.Start();

                // Waits for the process started last before the next group begins.
                this.Remove_Process.WaitForExit();

                // Windows / System32 / DriverStore / FileRepository / driver files.
                this.folder_Removed = @"Windows\System32\DriverStore\FileRepository";

                // Uses the same folder search as the WinSxS step. The taking of ownership and the
                // ACE come before RD so that folders whose ACLs would block deletion can be
                // removed.
                Remove_Process.StartInfo.Arguments =
                @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                    + this.WR8_MountFolder + @"\"
                            + this.folder_Removed
                        + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO "
                    + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                        + @"RD /S /Q ""%X"" & "
                            + @"RD /S /Q ""%X""";

                // With single % signs, %X works as a loop variable only when the line runs as a
                // command and not from a batch file, which is how /C runs it.
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Windows / Inf / driver install files.
                this.folder_Removed = @"Windows\Inf";

                // Removes matching files from Windows\Inf, for example .inf files whose names
                // contain netjme.
                Remove_Process.StartInfo.Arguments =
                @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                    + this.WR8_MountFolder + @"\"
                            + this.folder_Removed
                        + @""" ""*" + this.component_Removed + @"*""') DO "
                    + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                        + @"DEL /F /Q /A:A ""%X""";

                this.Remove_Process.Start();

                this.Remove_Process.WaitForExit();

                // Windows / System32 / DriverStore / driver files.
                this.folder_Removed = @"Windows\System32\DriverStore";

                // This recursive file search covers all of DriverStore, so it also reaches files
                // left in FileRepository after the folder step.
                Remove_Process.StartInfo.Arguments =
                @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                    + this.WR8_MountFolder + @"\"
                            + this.folder_Removed
                        + @""" ""*" + this.component_Removed + @"*""') DO "
                    + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                        + @"DEL /F /Q /A:A ""%X""";

                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // SOFTWARE Hive / Setup.
                this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";

                // REG QUERY /S /K /F searches key names under this path for *netjme* and prints
                // full key paths for the loop. The path names HKLM\WR8_Software, so matches appear
                // only if a hive is already present under that name. SetACL uses -ot reg here, and
                // REG DELETE /F removes each key without asking.
                Remove_Process.StartInfo.Arguments =
                @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                        + this.folder_Removed
                    + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO "
                    + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                        + @"REG DELETE ""%X"" /F";

                // Each registry step runs after the file steps have finished, so the order of file
                // and registry work is fixed.
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // SYSTEM Hive / Services / component ControlSet.
                this.folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";

                // Searches the Services keys in ControlSet001 of the hive found at HKLM\WR8_System
                // for service key names containing the term.
                Remove_Process.StartInfo.Arguments =
                @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                        + this.folder_Removed
                    + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO "
                    + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                        + @"REG DELETE ""%X"" /F";

                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // SYSTEM Hive / DriverDatabase / component drivers.
                this.folder_Removed = @"HKLM\WR8_System\DriverDatabase";

                // Searches driver database keys for names containing the term.
                Remove_Process.StartInfo.Arguments =
                @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                        + this.folder_Removed
                    + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO "
                    + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                        + @"REG DELETE ""%X"" /F";

                this.Remove_Process.Start();

                this.Remove_Process.WaitForExit();
                // Releases the process resources held by Remove_Process. The boot block below
                // calls Start on the same object again with new arguments.
                this.Remove_Process.Close();

                // --- BOOT IMAGE ---
                if (this.ActivateBootMount.Checked)
                {
                    // Sets the same search term again, so every boot-image step uses netjme.
                    this.component_Removed = "netjme";

                    // Windows / System32 / component program files.
                    this.folder_Removed = @"Windows\System32";

                    // The same folder search as above, but rooted at WR8_MountBootFolder, and
                    // first applied to Windows\System32.
                    Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + this.WR8_MountBootFolder + @"\"
                                + this.folder_Removed
                            + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO "
                        + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                        + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                            + @"RD /S /Q ""%X"" & "
                                + @"RD /S /Q ""%X""";

                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    this.folder_Removed = @"Windows\WinSxS";

                    // Removes WinSxS component folders from the boot image.
                    Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + this.WR8_MountBootFolder + @"\"
                                + this.folder_Removed
                            + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO "
                        + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                        + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                            + @"RD /S /Q ""%X"" & "
                                + @"RD /S /Q ""%X""";

                    this.Remove_Process.Start();

                    this.Remove_Process.WaitForExit();

                    // Windows / Inf / driver install files.
                    this.folder_Removed = @"Windows\Inf";

                    // Removes matching files from the boot image's Inf folder.
                    Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + this.WR8_MountBootFolder + @"\"
                                + this.folder_Removed
                            + @""" ""*" + this.component_Removed + @"*""') DO "
                        + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                        + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                            + @"DEL /F /Q /A:A ""%X""";

                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Windows / System32 / component program files.
                    this.folder_Removed = @"Windows\System32";

                    // A file search of System32 that picks up files the folder step above left
                    // behind.
                    Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + this.WR8_MountBootFolder + @"\"
                                + this.folder_Removed
                            + @""" ""*" + this.component_Removed + @"*""') DO "
                        + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                        + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                            + @"DEL /F /Q /A:A ""%X""";

                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Windows / WinSxS / Manifests / Component manifests.
                    this.folder_Removed = @"Windows\WinSxS\Manifests";

                    // Removes component manifests whose file names contain the term.
                    Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + this.WR8_MountBootFolder + @"\"
                                + this.folder_Removed
                            + @""" ""*" + this.component_Removed + @"*""') DO "
                        + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                        + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                            + @"DEL /F /Q /A:A ""%X""";

                    this.Remove_Process.Start();

                    this.Remove_Process.WaitForExit();

                    // SOFTWARE Hive / Setup.
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";

                    // REG accepts HKEY_LOCAL_MACHINE as well as HKLM, so this step queries the
                    // same root as the others.
                    Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                            + this.folder_Removed
                        + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO "
                        + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                        + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                            + @"REG DELETE ""%X"" /F";

                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // SOFTWARE Hive / Winners.
                    this.folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    // Searches the SideBySide Winners keys of the boot image's SOFTWARE hive for
                    // key names containing the term.
                    Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                            + this.folder_Removed
                        + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO "
                        + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                        + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                            + @"REG DELETE ""%X"" /F";

                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // SYSTEM Hive / Services / component ControlSet.
                    this.folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";

                    // Searches the Services keys of the hive found at HKLM\WR8_Boot_System.
                    Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                            + this.folder_Removed
                        + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO "
                        + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                        + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                            + @"REG DELETE ""%X"" /F";

                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // SYSTEM Hive / DriverDatabase / component drivers.
                    this.folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";

                    // This is the last boot-image step; the process is waited on and closed after
                    // it.
                    Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                            + this.folder_Removed
                        + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO "
                        + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                        + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                            + @"REG DELETE ""%X"" /F";

                    this.Remove_Process.Start();

                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();

                }
            }
            catch (Exception ex_)
            {
                // Catches any exception raised in the try block, such as a failed process start,
                // which stops all of the steps that remain.
                ex = ex_;

                message += "" + ex.Message + @"";
                // Passes error handling to the form; the method itself goes on to report progress.
                this.RemoverApply_Error();
            }

            // Runs after both success and failure and reports totalCompo through the background
            // worker's ProgressChanged event.
            this.bGW_RemoverApply.ReportProgress(totalCompo);

        }
    }

}
