/*
 * Removes individual fonts from an offline Windows image mounted at WR8_MountFolder by running cmd
 * commands through the shared Remove_Process. Each method works through the same stages in order:
 * component directories under WinSxS, matching manifest files, matching SideBySide Winners
 * registry keys, font files under Windows\Fonts, and finally the named values under the NT Fonts
 * registry key. Every stage first runs SetACL.exe from Folder_Apps to make the Administrators
 * group (S-1-5-32-544) the owner with full control, then deletes. The fields component_Removed and
 * folder_Removed are overwritten before each command is built, and each method reports totalCompo
 * to bGW_RemoverApply after its try/catch.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        // FONTS REMOVER


        private void RemoveFonts_Raavi()
        {
            string errorMessage;
            Exception e = null;

            /* raavi */
            try
            {
                // folder Windows\WinSxS
                component_Removed = "windows-font-truetype-raavi";
                // The WinSxS stage matches on the full component-name prefix, so only directories
                // whose path contains windows-font-truetype-raavi are selected.
                folder_Removed = "Windows\\winsxs";

                // DIR /A:D /B /S lists every directory below the mounted WinSxS folder by full
                // path, and findstr /C: keeps the lines containing the component name as a
                // literal, case-sensitive substring. The pipe is escaped as ^| so it goes into the
                // FOR /F subcommand instead of splitting the whole line. With tokens=* and empty
                // delims, each whole line, spaces included, becomes %X. A single % is used because
                // this is a command line, not a batch file. Commands joined by & run in sequence
                // even when an earlier one fails.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" +
                    component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start returns once the command is launched, and no WaitForExit follows, so the
                // Manifests command below is built and launched while this one may still be
                // running.
                Remove_Process.Start();

                // folder Windows\WinSxS\Manifests

                folder_Removed = "Windows\\winsxs\\Manifests";

                // component_Removed is not reassigned, so the manifest search reuses the WinSxS
                // name. WHERE /r walks the Manifests folder and prints the full path of each file
                // matching *name*. Owner and ACE are set by two SetACL runs, then DEL /F /Q /A:A
                // quietly deletes read-only files too, but only those that carry the archive
                // attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" " +
                    "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // registry LOCAL_MACHINE SideBySide

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // REG QUERY /S /K /F searches key names only, recursively below Winners, for
                // *name*, and each printed line becomes %X for SetACL and REG DELETE /F. This path
                // is not prefixed with WR8_MountFolder because it is a registry location rooted at
                // HKEY_LOCAL_MACHINE\WR8_Software, not a folder.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" " +
                    "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // WaitForExit blocks until the command most recently started on Remove_Process,
                // this registry pass, ends, and only then does the Fonts stage begin.
                Remove_Process.WaitForExit();

                // folder Windows\Fonts

                component_Removed = "raavi";
                // The Fonts stage switches component_Removed to the short family name, so WHERE
                // selects any file under Windows\Fonts whose name contains raavi.
                folder_Removed = "Windows\\Fonts";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" " +
                    "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // registry NT Fonts

                component_Removed = "Raavi (TrueType)";
                // Here component_Removed holds a registry value name rather than a search pattern,
                // and no FOR loop is needed because the key path is fixed.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";

                // SetACL takes ownership of the Fonts key and its subkeys and grants
                // Administrators full control, then REG DELETE /V removes just the one named
                // value, with /F suppressing the prompt. If the value is absent, only REG DELETE
                // fails, and this method is not told, because no exit code is read.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed +
                    "\" /F /V \"" + component_Removed + "\"";
                // Launched without waiting, so it can overlap with the bold command started next,
                // which rewrites the same key's ACL.
                Remove_Process.Start();

                // The bold face is a separate value under the same key, so the ownership change is
                // repeated with a new value name.
                component_Removed = "Raavi Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed +
                    "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                // This wait covers only the bold-value command, the last one started.
                Remove_Process.WaitForExit();

                // Close releases what Remove_Process holds for the last process; it is skipped
                // when an exception jumps to the catch.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // Any exception from building arguments or starting a process, such as the
                // executable failing to launch, abandons the remaining stages for this font.
                e = ex;

                errorMessage = "" + e.Message;

                // RemoverApply_Error takes no arguments, so the message captured above stays
                // inside this block.
                RemoverApply_Error();
            }

            // Because this call follows the try/catch, totalCompo is reported on success and on a
            // caught failure alike; BackgroundWorker.ReportProgress throws
            // InvalidOperationException if WorkerReportsProgress is false.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the Rod font with the same stages as RemoveFonts_Raavi, except that the NT Fonts
        /// key has only one value to delete, Rod (TrueType).
        /// </summary>
        private void RemoveFonts_Rod()
        {
            string errorMessage;
            Exception e = null;

            /* rod */
            try
            {
                // folder Windows\WinSxS
                component_Removed = "windows-font-truetype-rod";
                // findstr tests for a substring, so any directory path containing
                // windows-font-truetype-rod is removed, including longer names that begin with it.
                folder_Removed = "Windows\\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" +
                    component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                // folder Windows\WinSxS\Manifests

                folder_Removed = "Windows\\winsxs\\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" " +
                    "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // registry LOCAL_MACHINE SideBySide

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" " +
                    "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // The wait lets the Winners registry pass finish before files under Windows\Fonts
                // are touched.
                Remove_Process.WaitForExit();

                // folder Windows\Fonts

                component_Removed = "rod";
                // The WHERE pattern becomes *rod*, which matches any file under Windows\Fonts
                // whose name merely contains the three letters rod.
                folder_Removed = "Windows\\Fonts";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" " +
                    "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // registry NT Fonts

                component_Removed = "Rod (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";

                // Only one value is deleted here, so the WaitForExit right after this command is
                // the method's last wait.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed +
                    "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Reached only when every Start succeeded.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;

                errorMessage = "" + e.Message;

                // Execution continues to the progress report after the error handler returns.
                RemoverApply_Error();
            }

            // Reports the same totalCompo value as the other font methods.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Runs the WinSxS, Manifests and SideBySide stages twice, first for the regular component
        /// and then for the bold one, before the shared Fonts and NT Fonts stages.
        /// </summary>
        private void RemoveFonts_SakkalMajalla()
        {
            string errorMessage;
            Exception e = null;

            /* sakkalmajalla */
            try
            {
                // folder Windows\WinSxS
                component_Removed = "windows-f..etype-sakkalmajalla";
                // The dots in this name are literal characters for both findstr /C: and WHERE, so
                // directory and file names must contain the string exactly in this order.
                folder_Removed = "Windows\\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" +
                    component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                // folder Windows\WinSxS\Manifests

                folder_Removed = "Windows\\winsxs\\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" " +
                    "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // registry LOCAL_MACHINE SideBySide

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" " +
                    "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waiting here lets the regular-face registry pass finish before the bold-face
                // pass starts rewriting the same Winners keys.
                Remove_Process.WaitForExit();

                // folder Windows\WinSxS

                component_Removed = "windows-f..e-sakkalmajallabold";
                // The regular string has etype- before sakkalmajalla where this one has e-, so the
                // regular pass cannot select these names and a second set of stages is needed.
                folder_Removed = "Windows\\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" +
                    component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                // folder Windows\WinSxS\Manifests

                folder_Removed = "Windows\\winsxs\\Manifests";

                // component_Removed still holds the bold name from the WinSxS step, so the
                // Manifests search now looks for *windows-f..e-sakkalmajallabold*.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" " +
                    "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // registry LOCAL_MACHINE SideBySide

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" " +
                    "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // The second Winners pass is waited on before the Fonts stage starts.
                Remove_Process.WaitForExit();

                // folder Windows\Fonts

                component_Removed = "majalla";
                // The pattern *majalla* matches any file name containing majalla; unlike the
                // WinSxS stages, a single pass is run here.
                folder_Removed = "Windows\\Fonts";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" " +
                    "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // registry NT Fonts

                component_Removed = "Sakkal Majalla (TrueType)";
                // The value name Sakkal Majalla (TrueType) must match the registry value exactly,
                // spaces and parentheses included, since REG DELETE /V takes no wildcard.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed +
                    "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                // The bold value gets its own SetACL and REG DELETE command under the same key.
                component_Removed = "Sakkal Majalla Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed +
                    "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                // Only this last value command is waited on before Close.
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;

                errorMessage = "" + e.Message;

                // Any earlier stage already launched is not undone when this handler runs.
                RemoverApply_Error();
            }

            // Progress goes to bGW_RemoverApply whichever path was taken.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the Shonar Bangla font with the same stages as RemoveFonts_Raavi, using
        /// windows-font-truetype-shonar for the component stages.
        /// </summary>
        private void RemoveFonts_ShonarBangla()
        {
            string errorMessage;
            Exception e = null;

            /* shonar */
            try
            {
                // folder Windows\WinSxS
                component_Removed = "windows-font-truetype-shonar";
                // The lowercase name matters for the findstr test, which compares case-sensitively
                // because /I is not given.
                folder_Removed = "Windows\\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" +
                    component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                // folder Windows\WinSxS\Manifests

                folder_Removed = "Windows\\winsxs\\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" " +
                    "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // registry LOCAL_MACHINE SideBySide

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" " +
                    "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // The Fonts stage below waits on this registry pass.
                Remove_Process.WaitForExit();

                // folder Windows\Fonts

                component_Removed = "Shonar";
                // component_Removed becomes Shonar, so the WHERE pattern is *Shonar* and selects
                // every file under Windows\Fonts whose name contains it.
                folder_Removed = "Windows\\Fonts";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" " +
                    "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // registry NT Fonts

                component_Removed = "Shonar Bangla (TrueType)";
                // Shonar Bangla has two values, regular and bold, each removed by its own command.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed +
                    "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                // Only the value name changes; the key path is assigned again with the same text.
                component_Removed = "Shonar Bangla Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed +
                    "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                // The final wait covers only the bold-value command.
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;

                errorMessage = "" + e.Message;

                // The error handler is shared by every font method in this class.
                RemoverApply_Error();
            }

            // Reported after the try/catch, as in the other methods.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the Shruti font using the Raavi stage order, with windows-font-truetype-shruti
        /// for the WinSxS, Manifests and Winners stages.
        /// </summary>
        private void RemoveFonts_Shruti()
        {
            string errorMessage;
            Exception e = null;

            /* shruti */
            try
            {
                // folder Windows\WinSxS
                component_Removed = "windows-font-truetype-shruti";
                // Any directory whose full path contains this string is removed, whatever follows
                // it in the name.
                folder_Removed = "Windows\\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" +
                    component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                // folder Windows\WinSxS\Manifests

                folder_Removed = "Windows\\winsxs\\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" " +
                    "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // registry LOCAL_MACHINE SideBySide

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" " +
                    "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Blocks until this Winners registry pass ends before the Windows\Fonts files are
                // deleted.
                Remove_Process.WaitForExit();

                // folder Windows\Fonts

                component_Removed = "shruti";
                // The pattern *shruti* matches every file under Windows\Fonts whose name contains
                // shruti.
                folder_Removed = "Windows\\Fonts";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" " +
                    "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // registry NT Fonts

                component_Removed = "Shruti (TrueType)";
                // Deletes only the named value; the Fonts key and its other values remain.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed +
                    "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                // The bold value is removed by a second command that repeats the ownership change
                // on the same key.
                component_Removed = "Shruti Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed +
                    "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                // WaitForExit follows only the last Start, so earlier commands in this method are
                // not waited on.
                Remove_Process.WaitForExit();

                // Skipped if any Start threw, because control then goes straight to the catch.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // The caught exception stops the remaining Shruti stages; progress is still
                // reported below.
                e = ex;

                errorMessage = "" + e.Message;

                RemoverApply_Error();
            }

            // totalCompo is reported after every Shruti attempt, successful or not.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
