/*
 * Strips four printer and scanner driver packages from a Windows image mounted under
 * WR8_MountFolder by running cmd command lines through the shared Remove_Process object. Each
 * method first clears the side-by-side copies in winsxs and the matching keys under
 * HKLM\WR8_Software and HKLM\WR8_System, then the driver store, FileRepository and Inf files.
 * Before each delete, SetACL makes the Administrators group (S-1-5-32-544) the owner of the match
 * and grants it full control. Every method overwrites the shared fields component_Removed and
 * folder_Removed, runs its commands one at a time, and reports progress when it ends.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Security.Principal;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region

            #region Remover Drivers
            // Remove Canon Printer
            private void RemoveDrivers_PrinterCanon()
            {

                #region

                // The method runs seven cmd commands in a fixed order, each built from the current
                // values of component_Removed and folder_Removed. Because those fields are shared
                // by the whole form, each step reassigns folder_Removed before building its
                // argument string, and the second phase reassigns component_Removed too.
                Exception e = null;
                String errorMessage = null;

                #endregion

                try
                {

                    // Remove Component Printer Canon
                    component_Removed = "_prncacl";
                    // The path is relative, joined to WR8_MountFolder with a backslash, so it
                    // points into the mounted image rather than the running system.
                    folder_Removed = @"Windows\winsxs";
                    // FOR /F runs the quoted inner command and treats each output line as one
                    // value of %X; tokens=* with a space delimiter keeps the whole line minus
                    // leading spaces. The pipe is escaped as ^| so it belongs to the inner DIR
                    // command and not the outer line. DIR /A:D /B /S prints the full path of every
                    // directory below winsxs, and findstr /C: keeps those containing "_prncacl",
                    // case-sensitively. The parts joined by & run whether or not the one before
                    // succeeded, so RD is still tried if SetACL fails.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // Each Start() launches a new cmd instance from the current StartInfo and
                    // rebinds Remove_Process to it, so each of the four component commands is
                    // waited on before the next one starts.
                    Remove_Process.Start();
                    // Waiting here means the matching directories are gone before the next step
                    // searches winsxs for loose files by the same name.
                    Remove_Process.WaitForExit();

                    #region Remove Component Printer Canon - Configure Path

                    // Remove Component Printer Canon - Configure Path
                    folder_Removed = @"Windows\winsxs";
                    // WHERE /r walks winsxs recursively and prints the full path of each file
                    // whose name matches *_prncacl*, case-insensitively. DEL /F removes read-only
                    // files, /Q skips prompts, and /A:A restricts the delete to files whose
                    // archive attribute is set.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    #endregion

                    #region Remove Component Printer Canon - Registry - HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners

                    // Remove Component Printer Canon - Registry - HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // REG QUERY /S /K /F searches key names only, recursively, for the wildcard
                    // text. The query is against the live registry, so it needs a key at
                    // HKLM\WR8_Software; if none exists, REG QUERY prints an error instead of key
                    // paths and REG DELETE is given no real key. SetACL takes ownership of each
                    // matched key and its subkeys, so REG DELETE /F can then remove it without
                    // prompting.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    #endregion

                    #region Remove Component Printer Canon - Registry - HKLM\WR8_System\DriverDatabase

                    // Remove Component Printer Canon - Registry - HKLM\WR8_System\DriverDatabase
                    folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                    // TrimStart strips only leading underscores, so "_prncacl" becomes "prncacl"
                    // here, while the Winners search above keeps the underscore.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed.TrimStart('_') + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    #endregion

                    // WaitForExit waits on the process most recently started through
                    // Remove_Process, here the DriverDatabase command. The three commands launched
                    // before it were each waited on already.
                    Remove_Process.WaitForExit();

                    #region Remove Folder prncacl

                    // Remove Folder prncacl
                    component_Removed = "prncacl";
                    // From here on the text has no underscore, so findstr matches any
                    // FileRepository directory whose full path contains "prncacl" anywhere.
                    folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    #endregion

                    #region Remove Folder Inf

                    // Remove Folder Inf
                    folder_Removed = @"Windows\Inf";
                    // Same file search and delete as the winsxs step, now in Windows\Inf, matching
                    // *prncacl* in any subfolder.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    #endregion

                    #region Remove Folder DriverStore

                    // Remove Folder DriverStore
                    folder_Removed = @"Windows\System32\DriverStore";
                    // Windows\System32\DriverStore contains FileRepository, so this recursive
                    // WHERE also searches the repository folder again. Anything removed two steps
                    // earlier is simply not listed.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    #endregion

                    // Waits on the DriverStore file command. The FileRepository folder command
                    // started two steps earlier has already ended.
                    Remove_Process.WaitForExit();

                    // Close is reached only on the normal path; the catch below goes straight to
                    // error handling.
                    Remove_Process.Close();
                }
                catch (Exception eRror)
                {
                    // Only exceptions raised while starting or waiting for a process land here.
                    // WaitForExit does not check exit codes, so a command that matched nothing or
                    // failed inside cmd finishes as a success.
                    e = eRror;
                    errorMessage = String.Concat("", e.Message, "");

                    // Any step that throws skips every later step in this method, so a partly
                    // removed driver can remain.
                    RemoverApply_Error();
                }

                // Runs after both the normal and the error path, so progress is reported once for
                // this driver either way. The method does not change totalCompo; it reports
                // whatever value the field holds.
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
            // Remove Canon Scanner
            private void RemoveDrivers_ScannerCanon()
            {

                #region

                // Same two-phase removal as the Canon printer, for the Canon scanner driver. The
                // first phase matches the literal string "_wiaca00j.inf", so in winsxs only paths
                // and Winners key names containing that exact text are removed. DriverDatabase
                // takes "wiaca00j.inf", since its package keys start with the bare name.
                Exception e = null;
                String errorMessage = null;

                #endregion

                try
                {

                    #region Remove Component Scanner Canon

                    // Remove Component Scanner Canon
                    component_Removed = @"_wiaca00j.inf";
                    // The winsxs directory search uses the same shared winsxs path as the Canon
                    // printer, only with the scanner's text.
                    folder_Removed = @"Windows\winsxs";
                    // The match text includes ".inf", so findstr keeps only directory paths that
                    // contain "_wiaca00j.inf" exactly, including its letter case.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove Component Scanner Canon - Configure Path
                    folder_Removed = @"Windows\winsxs";
                    // The WHERE pattern becomes *_wiaca00j.inf*, so only file names containing
                    // that text, dot included, are deleted.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The key search under Winners uses the same "_wiaca00j.inf" text. REG QUERY
                    // /F without /C ignores case.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                    // Worked example: "_wiaca00j.inf".TrimStart('_') gives "wiaca00j.inf", so the
                    // DriverDatabase wildcard is *wiaca00j.inf*.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed.TrimStart('_') + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    #endregion

                    // Waits on the DriverDatabase command, the last one started. The winsxs and
                    // Winners commands have ended before the second phase begins.
                    Remove_Process.WaitForExit();

                    #region Remove Folder wiaca00j

                    // Remove Folder wiaca00j
                    component_Removed = @"wiaca00j";
                    // component_Removed is reset to "wiaca00j" without ".inf", so the driver-store
                    // phase matches more broadly than the winsxs phase did.
                    folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    #endregion

                    #region Remove Folder Inf

                    // Remove Folder Inf
                    folder_Removed = @"Windows\Inf";
                    // Matches any file under Windows\Inf whose name contains "wiaca00j", whatever
                    // its extension.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    #endregion

                    #region Remove Folder DriverStore

                    // Remove Folder DriverStore
                    folder_Removed = @"Windows\System32\DriverStore";
                    // Searches the whole DriverStore tree, FileRepository included, for files
                    // containing "wiaca00j".
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    #endregion

                    // Waits on the DriverStore file command. The FileRepository and Inf commands
                    // started before it were awaited in turn.
                    Remove_Process.WaitForExit();

                    // Releases the resources held for the last cmd run before the next driver
                    // method starts its own commands.
                    Remove_Process.Close();
                }
                catch (Exception eRror)
                {
                    e = eRror;
                    errorMessage = String.Concat("", e.Message, "");

                    // An exception here leaves the later steps undone and hands control to
                    // RemoverApply_Error, whose effect the method does not wait on beyond the
                    // call.
                    RemoverApply_Error();
                }

                // Reached after the try and after the catch alike, so the scanner step always
                // reports progress.
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
            // Remove Dell Printer
            private void RemoveDrivers_PrinterDell()
            {

                #region

                // Same two-phase removal as the Canon printer, for the Dell printer, using
                // "_prndlcl" in winsxs and Winners and "prndlcl" in DriverDatabase and the driver
                // folders.
                Exception e = null;
                String errorMessage = null;

                #endregion

                try
                {

                    // Remove Component Printer Dell
                    component_Removed = "_prndlcl";
                    folder_Removed = @"Windows\winsxs";
                    // Same winsxs directory search as the Canon printer, with findstr keeping
                    // paths that contain "_prndlcl" in exactly that case.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove Component Printer Dell - Configure Path
                    folder_Removed = @"Windows\winsxs";
                    // The file search runs only after the directory step has ended, so it does not
                    // list files inside directories that step already removed.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove Component Printer Dell - Registry - HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Key names under Winners containing "_prndlcl" in any letter case are taken
                    // over and deleted with all their subkeys.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove Component Printer Dell - Registry - HKLM\WR8_System\DriverDatabase
                    folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                    // Worked example: "_prndlcl" loses its leading underscore and becomes
                    // "prndlcl", giving the wildcard *prndlcl*.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed.TrimStart('_') + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Waits on the last command started, the DriverDatabase query, which ends the
                    // first phase.
                    Remove_Process.WaitForExit();

                    // Remove Folder prndlcl
                    component_Removed = "prndlcl";
                    folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                    // The shared field now holds "prndlcl", and the remaining three steps use it.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove Folder Inf
                    folder_Removed = @"Windows\Inf";
                    // DEL with /A:A leaves matching files that lack the archive attribute in
                    // place.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove Folder Driver Store
                    folder_Removed = @"Windows\System32\DriverStore";
                    // The recursive search covers every folder under DriverStore, FileRepository
                    // included.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Waits on the DriverStore file command, the last one started; the
                    // FileRepository and Inf commands were each waited on already.
                    Remove_Process.WaitForExit();

                    // Close runs only when no exception was thrown.
                    Remove_Process.Close();
                }
                catch (Exception eRror)
                {
                    e = eRror;
                    errorMessage = String.Concat("", e.Message, "");

                    // Hands the failure to RemoverApply_Error; the local e and errorMessage are
                    // not passed to it.
                    RemoverApply_Error();
                }

                // Reported after the normal and the error path alike, with the current totalCompo
                // value.
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
            /// <summary>
            /// Same two-phase removal as the Canon printer, for the Dell scanner driver, using
            /// "_wiadl00" in winsxs and Winners and "wiadl00" in DriverDatabase and the driver
            /// folders. findstr's case-sensitive match applies to the winsxs and FileRepository
            /// folder searches.
            /// </summary>
            private void RemoveDrivers_ScannerDell()
            {

                #region

                Exception e = null;
                String errorMessage = null;

                #endregion

                try
                {

                    #region Remove Component Scanner Dell

                    // Remove Component Scanner Dell
                    component_Removed = "_wiadl00";
                    folder_Removed = @"Windows\winsxs";
                    // findstr keeps every directory path below winsxs containing "_wiadl00", so
                    // longer names that begin with that text are removed too.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove Component Scanner Dell - Configure Path
                    folder_Removed = @"Windows\winsxs";
                    // WHERE matches *_wiadl00* case-insensitively, unlike the findstr step above,
                    // so file names in another letter case are deleted here.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Needs a key at HKLM\WR8_Software; without one, REG QUERY returns no key
                    // paths to delete.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                    // Worked example: "_wiadl00" becomes "wiadl00" after TrimStart, so
                    // DriverDatabase key names containing "wiadl00" anywhere are deleted.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed.TrimStart('_') + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    #endregion

                    // Waits on the DriverDatabase command so its registry deletions finish before
                    // the driver-store phase changes component_Removed.
                    Remove_Process.WaitForExit();

                    #region Remove Folder wiadl00

                    // Remove Folder wiadl00
                    component_Removed = "wiadl00";
                    folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                    // The directory search now uses "wiadl00" without the underscore, so any
                    // FileRepository directory path containing it is removed.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    #endregion

                    #region Remove Folder Inf

                    // Remove Folder Inf
                    folder_Removed = @"Windows\Inf";
                    // Removes files under Windows\Inf whose names contain "wiadl00", using the
                    // same takeover and delete as the other file steps.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    #endregion

                    #region Remove Folder DriverStore

                    // Remove Folder DriverStore
                    folder_Removed = @"Windows\System32\DriverStore";
                    // The last command of the method; it searches all of DriverStore, the
                    // FileRepository folders included.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    #endregion

                    // Waits on the DriverStore file command. The FileRepository and Inf commands
                    // were awaited in turn.
                    Remove_Process.WaitForExit();

                    // Close is reached only when every step started without throwing.
                    Remove_Process.Close();
                }
                catch (Exception eRror)
                {
                    e = eRror;
                    errorMessage = String.Concat("", e.Message, "");

                    // A failure leaves the later steps of this driver undone; the catch only calls
                    // RemoverApply_Error before progress is reported.
                    RemoverApply_Error();
                }

                // Runs on both paths, so the scanner step reports progress once with the current
                // totalCompo value.
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
            #endregion

        #endregion
    }
}
