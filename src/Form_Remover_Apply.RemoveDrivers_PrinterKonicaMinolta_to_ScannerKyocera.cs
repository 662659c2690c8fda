/*
 * Deletes four sets of driver files and registry keys from a Windows tree rooted at
 * WR8_MountFolder and from keys under HKLM\WR8_Software and HKLM\WR8_System. Each method runs
 * seven command lines in cmd syntax in a fixed order: WinSxS folders, WinSxS files, SideBySide
 * Winners keys, DriverDatabase keys, FileRepository folders, Inf files and remaining DriverStore
 * files. For each step it puts a search token in component_Removed and a location in
 * folder_Removed, builds the line into the shared Remove_Process.StartInfo.Arguments, then starts
 * the process and waits. Each matched path is passed to SetACL.exe from Folder_Apps for ownership
 * and access before it is deleted. Because these fields are shared, two of these methods running
 * at once would overwrite each other's arguments.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {

        #region Printer Konica Minolta

        /// <summary>
        /// Uses _prnkmcl for the first four steps and prnkmcl for the last three. The WinSxS and
        /// Winners searches need an underscore before the token, while FileRepository, Inf and
        /// DriverStore match it anywhere. A step starts only after the previous one has exited, so
        /// later searches see what earlier deletions left behind.
        /// </summary>
        private void RemoveDrivers_PrinterKonicaMinolta()
        {
            // Close at the end of this block is reached only when no step threw, so an exception
            // leaves the last run's resources held.
            try
            {
                // The leading underscore limits WinSxS and Winners key matches to names where the
                // token follows an underscore. Names that contain prnkmcl without it are left
                // alone there.
                component_Removed = "_prnkmcl";

                // Relative file locations are joined to the image root with a backslash. With
                // WR8_MountFolder set to C:\Mount, this step lists C:\Mount\Windows\WinSxS.
                folder_Removed = @"Windows\WinSxS";

                // (char)34 inserts a double quote. DIR /A:D /B /S prints the full path of every
                // folder below WinSxS, and findstr /C: keeps the lines that contain _prnkmcl; the
                // match is case-sensitive because /I is absent. ^| escapes the pipe so it runs
                // inside FOR's command, and tokens=* passes each whole line to %X, spaces
                // included. For each path, SetACL makes S-1-5-32-544, the built-in Administrators
                // group, the owner and then grants it full control. Both actions recurse through
                // folders and files, so RD /S /Q can remove the whole tree.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('DIR /A:D /B /S " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" ^| findstr /C:" + (char)34 + component_Removed + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & RD /S /Q " + (char)34 + @"%X" + (char)34 + @" & RD /S /Q " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();
                // WaitForExit blocks until cmd has finished the whole FOR loop. As a result, the
                // Arguments change below cannot affect this run, and the next search sees this
                // run's deletions.
                Remove_Process.WaitForExit();

                // Same folder again, now for files. A file inside a folder removed above went with
                // that folder, so this step finds only matching files whose containing path lacks
                // _prnkmcl.
                folder_Removed = @"Windows\WinSxS";

                // WHERE /r prints the full path of each file below the folder whose name fits
                // *_prnkmcl*, ignoring case. DEL /F also deletes read-only files, /Q skips
                // prompts, and /A:A limits deletion to files that have the archive attribute set.
                // Here SetACL acts on a single file, taking ownership and adding full control
                // before the delete.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('WHERE /r " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" " + (char)34 + @"*" + component_Removed + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & DEL /F /Q /A:A " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry keys are addressed by their full HKLM path, with no WR8_MountFolder
                // prefix. If the key is absent, REG QUERY reports the error on stderr, FOR /F
                // reads only stdout, and the loop body does not run.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // REG QUERY /S /K /F searches every subkey and matches the pattern against key
                // names only, without regard to case. Each match prints as a full path beginning
                // HKEY_LOCAL_MACHINE, which both SetACL -ot reg and REG DELETE accept. Taking
                // ownership and full control recursively first lets REG DELETE /F remove the key
                // with all its subkeys without a prompt.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('REG QUERY " + (char)34 + folder_Removed + (char)34 + @" /S /K /F " + (char)34 + @"*" + component_Removed + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot reg -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot reg -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & REG DELETE " + (char)34 + @"%X" + (char)34 + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same key-name search, run against the DriverDatabase key of the WR8_System hive,
                // but with the bare token, since the driver package keys there start with it.
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";

                // TrimStart('_') returns a new string, so the pattern here is *prnkmcl*.
                // component_Removed itself keeps its underscore until the assignment below.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('REG QUERY " + (char)34 + folder_Removed + (char)34 + @" /S /K /F " + (char)34 + @"*" + component_Removed.TrimStart('_') + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot reg -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot reg -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & REG DELETE " + (char)34 + @"%X" + (char)34 + @" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // From here on the token carries no underscore and may sit anywhere, including at
                // the very start of a folder or file name, where _prnkmcl could not match.
                component_Removed = "prnkmcl";

                // FileRepository is searched for folders, so one RD removes each matched folder
                // together with everything in it.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";

                // FOR /F runs DIR to the end and reads its full output before the first RD, so
                // subfolders of a matched folder stay in the list. Once their parent is gone,
                // SetACL and RD act on paths that no longer exist.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('DIR /A:D /B /S " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" ^| findstr /C:" + (char)34 + component_Removed + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & RD /S /Q " + (char)34 + @"%X" + (char)34 + @" & RD /S /Q " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";

                // Searches Windows\Inf at any depth for files named *prnkmcl*. When nothing
                // matches, WHERE writes to stderr only, so no command runs.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('WHERE /r " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" " + (char)34 + @"*" + component_Removed + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & DEL /F /Q /A:A " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The matched FileRepository folders are already gone, so this search across all
                // of DriverStore finds only matching files outside them.
                folder_Removed = @"Windows\System32\DriverStore";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('WHERE /r " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" " + (char)34 + @"*" + component_Removed + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & DEL /F /Q /A:A " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Close releases what Remove_Process holds for its last run. The same object is
                // then given new Arguments and started again at the next step of any of these
                // methods.
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                string e_Message_Main = @"" + e.Message + @"";

                // Any exception skips the remaining steps of this method. Commands that have
                // already started have ended, unless the exception came from waiting on one.
                RemoverApply_Error();
            }

            // Sits after the try/catch, so totalCompo is reported whether every step ran or the
            // catch handled an exception.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion

        #region Printer Kyocera

        /// <summary>
        /// Runs the same seven steps, but the token for the first four ends in .inf. A WinSxS or
        /// Winners name holding _prnkycl1 followed by anything other than .inf is therefore kept.
        /// </summary>
        private void RemoveDrivers_PrinterKyocera()
        {
            try
            {
                // The first pass here includes .inf, so the WHERE pattern becomes *_prnkycl1.inf*.
                // Only names that carry that whole fragment are removed from WinSxS and the Winners
                // key. The DriverDatabase pattern drops only the underscore: *prnkycl1.inf*.
                component_Removed = "_prnkycl1.inf";

                folder_Removed = @"Windows\WinSxS";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('DIR /A:D /B /S " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" ^| findstr /C:" + (char)34 + component_Removed + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & RD /S /Q " + (char)34 + @"%X" + (char)34 + @" & RD /S /Q " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('WHERE /r " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" " + (char)34 + @"*" + component_Removed + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & DEL /F /Q /A:A " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('REG QUERY " + (char)34 + folder_Removed + (char)34 + @" /S /K /F " + (char)34 + @"*" + component_Removed + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot reg -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot reg -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & REG DELETE " + (char)34 + @"%X" + (char)34 + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('REG QUERY " + (char)34 + folder_Removed + (char)34 + @" /S /K /F " + (char)34 + @"*" + component_Removed.TrimStart('_') + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot reg -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot reg -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & REG DELETE " + (char)34 + @"%X" + (char)34 + @" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // The last three steps drop both the underscore and .inf. Any FileRepository
                // folder path, Inf file name or DriverStore file name containing prnkycl1 is
                // removed, whatever follows the token.
                component_Removed = "prnkycl1";

                folder_Removed = @"Windows\System32\DriverStore\FileRepository";

                // findstr compares case-sensitively, so a folder path spelling the token as
                // PRNKYCL1 is not listed here. The WHERE steps below would still match a file name
                // spelled that way.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('DIR /A:D /B /S " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" ^| findstr /C:" + (char)34 + component_Removed + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & RD /S /Q " + (char)34 + @"%X" + (char)34 + @" & RD /S /Q " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";

                // WHERE matches *prnkycl1* against file names, not folder names, so a file is
                // removed here only if its own name holds the token.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('WHERE /r " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" " + (char)34 + @"*" + component_Removed + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & DEL /F /Q /A:A " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";

                // Because & runs each command regardless of the previous one's result, a failed
                // SetACL or DEL for one path does not stop the loop. The exit code of the run is
                // not checked here.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('WHERE /r " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" " + (char)34 + @"*" + component_Removed + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & DEL /F /Q /A:A " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e)
            {
                string e_Message_Main = @"" + e.Message + @"";

                RemoverApply_Error();
            }

            // Reports totalCompo after either a full run or a call to RemoverApply_Error.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion

        #region Scanner Hewlett-Packard

        /// <summary>
        /// Runs the seven steps for wiahp00. Only Arguments changes between runs, so every other
        /// StartInfo setting is shared by all steps.
        /// </summary>
        private void RemoveDrivers_ScannerHewlettPackard()
        {
            try
            {
                // The WHERE and Winners REG QUERY patterns built from this are *_wiahp00*, and the
                // DriverDatabase one is *wiahp00*, since its package keys start with the bare name.
                component_Removed = "_wiahp00";

                folder_Removed = @"Windows\WinSxS";

                // DIR /S lists nested folders too. A folder several levels below WinSxS matches
                // when any part of its full path, not just its own name, contains _wiahp00.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('DIR /A:D /B /S " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" ^| findstr /C:" + (char)34 + component_Removed + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & RD /S /Q " + (char)34 + @"%X" + (char)34 + @" & RD /S /Q " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS";

                // Each file path is quoted as %X, so a name with spaces reaches SetACL and DEL as
                // one argument.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('WHERE /r " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" " + (char)34 + @"*" + component_Removed + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & DEL /F /Q /A:A " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // -ot reg with -rec cont_obj makes SetACL apply the new owner and the full-control
                // entry to the matched key and to each key below it.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('REG QUERY " + (char)34 + folder_Removed + (char)34 + @" /S /K /F " + (char)34 + @"*" + component_Removed + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot reg -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot reg -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & REG DELETE " + (char)34 + @"%X" + (char)34 + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('REG QUERY " + (char)34 + folder_Removed + (char)34 + @" /S /K /F " + (char)34 + @"*" + component_Removed.TrimStart('_') + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot reg -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot reg -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & REG DELETE " + (char)34 + @"%X" + (char)34 + @" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Without the underscore, wiahp00 now also matches names that begin with it.
                component_Removed = "wiahp00";

                folder_Removed = @"Windows\System32\DriverStore\FileRepository";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('DIR /A:D /B /S " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" ^| findstr /C:" + (char)34 + component_Removed + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & RD /S /Q " + (char)34 + @"%X" + (char)34 + @" & RD /S /Q " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('WHERE /r " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" " + (char)34 + @"*" + component_Removed + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & DEL /F /Q /A:A " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('WHERE /r " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" " + (char)34 + @"*" + component_Removed + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & DEL /F /Q /A:A " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e)
            {
                string e_Message_Main = @"" + e.Message + @"";

                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion

        #region Scanner Kyocera

        /// <summary>
        /// Same seven steps for wiaky00, with the underscore form for the first four and the bare
        /// form for the last three. Only the token differs from the Hewlett-Packard region above.
        /// </summary>
        private void RemoveDrivers_ScannerKyocera()
        {
            try
            {
                // The WHERE and Winners REG QUERY patterns built from this are *_wiaky00*, and the
                // DriverDatabase one is *wiaky00*, since its package keys start with the bare name.
                component_Removed = "_wiaky00";

                folder_Removed = @"Windows\WinSxS";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('DIR /A:D /B /S " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" ^| findstr /C:" + (char)34 + component_Removed + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & RD /S /Q " + (char)34 + @"%X" + (char)34 + @" & RD /S /Q " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('WHERE /r " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" " + (char)34 + @"*" + component_Removed + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & DEL /F /Q /A:A " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // If several matched keys are nested, the inner ones are gone once their parent is
                // deleted, and their own SetACL and REG DELETE calls then act on keys that no
                // longer exist.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('REG QUERY " + (char)34 + folder_Removed + (char)34 + @" /S /K /F " + (char)34 + @"*" + component_Removed + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot reg -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot reg -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & REG DELETE " + (char)34 + @"%X" + (char)34 + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('REG QUERY " + (char)34 + folder_Removed + (char)34 + @" /S /K /F " + (char)34 + @"*" + component_Removed.TrimStart('_') + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot reg -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot reg -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & REG DELETE " + (char)34 + @"%X" + (char)34 + @" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // From here the patterns are *wiaky00* for WHERE and wiaky00 for findstr.
                component_Removed = "wiaky00";

                folder_Removed = @"Windows\System32\DriverStore\FileRepository";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('DIR /A:D /B /S " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" ^| findstr /C:" + (char)34 + component_Removed + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & RD /S /Q " + (char)34 + @"%X" + (char)34 + @" & RD /S /Q " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('WHERE /r " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" " + (char)34 + @"*" + component_Removed + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & DEL /F /Q /A:A " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + (char)34 + @"tokens=* delims= " + (char)34 + @" %X IN ('WHERE /r " + (char)34 + WR8_MountFolder + @"\" + folder_Removed + (char)34 + @" " + (char)34 + @"*" + component_Removed + @"*" + (char)34 + @"') DO " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn setowner -ownr " + (char)34 + @"n:S-1-5-32-544" + (char)34 + @" -rec cont_obj -silent & " + (char)34 + Folder_Apps + @"\SetACL.exe" + (char)34 + @" -on " + (char)34 + @"%X" + (char)34 + @" -ot file -actn ace -ace " + (char)34 + @"n:S-1-5-32-544;p:full" + (char)34 + @" -rec cont_obj -silent & DEL /F /Q /A:A " + (char)34 + @"%X" + (char)34;
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e)
            {
                string e_Message_Main = @"" + e.Message + @"";

                RemoverApply_Error();
            }

            // Each of these four methods makes one ReportProgress call carrying totalCompo, made
            // after its try/catch.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
