/*
 * Strips particular printer and scanner drivers from a Windows image mounted under WR8_MountFolder
 * by running Remove_Process once per location, with a shell command line built for each step. Each
 * removal method sets the instance fields component_Removed and folder_Removed and reads them back
 * while composing the next command, so steps must run one after another, and each one waits for
 * the previous shell to exit. Every match is handed to the built-in Administrators group (SID
 * S-1-5-32-544) with SetACL from Folder_Apps, given full control, and then deleted. Whether a step
 * succeeds or throws, the method ends by reporting totalCompo through bGW_RemoverApply.
 */
using System;
using System.ComponentModel;
using System.Security.Principal;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Carries progress for the removal methods below: each calls ReportProgress on it with
        /// totalCompo after its try/catch, so progress is sent even when a step threw.
        /// </summary>
        private BackgroundWorker bGW_RemoverApply;
//---------------------------------------------------------------------------------
//---------------------------------------------------------------------------------
        void RemoveDrivers_PrinterEastKodakCorporation() //Driver Printer -- Printer East Kodak Corporation
        {
            // Removes the matching printer driver from the mounted image in two phases: first
            // under the "_prnekcl2.inf" name (component store and registry, but "prnekcl2.inf" for
            // DriverDatabase, whose package keys start with it), then under the bare
            // "prnekcl2" name (driver store and Inf). Each step is a cmd.exe command whose FOR /F
            // loop runs once for each path listed by the inner search. When nothing matches, the
            // loop body never runs.
            Exception error = null; string errorText = null;

            try
            {
                // With the leading underscore and the .inf suffix, the winsxs steps only keep
                // paths that contain the exact text '_prnekcl2.inf'.
                component_Removed = "_prnekcl2.inf";

                // folder_Removed is relative here and gets WR8_MountFolder prefixed inside the
                // command; for example, a mount folder of C:\Mount gives C:\Mount\Windows\winsxs.
                folder_Removed = @"Windows\winsxs";
                // FOR /F with tokens=* and a space delimiter hands each output line to %X as one
                // whole path, so paths with spaces stay intact; a single percent sign works
                // because the line runs directly in the shell, not from a batch file. The pipe is
                // written as ^| so the outer shell passes it into the quoted inner command instead
                // of splitting its own line there. DIR /A:D /B /S prints the full path of every
                // folder below winsxs, and findstr /C: keeps those containing the text,
                // case-sensitively.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Inside the loop, ownership goes to S-1-5-32-544 before the full-control ACE is
                // added, because an owner can always rewrite the DACL; -rec cont_obj applies both
                // to the folder and to everything below it, so RD /S /Q can then remove the whole
                // tree.
                Remove_Process.Start();
                // FOR /F collects the full DIR output before the loop body runs, so subfolders of
                // a matched folder are still listed; once RD has removed the parent, their later
                // passes find nothing left to remove.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs";
                // WHERE /r walks winsxs recursively and prints every file whose name fits
                // *_prnekcl2.inf*, ignoring case, so this step handles loose files where the
                // previous step handled folders.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // DEL /A:A selects only files that carry the archive attribute; a matching file
                // without it is listed by WHERE but left in place.
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // HKLM\WR8_Software must exist for REG QUERY to return anything. If it is missing,
                // the error text goes to stderr, which FOR /F does not read, so the loop body
                // never runs.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S /K /F searches only key names, recursively, for *_prnekcl2.inf*;
                // SetACL uses -ot reg here, so the key and its subkeys get the new owner and ACE
                // before REG DELETE /F removes them without prompting.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // TrimStart('_') drops only leading underscores and leaves component_Removed
                // unchanged: '_prnekcl2.inf' becomes 'prnekcl2.inf', giving the pattern
                // *prnekcl2.inf*.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed.TrimStart('_') + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();






                // Without the underscore and suffix, the search also accepts names where
                // 'prnekcl2' is preceded or followed by other characters, which the earlier
                // '_prnekcl2.inf' text would not match.
                component_Removed = "prnekcl2";

                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // Same folder-removal command as the winsxs step, now over FileRepository; the
                // findstr match here is case-sensitive, while the two WHERE steps that follow are
                // not.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                // WHERE /r also descends into subfolders of Windows\Inf, so matching files at any
                // depth there are taken over and deleted.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                // Searching all of DriverStore after the FileRepository folders were removed
                // catches matching files elsewhere in the store, or inside folders that RD did not
                // remove.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Reached only when all seven commands ran without an exception; a throw skips it
                // and jumps to the catch.
                Remove_Process.Close();
  }
            catch (Exception ex)
            {
                error = ex;

                errorText = "" + error.Message + "";

                // An exception from any step abandons the remaining steps for this driver;
                // RemoverApply_Error is then called, and execution still falls through to the
                // progress report.
                RemoverApply_Error();
            }
            // Runs on both success and failure, and sends totalCompo as it stands; this method
            // never changes that value.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
//---------------------------------------------------------------------------------
//---------------------------------------------------------------------------------
        void RemoveDrivers_ScannerEastKodakCorporation() //Driver Scanner -- Scanner East Kodak Corporation
        {
            // Same two-phase removal as the Kodak printer method, using '_wiaek0' and then
            // 'wiaek0'. There is no .inf suffix, so the winsxs steps already match any path that
            // contains '_wiaek0'.
            Exception error = null; string errorText = null;

            try
            {
                component_Removed = "_wiaek0";

                folder_Removed = @"Windows\winsxs";
                // DIR lists every folder under the mounted winsxs; findstr keeps paths containing
                // '_wiaek0', and each kept folder is taken over and removed with its contents.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // The loop runs only for keys whose names contain '_wiaek0' under the Winners
                // path; when HKLM\WR8_Software is missing, REG QUERY writes only to stderr and
                // nothing is deleted.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // TrimStart turns '_wiaek0' into 'wiaek0', so the DriverDatabase pattern is
                // *wiaek0*.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed.TrimStart('_') + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();






                // From here the bare name is used, so findstr and WHERE also accept names in which
                // 'wiaek0' is not preceded by an underscore.
                component_Removed = "wiaek0";

                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                // This final WHERE over all of DriverStore also reaches any matching files that
                // the FileRepository folder step left behind.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Reached only if all seven commands finished without throwing.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                error = ex;

                errorText = "" + error.Message + "";

                // Any failure skips the remaining steps and the Close call above, and the error
                // handler runs instead.
                RemoverApply_Error();
            }
            // Progress is reported whether the try block completed or threw.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
//---------------------------------------------------------------------------------
//---------------------------------------------------------------------------------
        void RemoveDrivers_PrinterEpson() //Driver Printer -- Printer Epson
        {
            // Same sequence for '_prnepcl' and then 'prnepcl'. As with the scanner methods, there
            // is no .inf suffix, so the winsxs steps remove any matched path that contains
            // '_prnepcl'.
            Exception error = null; string errorText = null;

            try
            {
                component_Removed = "_prnepcl";

                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs";
                // WHERE matches file names against *_prnepcl*, ignoring case, and deletes only
                // files that carry the archive attribute.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // TrimStart turns '_prnepcl' into 'prnepcl', giving the DriverDatabase pattern
                // *prnepcl*.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed.TrimStart('_') + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();






                // The bare name widens the search for the driver store and Inf steps to any name
                // containing 'prnepcl'.
                component_Removed = "prnepcl";

                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Reached only when every step above ran without an exception.
                Remove_Process.Close();
  }
            catch (Exception ex)
            {
                error = ex;

                errorText = "" + error.Message + "";

                // A throw from any step stops the rest of this driver's removal before the error
                // handler is called.
                RemoverApply_Error();
            }
            // Sent on both paths, with totalCompo unchanged by this method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
//---------------------------------------------------------------------------------
//---------------------------------------------------------------------------------
        void RemoveDrivers_ScannerEpson() //Driver Scanner -- Scanner Epson
        {
            // Same two-phase removal for '_wiaep00' and then 'wiaep00', built on the same shared
            // fields and Remove_Process as the methods above.
            Exception error = null; string errorText = null;

            try
            {
                component_Removed = "_wiaep00";

                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs";
                // WHERE matches file names against *_wiaep00* under winsxs, ignoring case; the
                // /A:A switch limits DEL to files with the archive attribute.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // TrimStart turns '_wiaep00' into 'wiaep00', so DriverDatabase keys are searched
                // with *wiaep00*.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed.TrimStart('_') + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();






                // From here the search text has no underscore, so the remaining steps accept any
                // name that contains 'wiaep00'.
                component_Removed = "wiaep00";

                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Reached only if all seven commands finished without throwing.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                error = ex;

                errorText = "" + error.Message + "";

                // Any exception ends this driver's removal early and calls the error handler; the
                // progress report below still runs.
                RemoverApply_Error();
            }
            // Reported after either outcome, with totalCompo left as this method found it.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
//---------------------------------------------------------------------------------
//---------------------------------------------------------------------------------
    }
}
