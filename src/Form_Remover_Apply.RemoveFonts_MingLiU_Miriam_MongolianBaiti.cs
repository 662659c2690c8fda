/*
 * Removes three font families from a mounted offline Windows image by building cmd.exe command
 * lines and running them through the shared Remove_Process. Each method goes through the same
 * kinds of stage: component folders under winsxs, manifest files, SideBySide\Winners registry
 * keys, files under Windows\Fonts, then single font-related registry values or whole keys. Every
 * command first runs SetACL.exe on its target to set the owner and add a full-access ACE, and then
 * deletes the target with RD, DEL or REG DELETE. component_Removed and folder_Removed are
 * reassigned before each command is built. Each method ends by reporting totalCompo to
 * bGW_RemoverApply, whether or not an exception was caught.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {
        /// <summary>
        /// Directory that holds SetACL.exe. It is spliced into each command without quotes, so it
        /// has to be a path with no spaces.
        /// </summary>
        /// <summary>
        /// Root of the mounted offline image. Relative paths such as Windows\winsxs are appended to
        /// it after a backslash.
        /// </summary>
        /// <summary>
        /// One Process object is reused for every shell step. Each Start() launches a fresh cmd.exe
        /// with whatever Arguments were set just before it, so StartInfo must already be set up to
        /// run cmd.exe before these methods are called.
        /// </summary>
        /// <summary>
        /// Reported unchanged at the end of each removal method, whatever happened inside it.
        /// </summary>
        /// <summary>
        /// Search text or registry value name for the step being built. It is overwritten before
        /// nearly every step, so it means something only until the next assignment.
        /// </summary>

        private void RemoveFonts_MingLiU()
        {
            // Any exception from Start or WaitForExit jumps to the catch. The remaining steps and
            // the Close call are then skipped, and steps that already ran are not undone.
            try
            {
                // findstr /C: matches this text anywhere in a path, so it also hits folders whose
                // names go on past it, such as the mingliub folders handled further down.
                component_Removed = "windows-font-truetype-mingliu";
                folder_Removed = @"Windows\winsxs";
                // FOR /F with tokens=* runs the quoted command and hands each whole output line to
                // %X. DIR /A:D /B /S prints the full path of every directory below the target. The
                // caret escapes the pipe, so the pipe belongs to the inner command run by FOR and
                // not to the outer cmd line. For each match, SetACL sets the owner and adds the
                // ACE recursively, then RD removes the tree. The & separator runs each part even
                // if the one before it failed. Example: with WR8_MountFolder set to C:\Mount, the
                // listing root becomes C:\Mount\Windows\winsxs.
                Remove_Process.StartInfo.Arguments
                    = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                    + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // WaitForExit blocks this thread until cmd.exe and its whole FOR loop finish, so
                // the manifest stage below starts only after the folder deletions are done.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Manifests holds files rather than folders. This stage therefore uses WHERE /r,
                // which prints the full path of each file below the folder whose name matches the
                // *text* wildcard, and DEL removes each one. SetACL runs twice here: once to set
                // the owner and once to add the ACE. /F lets DEL remove read-only files, and /A:A
                // limits it to files that carry the archive attribute.
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments
                    = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // These paths sit under HKEY_LOCAL_MACHINE\WR8_Software, so the stage finds
                // something only while a hive is loaded at that name. REG QUERY /S /K /F lists,
                // recursively, the keys whose names match the wildcard, each as a full key path.
                // That path goes to SetACL with -ot reg and then to REG DELETE /F, which removes
                // the key and its subkeys without prompting.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments
                    = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // Each step is waited on before the next one starts.
                Remove_Process.WaitForExit();



                // Second pass with the same three stages, for the mingliub text. Whatever the
                // mingliu pass above already matched and deleted is gone by now, so this pass acts
                // only on what is still present.
                component_Removed = "windows-font-truetype-mingliub";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments
                    = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                    + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments
                    = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments
                    = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();



                // WHERE /r under Windows\Fonts with the wildcard *mingliu* makes one pass cover
                // every file whose name contains that text.
                component_Removed = "mingliu";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed
                    + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();



                // The value name contains & characters. It stays inside double quotes in the
                // command, so cmd passes it to REG DELETE as one argument instead of splitting the
                // line at each &. With /V, only this single value of the Fonts key is removed, and
                // the key and its other values remain. SetACL targets the key path directly,
                // because no FOR search is involved here.
                component_Removed = "MingLiU & PMingLiU & MingLiU_HKSCS (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps
                    + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                // Same single-value removal for the ExtB entry in the same Fonts key. The two
                // ownership commands run again on that key before the delete.
                component_Removed = "MingLiU-ExtB & PMingLiU-ExtB & MingLiU_HKSCS-ExtB (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps
                    + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                // Deletes the value named 950 from the Console\TrueTypeFont key, using the same
                // SetACL and then REG DELETE /V pattern.
                component_Removed = "950";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Console\TrueTypeFont";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps
                    + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                // The next four steps each remove one named value from FontMapper. Names with and
                // without the leading @ are separate values, so each one gets its own REG DELETE.
                component_Removed = "MingLiU";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontMapper";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps
                    + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                component_Removed = "@PMingLiU";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontMapper";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps
                    + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                component_Removed = "PMingLiU";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontMapper";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps
                    + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                component_Removed = "@MingLiU";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontMapper";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps
                    + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                // No /V here, so REG DELETE /F removes the whole SurrogateFallback\MingLiU key
                // with its subkeys. component_Removed is not used in this command and keeps its
                // last value.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\LanguagePack\SurrogateFallback\MingLiU";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps
                    + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                // Same whole-key removal, this time for the PMingLiU subkey.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\LanguagePack\SurrogateFallback\PMingLiU";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps
                    + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                // Same whole-key removal for the MingLiU_HKSCS subkey, the last registry step of
                // this method.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\LanguagePack\SurrogateFallback\MingLiU_HKSCS";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps
                    + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close frees the resources held by Remove_Process. It is reached only when no
                // step threw, because the catch path skips it.
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                string errorMessage = "" + e.Message + "";
                // RemoverApply_Error takes no arguments and is called after any failure in the
                // steps above.
                RemoverApply_Error();
            }

            // This call sits outside the try, so progress is reported after both a normal finish
            // and a caught error. totalCompo is passed as it is and is not derived from how many
            // steps ran. BackgroundWorker.ReportProgress raises ProgressChanged and throws if the
            // worker was not set to report progress.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Uses the same kinds of stage as the MingLiU removal, for the Miriam family: winsxs
        /// folders, manifests and Winners keys for one search text, then font files, then values in
        /// the Fonts and FontSubstitutes keys. Here WaitForExit follows only the Winners stage and
        /// the last value removal. Each other Start returns as soon as cmd.exe has launched, and
        /// the next Arguments assignment follows at once.
        /// </summary>
        private void RemoveFonts_Miriam()
        {
            try
            {
                // This search text serves the folder, manifest and Winners stages below until it
                // is reassigned for the font files.
                component_Removed = "windows-font-truetype-miriam";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments
                    = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                    + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Process.Start returns once cmd.exe is launched. The manifest command is built
                // and started right after this line.
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments
                    = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments
                    = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();



                // Files under Windows\Fonts are matched against *mriam*, so only names that
                // contain that exact sequence of letters are deleted.
                component_Removed = "mriam";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed
                    + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();



                // Removes two values from the Fonts key, one per step. Each value is named with
                // its (TrueType) suffix.
                component_Removed = "Miriam (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps
                    + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();



                component_Removed = "Miriam Fixed (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps
                    + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();



                // FontSubstitutes entries are also removed by value name through /V. The key and
                // its other substitutes stay in place.
                component_Removed = "Miriam Transparent";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontSubstitutes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps
                    + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();



                component_Removed = "Fixed Miriam Transparent";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontSubstitutes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps
                    + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                // This WaitForExit follows the last Start in the method, so Close below runs only
                // after that cmd.exe has exited.
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e)
            {
                string errorMessage = "" + e.Message + "";
                // Reached on any exception in the steps above, which skips the rest of them along
                // with Close.
                RemoverApply_Error();
            }

            // Reported after success or after a caught error, as in the MingLiU removal.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        
        /// <summary>
        /// Mongolian Baiti removal. It runs the same component stages as the Miriam removal, then
        /// deletes font files matching *monbaiti* and one value in the Fonts key.
        /// </summary>
        private void RemoveFonts_MongolianBaiti()
        {
            try
            {
                // This text is both the findstr search string for winsxs folder paths and the
                // middle of the *text* wildcards that WHERE and REG QUERY use in the next two
                // stages.
                component_Removed = "windows-f..type-mongolianbaiti";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments
                    = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                    + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments
                    = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments
                    = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();



                // Font files are matched by the short file-name text, not by the component text
                // used above.
                component_Removed = "monbaiti";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed
                    + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();



                // One value, including its (TrueType) suffix, is removed from the Fonts key. The
                // key itself is kept.
                component_Removed = "Mongolian Baiti (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps
                    + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                // Waits for the final command, so Close runs only after that cmd.exe has exited.
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e)
            {
                string errorMessage = "" + e.Message + "";
                // Any exception above ends up here, and the remaining steps and Close are skipped.
                RemoverApply_Error();
            }

            // Runs whether the try finished or an exception was caught, reporting the same
            // totalCompo value.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
