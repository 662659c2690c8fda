/*
 * Strips font families from a Windows image mounted at WR8_MountFolder by running a series of
 * shell commands through the shared Remove_Process, one command per pass, with each method
 * covering one family. Each method sets the shared fields component_Removed and folder_Removed,
 * builds a cmd-style argument line from them plus Folder_Apps, starts the process and, in most
 * passes, waits on it before rewriting the arguments for the next pass. A font group runs a winsxs
 * directory pass, a winsxs manifest pass and a SideBySide Winners registry pass on one component
 * pattern. After its groups, each method deletes matching files under Windows\Fonts and named
 * values under the Fonts registry key. Before each delete, SetACL makes BUILTIN\Administrators
 * (S-1-5-32-544) the owner with full control. Every method ends by reporting totalCompo to
 * bGW_RemoverApply, whether or not an exception was caught.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {







        //JhengHei-Start
        private void RemoveFonts_MicrosoftJhengHei()
        {
            Exception ex = null;
            string messageException = null;
            // Every pass up to Close sits in one try, so an exception from any Start or
            // WaitForExit skips all later passes of this method. Failures inside the shell
            // commands themselves, such as a file in use or a key that is missing, don't throw
            // here, because no exit code is read.
            try
            {
                //WINSXS-DIRECTORIES:
                //WINSXS-DIRECTORIES-Directory-1
                component_Removed = "windows-f..e-microsoftjhenghei";
                // component_Removed, set just above, stays in force for the manifest and Winners
                // passes below, which change only folder_Removed. folder_Removed is relative to
                // WR8_MountFolder, so with a mount folder of D:\Mnt the search root becomes
                // D:\Mnt\Windows\winsxs.
                folder_Removed = "Windows\\winsxs";
                // FOR /F with tokens=* feeds each whole output line of the quoted command into %X,
                // with a single % because this runs as a command line rather than a batch file.
                // DIR /A:D /B /S prints the full path of every subdirectory, and the caret-escaped
                // pipe is handed to that inner command, so findstr /C: keeps only paths that
                // contain component_Removed as a literal, case-sensitive substring, dots included.
                // For each match SetACL sets Administrators as owner and grants it full control,
                // recursing into containers and objects, before RD /S /Q removes the tree without
                // prompting.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" ^| findstr /C:\"" + component_Removed +
                    "\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // Blocks until the whole FOR loop has finished, so the manifest pass below starts
                // only after the matching directories are gone.
                Remove_Process.WaitForExit();

                //WINSXS-MANIFESTS:
                //WINSXS-MANIFESTS-Directory-1
                folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r searches the Manifests tree recursively for file names matching
                // *pattern* and prints their full paths, one per line. Unlike the directory pass,
                // SetACL runs as two separate calls, one for the owner and one for the ACE, joined
                // with &, so the second call and the DEL run even if the first reports an error.
                // DEL /F also removes read-only files, /Q suppresses prompts, and /A:A limits
                // deletion to files that carry the archive attribute.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //WINSXS-REGISTRIES:
                //WINSXS-REGISTRIES-Registry-1
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Here folder_Removed gets no WR8_MountFolder prefix: it is a full registry path
                // under HKEY_LOCAL_MACHINE\WR8_Software, so that key has to be present in the
                // running registry for the query to return anything. REG QUERY /S /K /F
                // "*pattern*" walks subkeys recursively and prints the full name of each key whose
                // name matches. Each printed line becomes %X, gets Administrators ownership and
                // full control, and is then removed by REG DELETE /F, whose /F skips the yes/no
                // prompt that would otherwise wait for input.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // Waits on the Winners registry pass. The winsxs and manifest passes of this group
                // were each waited on after they started, so none of them is still running when
                // the next group starts.
                Remove_Process.WaitForExit();

                //WINSXS-DIRECTORIES:
                //WINSXS-DIRECTORIES-Directory-2
                component_Removed = "windows-f..crosoftjhengheibold";
                // folder_Removed still holds the Winners registry path from the previous pass, so
                // it has to be reset to the winsxs folder before the directory command is built
                // from it. Only component_Removed differs from the first group.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" ^| findstr /C:\"" + component_Removed +
                    "\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //WINSXS-MANIFESTS:
                //WINSXS-MANIFESTS-Directory-2
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //WINSXS-REGISTRIES:
                //WINSXS-REGISTRIES-Registry-2
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // The pattern is wrapped in * on both sides, so any Winners subkey whose name
                // contains the bold component pattern anywhere is deleted, at any depth.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // The argument string was already handed to the shell at Start, so overwriting
                // component_Removed below cannot change the running command. This wait keeps the
                // deletes in order: the next group's passes don't start until this registry loop
                // is done.
                Remove_Process.WaitForExit();

                //WINSXS-DIRECTORIES:
                //WINSXS-DIRECTORIES-Directory-3
                component_Removed = "windows-f..rosoftjhengheilight";
                // The third group repeats the same three passes for the light component pattern,
                // again resetting folder_Removed away from the registry path first.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" ^| findstr /C:\"" + component_Removed +
                    "\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //WINSXS-MANIFESTS:
                //WINSXS-MANIFESTS-Directory-3
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //WINSXS-REGISTRIES:
                //WINSXS-REGISTRIES-Registry-3
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                //FONTS:
                //FONTS-Files-3
                component_Removed = "msjh";
                // The font-file pass uses the manifest command shape, but searches Windows\Fonts
                // with the short pattern msjh. WHERE therefore matches any file whose name
                // contains msjh; for example, both msjh.ttc and msjhbd.ttc would be found and
                // deleted by this one pass.
                folder_Removed = "Windows\\Fonts";
                // WHERE /r also descends into any subfolders of Windows\Fonts, so a matching file
                // there is deleted too.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //FONTS-Registry
                component_Removed = "Microsoft JhengHei (TrueType) & Microsoft JhengHei UI (TrueType)";
                // component_Removed now holds a registry value name rather than a search pattern.
                // The whole string, including the " & " and both parenthesised names, forms one
                // value name, because it is quoted in the /V argument and cmd doesn't treat a
                // quoted & as a command separator.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                // No FOR loop here: SetACL is pointed straight at the Fonts key, and -rec cont_obj
                // applies the owner change and the full-control ACE to that key and everything
                // below it, not only to the value being deleted. REG DELETE /V removes just the
                // named value and leaves the key and its other values in place, while /F skips the
                // prompt.
                Remove_Process.StartInfo.Arguments =
                    "/C " + Folder_Apps +
                    "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg " +
                    "-actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed +
                    "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //FONTS-Registry:
                component_Removed = "Microsoft JhengHei Light (TrueType) & Microsoft JhengHei UI Light (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                // Same command shape as the block above, so SetACL runs over the whole Fonts key
                // again for each value deleted. Only the /V name changes, here to the light weight
                // entry.
                Remove_Process.StartInfo.Arguments =
                    "/C " + Folder_Apps +
                    "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg " +
                    "-actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed +
                    "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //FONTS-Registry:
                component_Removed = "Microsoft JhengHei Bold (TrueType) & Microsoft JhengHei UI Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                // Last value deletion for this family, using the bold entry name.
                Remove_Process.StartInfo.Arguments =
                    "/C " + Folder_Apps +
                    "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg " +
                    "-actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed +
                    "\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Close releases the resources the Process component holds for its last run. It
                // sits inside the try, so it is skipped when a pass throws. The other removal
                // methods below set new arguments on the same Remove_Process field and call Start
                // on it again.
                Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                ex = ex2;
                messageException = "" + ex.Message + "";
                // Reached when any Start or WaitForExit above throws, for example when the
                // configured program can't be launched. The remaining passes are skipped, and
                // execution then falls through to the progress report.
                RemoverApply_Error();
            }
            // ReportProgress sits after the try/catch, so it runs both on success and after an
            // error. It passes the current totalCompo, which this method leaves unchanged, and the
            // BackgroundWorker raises ProgressChanged with that value as the percentage.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        //NewTaiLue-Start
        private void RemoveFonts_MicrosoftNewTaiLue()
        {
            Exception ex = null;
            string messageException = null;
            try
            {
                //WINSXS-DIRECTORIES:
                //WINSXS-DIRECTORIES-Directory-1
                component_Removed = "windows-f..ruetype-new_tai_lue";
                // New Tai Lue has a single winsxs component pattern, so only one directory,
                // manifest and Winners group runs before the font-file and Fonts-key passes.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" ^| findstr /C:\"" + component_Removed +
                    "\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //WINSXS-MANIFESTS:
                //WINSXS-MANIFESTS-Directory-1
                folder_Removed = "Windows\\winsxs\\Manifests";
                // component_Removed keeps the value set for the directory pass, so the manifest
                // search uses the same *pattern* as the directory filter.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //WINSXS-REGISTRIES:
                //WINSXS-REGISTRIES-Registry-1
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // The font-file pass below starts only after this Winners loop has finished.
                Remove_Process.WaitForExit();

                //FONTS:
                //FONTS-Files-
                component_Removed = "ntailu";
                // ntailu is matched anywhere in a file name under Windows\Fonts, so a file named
                // ntailub.ttf, for example, would be deleted by this same pass.
                folder_Removed = "Windows\\Fonts";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //FONTS-Registry:
                component_Removed = "Microsoft New Tai Lue (TrueType)";
                // Two separate value deletions follow, one for the regular entry and one for the
                // bold entry, and each reruns SetACL over the whole Fonts key first.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments =
                    "/C " + Folder_Apps +
                    "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg " +
                    "-actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed +
                    "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //FONTS-Registry:
                component_Removed = "Microsoft New Tai Lue Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments =
                    "/C " + Folder_Apps +
                    "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg " +
                    "-actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed +
                    "\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Close is reached only when every pass above has run without an exception.
                Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                ex = ex2;
                messageException = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // Reported after both success and a caught error, as in the other removal methods.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        //NewTaiLue-End

        //PhagsPa-Start
        private void RemoveFonts_MicrosoftPhagsPa()
        {
            Exception ex = null;
            string messageException = null;
            try
            {
                //WINSXS-DIRECTORIES:
                //WINSXS-DIRECTORIES-Directory-
                component_Removed = "windows-font-truetype-phagspa";
                // This pattern is a full component prefix with no abbreviation dots. findstr still
                // matches it as a substring of each winsxs directory path, so every folder whose
                // path contains it is removed.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" ^| findstr /C:\"" + component_Removed +
                    "\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //WINSXS-MANIFESTS:
                //WINSXS-MANIFESTS-Directory-
                folder_Removed = "Windows\\winsxs\\Manifests";
                // The manifest search reuses the phagspa component pattern, wrapped in wildcards,
                // against the Manifests tree.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //WINSXS-REGISTRIES:
                //WINSXS-REGISTRIES-Registry-
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                //FONTS:
                //FONTS-Files-
                component_Removed = "phagspa";
                // The Fonts pattern differs from the winsxs component pattern, so this pass only
                // removes files whose names contain phagspa.
                folder_Removed = "Windows\\Fonts";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //FONTS-Registry:
                component_Removed = "Microsoft PhagsPa (TrueType)";
                // Regular and bold entries are removed as two separate named values, each after
                // SetACL takes over the whole Fonts key.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments =
                    "/C " + Folder_Apps +
                    "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg " +
                    "-actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed +
                    "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //FONTS-Registry:
                component_Removed = "Microsoft PhagsPa Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments =
                    "/C " + Folder_Apps +
                    "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg " +
                    "-actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed +
                    "\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                ex = ex2;
                messageException = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // Runs whether or not the try block completed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        //PhagsPa-End

        //MicrosoftSansSerif-Start
        private void RemoveFonts_MicrosoftSansSerif()
        {
            Exception ex = null;
            string messageException = null;
            try
            {
                //WINSXS-DIRECTORIES:
                //WINSXS-DIRECTORIES-Directory-
                component_Removed = "windows-f..-microsoftsansserif";
                // folder_Removed is reset from whatever the previous method left in it, so this
                // method doesn't depend on which removal ran before it.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" ^| findstr /C:\"" + component_Removed +
                    "\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                //WINSXS-MANIFESTS:
                //WINSXS-MANIFESTS-Directory-
                folder_Removed = "Windows\\winsxs\\Manifests";
                // The argument string is built from the fields at this moment, so the values
                // assigned later for the registry pass don't alter a command line that has already
                // been handed to Start.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                //WINSXS-REGISTRIES:
                //WINSXS-REGISTRIES-Registry-
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Same recursive Winners key query as in the other methods, using the Sans Serif
                // component pattern.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // Blocks until the Winners registry loop started just above has exited.
                Remove_Process.WaitForExit();

                //FONTS:
                //FONTS-Files-
                component_Removed = "micross";
                // micross matches any file under Windows\Fonts whose name contains it, in any
                // subfolder that WHERE /r reaches.
                folder_Removed = "Windows\\Fonts";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed +
                    "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                    "-rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                //FONTS-Registry:
                component_Removed = "Microsoft Sans Serif (TrueType)";
                // Only one Fonts value, the TrueType entry, is removed for this family.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments =
                    "/C " + Folder_Apps +
                    "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg " +
                    "-actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                    "-rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed +
                    "\"";
                Remove_Process.Start();

                // This wait covers the Fonts value deletion started just above.
                Remove_Process.WaitForExit();

                // Releases the process resources only after the final wait has returned.
                Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                ex = ex2;
                messageException = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // Reports totalCompo unchanged, the same as the other three removal methods, after
            // either path through the try/catch.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        //MicrosoftSansSerif-End
    }
}
