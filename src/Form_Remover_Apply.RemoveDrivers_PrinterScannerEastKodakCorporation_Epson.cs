/*
 * Removes driver packages from the Windows image mounted at WR8_MountFolder, one package per
 * method: matching side-by-side folders and files, matching keys under HKLM\WR8_Software and
 * HKLM\WR8_System, and matching FileRepository, Inf and DriverStore files. Each of the four
 * methods runs the same seven cmd command lines through the shared Remove_Process. Before each one
 * it rewrites the component_Removed and folder_Removed fields. Every line first gives ownership
 * and full control of each match to the Administrators SID (S-1-5-32-544) with SetACL.exe from
 * Folder_Apps, then deletes it. Each command is waited on before the next starts,
 * RemoverApply_Error is called if a Process call throws, and totalCompo is then reported to
 * bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes the prnekcl2 package in two phases. The first phase targets paths or key names
        /// containing "_prnekcl2.inf": WinSxS folders, then WinSxS files, then SideBySide Winners
        /// keys, then DriverDatabase keys. The second phase targets the broader "prnekcl2" in
        /// FileRepository folders, Windows\Inf files and DriverStore files. The other three methods
        /// repeat these seven steps with their own names, so editing one command line here leaves
        /// the copies in those methods unchanged.
        /// </summary>
        private void RemoveDrivers_PrinterEastKodakCorporation()
        {
            string errorMessage = null;
            Exception error = null;
            try
            {
                #region Prnekcl2
                #region SxS_Components
                // The leading underscore and the ".inf" suffix keep the WinSxS and registry
                // searches narrow. Because component_Removed is a field, not a local, the value
                // set last in this method ("prnekcl2") is what it holds after the method returns.
                component_Removed = "_prnekcl2.inf";
                // This path is relative to the mount and is joined with a backslash below. For
                // example, a WR8_MountFolder of C:\Mount gives the search root
                // "C:\Mount\Windows\WinSxS".
                folder_Removed = @"Windows\WinSxS";
                // FOR /F runs DIR /A:D /B /S, which prints every directory under the root as one
                // full path per line. The pipe is escaped as ^| so it runs inside the quoted IN
                // command instead of splitting the outer FOR. findstr /C: keeps lines containing
                // the literal, case-sensitive text, so "...\WinSxS\a_prnekcl2.inf_b" is kept and
                // "...\WinSxS\a_prnekcl2_b" is dropped. "tokens=* delims= " passes each whole
                // line, including spaces, as %X; a single % works because /C runs a command line,
                // not a batch file.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' +
                    " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" +
                    " " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' +
                    " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' +
                    " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                    "RD /S /Q " + '"' + "%X" + '"' + " & " + "RD /S /Q " + '"' + "%X" + '"';
                // For each match, cmd runs commands joined by &, so each one runs even if the one
                // before it failed. SetACL -actn setowner makes S-1-5-32-544 the owner, recursing
                // over containers and objects. A second SetACL adds a full-control ACE for that
                // SID. RD /S /Q then removes the tree without prompting. RD runs twice on the same
                // path; if the first call removed it, the second finds nothing.
                Remove_Process.Start();
                // Waiting keeps the steps in order: the folders are gone before the file search
                // over the same root starts, and the next Arguments assignment never overlaps a
                // running command.
                Remove_Process.WaitForExit();

                // Same root as the folder pass. This pass matches file names rather than directory
                // paths, so it reaches matching files whose parent folder name lacks the text.
                folder_Removed = @"Windows\WinSxS";
                // WHERE /r searches the root recursively for file names matching *_prnekcl2.inf*
                // and prints full paths. After the same two SetACL calls, DEL /F also removes
                // read-only files and /Q suppresses prompts. /A:A deletes only files that have the
                // archive attribute set, so a matching file without that attribute is left in
                // place.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" +
                    component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' +
                    "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' +
                    "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion

                #region Registers
                folder_Removed = "HKLM" + '\u005c' + "WR8_Software" + '\u005c' + @"Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S searches every subkey and /K matches key names only. /F takes the
                // *_prnekcl2.inf* pattern, matched without regard to case because /C is absent.
                // Each output line becomes %X. SetACL switches to -ot reg to take ownership and
                // grant full control, and REG DELETE /F then removes the key and its subkeys
                // without asking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" +
                    '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " +
                    '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " +
                    '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & " + "REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Runs the same key search and deletion under HKLM\WR8_System\DriverDatabase,
                // still using the "_prnekcl2.inf" pattern.
                folder_Removed = "HKLM" + '\u005c' + "WR8_System" + '\u005c' + "DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" +
                    '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " +
                    '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " +
                    '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & " + "REG DELETE " + '"' + "%X" + '"' + " /F";
                // No wait follows directly, so the DriverDatabase deletions may still be running
                // when the region ends.
                Remove_Process.Start();
                #endregion
                #endregion

                // Blocks on the process last started from Remove_Process. Commands started
                // earlier in this method were each waited on before the next one started.
                Remove_Process.WaitForExit();
                #region Prnekcl
                #region Driver_Files
                // The second phase drops the underscore and ".inf", so any folder path or file
                // name containing prnekcl2 matches. For example, both "prnekcl2.inf_x" and
                // "x_prnekcl2" qualify.
                component_Removed = "prnekcl2";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // This is the same DIR and findstr folder pass, now over FileRepository. FOR /F
                // collects the whole listing before the body runs, so subfolders of an already
                // removed folder are still visited; their SetACL and RD calls find nothing to act
                // on.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' +
                    " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" +
                    " " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' +
                    " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' +
                    " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                    "RD /S /Q " + '"' + "%X" + '"' + " & " + "RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Windows\Inf is searched recursively by file name for *prnekcl2*. As in the
                // WinSxS file pass, only files with the archive attribute are deleted.
                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" +
                    component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' +
                    "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' +
                    "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // WHERE /r over DriverStore covers FileRepository again plus every other
                // subfolder. Files inside folders removed at the FileRepository step no longer
                // appear, so this mostly catches files lying outside those folders.
                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" +
                    component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' +
                    "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' +
                    "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                #endregion
                #endregion

                // Blocks until the DriverStore deletion has ended, so progress below is reported
                // only after every command of this method has finished. This holds only when
                // nothing threw.
                Remove_Process.WaitForExit();
                // Releases the resources the component holds for the finished process; the next
                // method calls Start on this same Remove_Process after setting new arguments.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // Only exceptions from the Process calls or from building the strings arrive here.
                // A command that fails inside cmd does not throw, because the exit code is never
                // read. Any commands after the failing call are skipped, and Close is not reached.
                error = ex;
                errorMessage = error.Message;
                RemoverApply_Error();
            }
            // Outside the try, so it runs after success and after a caught exception alike. The
            // value sent is the totalCompo field as it stands, not a figure computed in this
            // method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Applies the same two-phase removal to wiaek0. "_wiaek0" is matched in WinSxS folders,
        /// WinSxS files and the two registry trees, then "wiaek0" in FileRepository, Inf and
        /// DriverStore.
        /// </summary>
        private void RemoveDrivers_ScannerEastKodakCorporation()
        {
            string errorMessage = null;
            Exception error = null;
            try
            {
                #region Wiaek0
                #region SxS_Components
                // Unlike the prnekcl2 method, there is no ".inf" suffix. The first phase therefore
                // matches any WinSxS path or key name containing _wiaek0, whatever follows it.
                component_Removed = "_wiaek0";
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' +
                    " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" +
                    " " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' +
                    " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' +
                    " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                    "RD /S /Q " + '"' + "%X" + '"' + " & " + "RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS";
                // Same file pass as the folder pass above it but over file names. A file named
                // like x_wiaek0y is deleted if it carries the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" +
                    component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' +
                    "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' +
                    "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion

                #region Registers
                // The registry roots are rebuilt in each method, so all four methods depend on the
                // WR8_Software and WR8_System keys being present under HKLM when they run.
                folder_Removed = "HKLM" + '\u005c' + "WR8_Software" + '\u005c' + @"Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" +
                    '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " +
                    '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " +
                    '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & " + "REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM" + '\u005c' + "WR8_System" + '\u005c' + "DriverDatabase";
                // A DriverDatabase key is deleted together with all its subkeys, so later matches
                // nested under it are already gone when REG DELETE reaches them.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" +
                    '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " +
                    '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " +
                    '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & " + "REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                #endregion
                #endregion

                #region Wiaek0_Driver
                // Although it sits inside the Wiaek0_Driver region, this wait still belongs to the
                // DriverDatabase command started just above. It must stay ahead of the Arguments
                // reassignment below.
                Remove_Process.WaitForExit();
                #region Driver_Files
                // A FileRepository folder path containing "wiaek0" anywhere now matches, for
                // example "...\wiaek0.inf_x". A path such as "...\wiaek1.inf_x" does not, and
                // neither does "WIAEK0", because findstr is case-sensitive here.
                component_Removed = "wiaek0";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' +
                    " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" +
                    " " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' +
                    " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' +
                    " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                    "RD /S /Q " + '"' + "%X" + '"' + " & " + "RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" +
                    component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' +
                    "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' +
                    "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                // The last command of this method is started without an immediate wait; the
                // WaitForExit after the regions covers it.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" +
                    component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' +
                    "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' +
                    "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                #endregion
                #endregion

                // Must come before Close and before the progress report, so the worker never hears
                // of this method while DriverStore files are still being deleted.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // After a failure, component_Removed and folder_Removed keep the values of the
                // step that was being built, which is what any later reader of those fields will
                // see.
                error = ex;
                errorMessage = error.Message;
                RemoverApply_Error();
            }
            // Reports after the catch as well, so a failed removal still advances the worker's
            // progress.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the prnepcl package with the same seven steps. Here the driver-file region is
        /// not nested in an outer region, but the command order is unchanged.
        /// </summary>
        private void RemoveDrivers_PrinterEpson()
        {
            string errorMessage = null;
            Exception error = null;
            try
            {
                #region Prnepcl
                #region SxS_Components
                // Like the prnekcl2 method, the ".inf" suffix limits the first phase to names
                // continuing with ".inf". For example, a WinSxS folder "a_prnepcl.inf_b" matches
                // but "a_prnepcl2_b" does not.
                component_Removed = "_prnepcl";
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' +
                    " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" +
                    " " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' +
                    " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' +
                    " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                    "RD /S /Q " + '"' + "%X" + '"' + " & " + "RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" +
                    component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' +
                    "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' +
                    "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion

                #region Registers
                // folder_Removed switches from a folder path to a registry path here. Code reading
                // this field must not assume it is relative to WR8_MountFolder.
                folder_Removed = "HKLM" + '\u005c' + "WR8_Software" + '\u005c' + @"Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" +
                    '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " +
                    '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " +
                    '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & " + "REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM" + '\u005c' + "WR8_System" + '\u005c' + "DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" +
                    '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " +
                    '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " +
                    '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & " + "REG DELETE " + '"' + "%X" + '"' + " /F";
                // Started without a direct wait; the WaitForExit that follows the region blocks on
                // it.
                Remove_Process.Start();
                #endregion
                #endregion

                // Keeps the DriverDatabase command finished before the driver-file phase rewrites
                // component_Removed and the arguments.
                Remove_Process.WaitForExit();
                #region Driver_Files
                // The driver-file search text "prnepcl" is a prefix of longer names too, so
                // "prnepcl2" or "prnepclx" paths would also match in this phase.
                component_Removed = "prnepcl";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' +
                    " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" +
                    " " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' +
                    " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' +
                    " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                    "RD /S /Q " + '"' + "%X" + '"' + " & " + "RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" +
                    component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' +
                    "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' +
                    "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The recursive DriverStore search overlaps FileRepository, which was cleared of
                // matching folders two steps earlier.
                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" +
                    component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' +
                    "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' +
                    "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                #endregion

                // Waits for the final DriverStore deletion before Close, so the method ends only
                // after all of its commands have ended.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                error = ex;
                errorMessage = error.Message;
                RemoverApply_Error();
            }
            // Sent whether the removal completed or was interrupted by an exception.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the wiaep00 package with the same seven commands: "_wiaep00" in WinSxS and the
        /// registry, then "wiaep00" in FileRepository, Inf and DriverStore.
        /// </summary>
        private void RemoveDrivers_ScannerEpson()
        {
            string errorMessage = null;
            Exception error = null;
            try
            {
                #region Wiaep00
                #region SxS_Components
                // Like the wiaek0 method, there is no ".inf" suffix, so any WinSxS folder path,
                // file name or key name containing "_wiaep00" is removed.
                component_Removed = "_wiaep00";
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' +
                    " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" +
                    " " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' +
                    " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' +
                    " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                    "RD /S /Q " + '"' + "%X" + '"' + " & " + "RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" +
                    component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' +
                    "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' +
                    "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion

                #region Registers
                // Same Winners key search. The pattern *_wiaep00* matches key names in any letter
                // case.
                folder_Removed = "HKLM" + '\u005c' + "WR8_Software" + '\u005c' + @"Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" +
                    '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " +
                    '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " +
                    '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & " + "REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Searches DriverDatabase for keys whose names contain _wiaep00. Deleted keys take
                // their subkeys with them.
                folder_Removed = "HKLM" + '\u005c' + "WR8_System" + '\u005c' + "DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" +
                    '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " +
                    '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " +
                    '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & " + "REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                #endregion
                #endregion

                // Ends the DriverDatabase command before component_Removed changes to the broader
                // driver-file text.
                Remove_Process.WaitForExit();
                #region Driver_Files
                // For example, a FileRepository folder named "wiaep00.inf_x" and an Inf file named
                // "wiaep00.inf" both match; "wiaep01.inf" does not.
                component_Removed = "wiaep00";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' +
                    " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" +
                    " " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' +
                    " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' +
                    " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                    "RD /S /Q " + '"' + "%X" + '"' + " & " + "RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" +
                    component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' +
                    "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' +
                    "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The final step, over the whole DriverStore tree, is started without an immediate
                // wait; the wait after the region covers it.
                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                    "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" +
                    component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on" + " " + '"' +
                    "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on" + " " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' +
                    "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                #endregion

                // The last wait of the file. After Close, Remove_Process is left without a running
                // command and with this method's final arguments still set.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                error = ex;
                errorMessage = error.Message;
                // As in the other methods, the exception is caught here, any commands after the
                // failing call are skipped, and the progress report below still runs.
                RemoverApply_Error();
            }
            // Every method ends by reporting totalCompo; none of them changes that value before
            // reporting it.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

    }
}
