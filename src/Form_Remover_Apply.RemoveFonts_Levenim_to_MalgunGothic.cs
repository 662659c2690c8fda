/*
 * Deletes the Levenim MT, LilyUPC, Lucida Console, Lucida Sans Unicode and Malgun Gothic fonts
 * from a Windows folder tree rooted at WR8_MountFolder and from keys under
 * HKEY_LOCAL_MACHINE\WR8_Software. Each method works the same way: it writes a name fragment into
 * the shared field component_Removed and a folder or key into folder_Removed, builds a command
 * line from the two into Remove_Process.StartInfo.Arguments, starts the process, and moves on to
 * the next target. Each command passes every matched path to SetACL.exe in Folder_Apps, which sets
 * the owner and grants full control before RD, DEL or REG DELETE removes the path. Every method
 * ends by passing totalCompo to bGW_RemoverApply.ReportProgress, whether or not an exception was
 * caught.
 */
namespace BelraTro
{
    using System;
    using System.Windows.Forms;
    using System.Resources;
    using System.DirectoryServices;
    using System.Security.Principal;
    using System.IO.Compression;

    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes Levenim MT in five stages: the winsxs component folders, their manifest files,
        /// the SideBySide Winners keys, the font files under Windows\Fonts, and two values under
        /// the Fonts key. The stages read component_Removed and folder_Removed while the argument
        /// string is built, so each field must be assigned before that line. The three
        /// winsxs-related stages share one fragment.
        /// </summary>
        private void RemoveFonts_Levenim()
        {
            Exception exception_error = default(Exception);
            string errorMessage = null;
            exception_error = null;
            // If any Start or WaitForExit call throws, control jumps straight to the catch, so the
            // stages after the failing one do not run for this font.
            try
            {
                // findstr matches this fragment as a case-sensitive substring of each listed
                // directory path, because no /I switch is given.
                component_Removed = "windows-f..-truetype-levenimmt";
                folder_Removed = @"Windows\winsxs";

                // Worked case: with WR8_MountFolder set to D:\Mount, DIR /A:D /B /S prints the
                // full path of every folder under D:\Mount\Windows\winsxs, findstr keeps the paths
                // that contain the fragment, and FOR /F with tokens=* passes each whole line,
                // spaces included, as %X. The caret escapes the pipe, so the pipe belongs to the
                // inner command instead of splitting the outer one. SetACL makes S-1-5-32-544, the
                // built-in Administrators group, the owner, grants that group full control
                // recursively, and then RD /S /Q deletes the tree without prompting.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // Waiting here lets the winsxs folders finish deleting before Arguments is
                // replaced and the manifest search starts.
                Remove_Process.WaitForExit();

                // Only folder_Removed changes here, so the manifest search reuses the same
                // component fragment as the folder stage.
                folder_Removed = @"Windows\winsxs\Manifests";

                // WHERE /r searches Manifests recursively and prints the full path of each file
                // whose name matches *fragment*. Ownership and the full-control ACE are set in two
                // separate SetACL calls. Then DEL /F /Q /A:A deletes the file, forcing read-only
                // files and skipping the prompt, and selects only files that carry the archive
                // attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This key path is used as written and is not prefixed with WR8_MountFolder. REG
                // QUERY finds matches only if the key exists under HKEY_LOCAL_MACHINE when the
                // command runs.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // REG QUERY /S /K /F with *fragment* searches key names only, recursively, and
                // prints full key paths. Each path is re-owned with -ot reg and then removed with
                // REG DELETE /F, which deletes the key and its subkeys without asking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The winsxs fragment is replaced by a file-name fragment. The pattern *lvnm*
                // matches every file under Windows\Fonts whose name contains lvnm, so regular and
                // bold files are removed in one pass.
                component_Removed = "lvnm";
                folder_Removed = @"Windows\Fonts";

                // The same two-call ACL sequence and attribute-filtered DEL as the manifest stage,
                // this time rooted at the image's Fonts folder.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // A font registration is a named value, not a key. This stage therefore re-owns
                // the whole Fonts key, recursively, and deletes a single value with REG DELETE /V.
                // The value name must match exactly, because no wildcard applies.
                component_Removed = "Levenim MT (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                // This is a single command with no FOR loop: the two SetACL calls and the REG
                // DELETE are joined with &, so each one runs even if the one before it fails.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // /V takes a single value name, so the bold face needs a separate command. Its ACL
                // calls repeat on the same key because every stage is a self-contained command
                // line.
                component_Removed = "Levenim MT Bold (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close frees the resources tied to the last process started through
                // Remove_Process once all stages of this font are done.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // Only exceptions thrown in this process, such as a failing Start, reach this
                // block. A command that fails inside the shell is not reported, because ExitCode
                // is never read.
                exception_error = ex;
                errorMessage = "" + exception_error.Message + "";
                RemoverApply_Error();
            }
            // This line runs after both the normal path and the catch path, so progress is
            // reported even when a stage threw. totalCompo is passed unchanged, and this method
            // never adjusts it.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes LilyUPC with the same five stages as the other fonts. Here the Fonts-key stage
        /// deletes four values: regular, bold, bold italic and italic.
        /// </summary>
        private void RemoveFonts_Lily()
        {
            Exception exception_error = default(Exception);
            string errorMessage = null;
            exception_error = null;
            try
            {
                // Because findstr does a case-sensitive substring match, this fragment must keep
                // the exact lower-case spelling used in the winsxs folder names.
                component_Removed = "windows-font-truetype-lilyupc";
                folder_Removed = @"Windows\winsxs";

                // The directory stage sets owner and ACE in one SetACL invocation, unlike the
                // two-call form the manifest and registry stages use. RD then removes each
                // matching tree.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // folder_Removed is set to the Winners key while component_Removed keeps the
                // LilyUPC fragment from the winsxs stages.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // WHERE treats only * and ? as wildcards, so *upcl* removes every file under
                // Windows\Fonts whose name contains upcl, whatever its style suffix.
                component_Removed = "upcl";
                folder_Removed = @"Windows\Fonts";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // There is one REG DELETE per face because /V takes a single exact value name.
                // Adding a style means adding another block with its precise registry name.
                component_Removed = "LilyUPC (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "LilyUPC Bold (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The bold italic value is removed before the plain italic value. Each delete is
                // independent, so the order does not change the result.
                component_Removed = "LilyUPC Bold Italic (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "LilyUPC Italic (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Releases the process resources once the last LilyUPC value has been deleted.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exception_error = ex;
                errorMessage = "" + exception_error.Message + "";
                RemoverApply_Error();
            }
            // Reports progress with totalCompo after the try and catch, as every removal method
            // here does.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes Lucida Console through the winsxs folder, manifest, Winners key, font file and
        /// Fonts value stages. Only one registry value is deleted for this font.
        /// </summary>
        private void RemoveFonts_LucidaConsole()
        {
            Exception exception_error = default(Exception);
            string errorMessage = null;
            exception_error = null;
            try
            {
                // The fragment is matched case-sensitively by findstr in the folder stage, and it
                // is wrapped in asterisks for the WHERE and REG QUERY stages.
                component_Removed = "windows-f..etype-lucidaconsole";
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // The Winners lookup keeps the Lucida Console fragment set for the winsxs stages,
                // because component_Removed is not reassigned until the font-file stage.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The pattern *lucon* matches any file under Windows\Fonts whose name contains
                // lucon.
                component_Removed = "lucon";
                folder_Removed = @"Windows\Fonts";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // This is the exact value name under the Fonts key. A mismatch makes REG DELETE
                // find nothing, and no exception reaches the catch.
                component_Removed = "Lucida Console (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Frees the process resources after the final Lucida Console stage.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exception_error = ex;
                errorMessage = "" + exception_error.Message + "";
                RemoverApply_Error();
            }
            // Reached on both the success and the exception path, so the font counts toward
            // progress either way.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes Lucida Sans Unicode with the same staged commands. The file fragment differs
        /// from the display name, so the Fonts-folder search uses its own pattern.
        /// </summary>
        private void RemoveFonts_LucidaSansUnicode()
        {
            Exception exception_error = default(Exception);
            string errorMessage = null;
            exception_error = null;
            try
            {
                // This fragment drives the winsxs folder, manifest and Winners stages before it is
                // replaced by the file fragment.
                component_Removed = "windows-f..truetype-lucidasans";
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Under WHERE the underscore is literal, so *l_10646* matches only file names that
                // contain that exact sequence.
                component_Removed = "l_10646";
                folder_Removed = @"Windows\Fonts";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // The Fonts value is deleted by its full display name, including the TrueType
                // suffix.
                component_Removed = "Lucida Sans Unicode (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Frees the process resources once the Lucida Sans Unicode value is gone.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exception_error = ex;
                errorMessage = "" + exception_error.Message + "";
                RemoverApply_Error();
            }
            // Progress is reported with the unchanged totalCompo after the try and catch.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes Malgun Gothic and runs the three winsxs-related stages twice, once per component
        /// fragment. The bold fragment does not contain the regular one, because its text before
        /// "malgungothic" differs, so a single search cannot catch both.
        /// </summary>
        private void RemoveFonts_MalgunGothic()
        {
            Exception exception_error = default(Exception);
            string errorMessage = null;
            exception_error = null;
            try
            {
                // This fragment is used for the folder, manifest and Winners stages of the regular
                // face.
                component_Removed = "windows-f..uetype-malgungothic";
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The previous stage left folder_Removed pointing at the Winners key, so it has to
                // be set back to Windows\winsxs before the bold folder search builds its command.
                component_Removed = "windows-f..pe-malgungothicbold";
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The manifest search now uses the bold fragment, matching manifest file names
                // that contain malgungothicbold.
                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The Winners search repeats for the bold fragment. It finds keys whose names
                // contain that text, including nested keys, because of /S.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The pattern *malgun* covers every file under Windows\Fonts with malgun in its
                // name, so the regular and bold files go together in this single pass.
                component_Removed = "malgun";
                folder_Removed = @"Windows\Fonts";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The registry values still need separate deletes, because /V removes exactly one
                // named value per command.
                component_Removed = "Malgun Gothic (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is the last value for the font. The ACL calls run again on the same Fonts
                // key before the delete.
                component_Removed = "Malgun Gothic Bold (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Frees the process resources after the last Malgun Gothic value.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exception_error = ex;
                errorMessage = "" + exception_error.Message + "";
                RemoverApply_Error();
            }
            // Reports progress with totalCompo after the try and catch, whether or not a stage
            // failed.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
