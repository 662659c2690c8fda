/*
 * Deletes printer and scanner driver components, matched by a name fragment, from a Windows image
 * mounted under WR8_MountFolder and from registry keys under HKLM\WR8_Software and
 * HKLM\WR8_System. Each of the four methods runs seven command lines in turn through the shared
 * Remove_Process: WinSxS folders, WinSxS files, SideBySide Winners keys, DriverDatabase keys,
 * FileRepository folders, Inf files and DriverStore files. Every command lists matches in a FOR /F
 * loop, uses SetACL.exe to give the built-in Administrators group ownership and full control of
 * each match, then deletes it. component_Removed and folder_Removed are rewritten before each
 * command, while Folder_Apps, WR8_MountFolder, Remove_Process and totalCompo are only read here. A
 * thrown exception goes to RemoverApply_Error, and every method ends with
 * bGW_RemoverApply.ReportProgress(totalCompo).
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Directory that must hold SetACL.exe, since every command appends \SetACL.exe to this
        /// path without checking that the file exists.
        /// </summary>
        private string Folder_Apps;
        /// <summary>
        /// Reused for every command, with only StartInfo.Arguments rewritten before each Start; the
        /// program it runs and its other start options come from the setup of this field.
        /// </summary>
        private System.Diagnostics.Process Remove_Process;
        /// <summary>
        /// Passed unchanged to ReportProgress at the end of each removal method; nothing in these
        /// methods changes it.
        /// </summary>
        private int totalCompo;
        /// <summary>
        /// Root of the mounted image, joined with a backslash to the image-relative folder_Removed;
        /// the registry steps do not use it.
        /// </summary>
        private string WR8_MountFolder;
        /// <summary>
        /// Scratch field shared by all four methods, holding the name fragment of the step in
        /// progress, so after a call it keeps the last fragment that was set.
        /// </summary>
        private string component_Removed;
        /// <summary>
        /// Scratch field holding either an image-relative folder or a full HKLM key path, depending
        /// on the step; it is reassigned before every command that reads it.
        /// </summary>
        private string folder_Removed;

        /// <summary>
        /// Each removal method reports through this worker once, after its try/catch.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bGW_RemoverApply;

        #region -- Remove Printer Lexmark drivers from image ---
        /// <summary>
        /// Uses "_prnlxcl" for the WinSxS and SideBySide steps and "prnlxcl" for the DriverStore
        /// and Inf steps; after each Start it calls WaitForExit before building the next command.
        /// </summary>
        private void RemoveDrivers_PrinterLexmark()
        {
            Exception exc = null;

            try
            {
                // Remove folders ending with _prnlxcl string
                component_Removed = "_prnlxcl";
                // Relative to the image root, so with a mount folder M this step searches
                // M\Windows\WinSxS.
                folder_Removed = @"Windows\WinSxS";

                // DIR /A:D /B /S prints the full path of every folder below the root, findstr /C:
                // keeps lines that contain the fragment as a literal string, and FOR /F with
                // tokens=* and an empty delims passes each whole line, spaces included, as %X. ^|
                // escapes the pipe so it belongs to the command inside the FOR. The & separators
                // run each command whatever the result of the one before, so a failed SetACL call
                // does not stop the RD.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\"
                    + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                // Because findstr matches the whole path, subfolders of a matching folder are
                // listed too and can reach the loop after their parent has been removed, where
                // their commands fail quietly.
                Remove_Process.Start();
                // Blocks this method until the folder loop ends, so the file search below runs
                // against what is left.
                Remove_Process.WaitForExit();


                // Remove files ending with _prnlxcl string and the file extension
                folder_Removed = @"Windows\WinSxS";

                // WHERE /r walks the folder recursively and prints full paths of files whose names
                // match *fragment*, so unlike the step above, only the file name has to contain
                // the fragment. DEL /F also removes read-only files, /Q suppresses prompts, and
                // /A:A limits DEL to files with the archive attribute set.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*"
                    + component_Removed + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                // Starts the file loop for the WinSxS folder, which is searched once for folders
                // and once for files.
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                //Remove records from the WR8 Registry that contain string _prnlxcl
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // REG QUERY with /S /K /F "*fragment*" searches the key and all its subkeys,
                // matching key names only, and each printed key path becomes %X. -ot reg tells
                // SetACL the target is a registry key, and REG DELETE /F removes it without
                // prompting.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                // Waits for the Winners keys to be deleted before the DriverDatabase search
                // begins.
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Remove records from registry hive DriveDatabase that contain string prnlxcl
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";

                // TrimStart('_') removes only leading underscores, so "_prnlxcl" is searched as
                // "*prnlxcl*" here, while component_Removed itself still holds "_prnlxcl".
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed.TrimStart('_') + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                // Each Start rebinds Remove_Process to the newly started cmd, so each step waits
                // for its own command before the next one is started.
                Remove_Process.WaitForExit();


                // Remove folders that contain string prnlxcl
                component_Removed = "prnlxcl";
                // From this step on the fragment has no leading underscore, so names with the
                // fragment anywhere match, not just those where it follows an underscore.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";

                // Same folder loop as the WinSxS step, rooted at the FileRepository folder of the
                // image.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\"
                    + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                // Waits for the FileRepository folders to be removed before the Inf files are
                // searched.
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Remove files that contain string prnlxcl and the file extension
                folder_Removed = @"Windows\Inf";

                // component_Removed still holds "prnlxcl" here, so this searches the image's
                // Windows\Inf tree for *prnlxcl*.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*"
                    + component_Removed + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                // Waits for the Inf file loop to finish before DriverStore is searched.
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // WHERE /r over all of DriverStore also covers FileRepository, catching matching
                // files whose folder names did not contain the fragment.
                folder_Removed = @"Windows\System32\DriverStore";

                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*"
                    + component_Removed + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                // This waits for the command started last, as with the earlier waits.
                Remove_Process.WaitForExit();

                // Frees the resources held for the last started process; when a step throws,
                // control jumps to the catch and this call is skipped.
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                exc = e;
                // Any exception skips the remaining steps of this method; what happens next is up
                // to RemoverApply_Error.
                RemoverApply_Error();
            }

            // Placed after the try/catch, so progress is reported after success and after a caught
            // failure, as long as RemoverApply_Error returns.
            bGW_RemoverApply.ReportProgress(totalCompo);     
        }
        #endregion 


        #region -- Remove Scanner Lexmark drivers from image ---
        /// <summary>
        /// Same seven steps as the Lexmark printer method, with "_wialx00" for WinSxS and
        /// SideBySide and "wialx00" for DriverStore and Inf, waiting for each command before the
        /// next.
        /// </summary>
        private void RemoveDrivers_ScannerLexmark()
        {
            Exception exc = null;

            try
            {
                // Remove folders ending with _wialx00 string
                component_Removed = "_wialx00";
                // The mount folder plus this path gives the WinSxS folder searched for matching
                // subfolders.
                folder_Removed = @"Windows\WinSxS";

                // Folder loop as in the printer method: list, keep paths containing "_wialx00",
                // take ownership, grant Administrators full control, remove.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\"
                    + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();
                // Finishes the folder removal before the file search in the same WinSxS tree.
                Remove_Process.WaitForExit();


                // Remove files ending with _wialx00 string and the file extension
                folder_Removed = @"Windows\WinSxS";

                // Matches file names against *_wialx00*, recursively under WinSxS.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*"
                    + component_Removed + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                // Waits for the file loop before the registry steps start.
                Remove_Process.WaitForExit();


                //Remove records from the WR8 Registry that contain string _wialx00
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // Searches the Winners key and its subkeys for key names matching *_wialx00* and
                // deletes each one with REG DELETE /F.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                // Ensures the Winners keys are gone before the DriverDatabase search runs.
                Remove_Process.WaitForExit();


                // Remove records from registry hive DriveDatabase that contain string wialx00
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";

                // TrimStart turns "_wialx00" into "wialx00" for this search only; the field is set
                // to that value in the next step.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed.TrimStart('_') + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                // Waits for the DriverDatabase keys to be deleted before the image folders are
                // searched again.
                Remove_Process.WaitForExit();


                // Remove folders that contain string wialx00
                component_Removed = "wialx00";
                // Fragment without the underscore, used by the three remaining file system steps.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";

                // Matches any FileRepository subfolder whose full path contains "wialx00".
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\"
                    + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();
                // Waits for the folder loop before files under Windows\Inf are searched.
                Remove_Process.WaitForExit();


                // Remove files that contain string wialx00 and the file extension
                folder_Removed = @"Windows\Inf";

                // File names under Windows\Inf matching *wialx00*, deleted only if they carry the
                // archive attribute.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*"
                    + component_Removed + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                // Waits for the Inf loop before the DriverStore search starts.
                Remove_Process.WaitForExit();


                // Covers the whole DriverStore tree, FileRepository included.
                folder_Removed = @"Windows\System32\DriverStore";

                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*"
                    + component_Removed + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                // Waits for the last command before the process resources are released.
                Remove_Process.WaitForExit();

                // Skipped when any step throws, because control goes straight to the catch.
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                exc = e;
                RemoverApply_Error();
            }

            // Runs after success or a caught failure and reports the unchanged totalCompo.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion


        #region -- Remove Printer NEC driver from image ---
        /// <summary>
        /// Uses the single fragment "prnnecl2" for all seven steps. Unlike the two methods above,
        /// WaitForExit is called only after the DriverDatabase step and after the last step; the
        /// other Start calls are followed at once by the next Arguments assignment.
        /// </summary>
        private void RemoveDrivers_PrinterNEC()
        {
            Exception exc = null;

            try
            {
                // Remove folders ending with prnnecl2 string
                component_Removed = "prnnecl2";
                // The image's WinSxS folder, searched for subfolders whose path contains
                // "prnnecl2".
                folder_Removed = @"Windows\WinSxS";

                // Same folder loop as in the other methods; RD runs twice on each path, joined by
                // &.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\"
                    + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                // No WaitForExit follows this Start; the next line rewrites Arguments immediately.
                Remove_Process.Start();


                // Remove files ending with prnnecl2 string and the file extension
                folder_Removed = @"Windows\WinSxS";

                // WinSxS files whose names match *prnnecl2*.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*"
                    + component_Removed + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                // Again not followed by WaitForExit.
                Remove_Process.Start();


                //Remove records from the WR8 Registry that contain string prnnecl2
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // Winners keys whose names match *prnnecl2*.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                // Not followed by WaitForExit either.
                Remove_Process.Start();


                // Remove records from registry hive DriveDatabase that contain string prnnecl2
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";

                // No TrimStart here; it would make no difference, since "prnnecl2" has no leading
                // underscore.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                // The first wait in this method, placed after the DriverDatabase command.
                Remove_Process.WaitForExit();


                // Remove folders that contain string prnnecl2
                component_Removed = "prnnecl2";
                // component_Removed is set again to the same "prnnecl2", so the remaining steps
                // search with the fragment already in use.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";

                // FileRepository folder loop for "prnnecl2".
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\"
                    + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                // Not followed by WaitForExit.
                Remove_Process.Start();


                // Remove files that contain string prnnecl2 and the file extension
                folder_Removed = @"Windows\Inf";

                // Windows\Inf files matching *prnnecl2*.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*"
                    + component_Removed + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                // Not followed by WaitForExit.
                Remove_Process.Start();


                folder_Removed = @"Windows\System32\DriverStore";

                // DriverStore files matching *prnnecl2*, FileRepository included.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*"
                    + component_Removed + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                // Waits only for the process of the last Start before Close.
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e)
            {
                exc = e;
                // Any exception skips the remaining steps; RemoverApply_Error decides what
                // follows.
                RemoverApply_Error();
            }

            // Reported after the try/catch, so it also runs after a caught failure.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion


        #region -- Remove Printer OKI drivers from image ---
        /// <summary>
        /// Same pattern as the NEC method, waiting only after the DriverDatabase step and the last
        /// step, but with "_prnokcl" for WinSxS and SideBySide and "prnokcl" for DriverStore and
        /// Inf.
        /// </summary>
        private void RemoveDrivers_PrinterOKI()
        {
            Exception exc = null;

            try
            {
                // Remove folders ending with _prnokcl string
                component_Removed = "_prnokcl";
                // The image's WinSxS folder, searched for paths containing "_prnokcl".
                folder_Removed = @"Windows\WinSxS";

                // Folder loop: each matching directory gets Administrators as owner with full
                // control and is then removed with RD /S /Q.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\"
                    + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                // No WaitForExit after this Start.
                Remove_Process.Start();


                // Remove files ending with _prnokcl string and the file extension
                folder_Removed = @"Windows\WinSxS";

                // WinSxS files whose names match *_prnokcl*.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*"
                    + component_Removed + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                // No WaitForExit after this Start.
                Remove_Process.Start();


                //Remove records from the WR8 Registry that contain string _prnokcl
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // Winners key names matching *_prnokcl*, deleted with REG DELETE /F.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                // No WaitForExit after this Start.
                Remove_Process.Start();


                // Remove records from registry hive DriveDatabase that contain string prnokcl
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";

                // TrimStart gives "prnokcl", so DriverDatabase keys are searched as *prnokcl*.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed.TrimStart('_') + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                // The first wait in this method.
                Remove_Process.WaitForExit();


                // Remove folders that contain string prnokcl
                component_Removed = "prnokcl";
                // Fragment without the underscore, used for the FileRepository, Inf and
                // DriverStore steps.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";

                // FileRepository folders whose path contains "prnokcl".
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\"
                    + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                // No WaitForExit after this Start.
                Remove_Process.Start();


                // Remove files that contain string prnokcl and the file extension
                folder_Removed = @"Windows\Inf";

                // Windows\Inf files matching *prnokcl*.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*"
                    + component_Removed + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                // No WaitForExit after this Start.
                Remove_Process.Start();


                folder_Removed = @"Windows\System32\DriverStore";

                // Whole DriverStore tree, catching matching files left after the FileRepository
                // folder step.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*"
                    + component_Removed + @"*""') DO "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "
                    + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                // Waits for the process of the last Start before its resources are released.
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e)
            {
                exc = e;
                // Any exception skips the remaining steps; RemoverApply_Error decides what
                // follows.
                RemoverApply_Error();
            }

            // Runs after success or a caught failure, reporting totalCompo unchanged.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
