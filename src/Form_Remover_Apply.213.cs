/*
 * Strips multimedia components out of a Windows image mounted at WR8_MountFolder by running
 * command lines through the shared Remove_Process. Each step stores a name pattern in
 * component_Removed and a search root in folder_Removed, builds a cmd FOR /F loop from those
 * fields, and starts the process. The loop lists matching directories, files or registry keys,
 * gives ownership and full control to the built-in Administrators group (SID S-1-5-32-544) through
 * SetACL.exe from Folder_Apps, and deletes each match. Both methods then report totalCompo to
 * bGW_RemoverApply and route any exception to RemoverApply_Error.
 */
using System;
using System.Resources;
using System.Windows;
using System.Windows.Forms;
using ConsoleWrite;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Remove Multimedia content
        /// <summary>
        /// Removes folders, manifests and side-by-side keys matching "ehome", then clears
        /// .NETFramework registry keys whose names contain each of five executable names, under
        /// both the plain and the Wow6432Node branch.
        /// </summary>
        private void RemoveMultimedia_WindowsMediaCenter()
        {
            string stdOutput = null;
            Exception err = null;
            try
            {
                // The fields are read at the moment the argument string is concatenated, so they
                // must be set before the Arguments line; "ehome" stays in use for the next three
                // steps.
                component_Removed = "ehome";
                folder_Removed = "Windows\\winsxs";
                // tokens=* with empty delims keeps each output line whole, so paths with spaces
                // reach %X intact. DIR /A:D /B /S prints the full path of every directory under
                // winsxs in the mounted image, and findstr /C: keeps lines that contain the
                // literal text anywhere in the path, case-sensitively, the mount folder part
                // included. The & separators run setowner, the ACE grant and RD in turn for each
                // match, even if one of them fails; -rec cont_obj extends the change to child
                // folders and files.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // WaitForExit blocks this thread until the whole loop ends, so the next deletion
                // never overlaps this one.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r searches the Manifests tree recursively for files whose names match
                // *ehome* and prints their full paths. DEL /A:A selects only files that have the
                // archive attribute set, so a matching manifest without that attribute stays in
                // place.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Registry steps use the path as written, without WR8_MountFolder. REG QUERY /S /K
                // /F with a wildcard lists every subkey under Winners whose name matches. SetACL
                // switches to -ot reg so that ownership and the ACE apply to keys before REG
                // DELETE /F removes each one without prompting.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // In this group WaitForExit follows each Start.
                Remove_Process.WaitForExit();


                // For each of five executable names, the same key search and delete runs once
                // under HKLM\WR8_Software and once under its Wow6432Node branch, which makes ten
                // runs. Only registry keys are touched for these names; no files under the mount
                // folder are searched.
                component_Removed = "ehmsas.exe";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\.NETFramework";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Only folder_Removed changes here. component_Removed carries over from the
                // assignment above, so this run looks for the same name in the Wow6432Node branch.
                folder_Removed = "HKEY_LOCAL_MACHINE\\Wow6432Node\\WR8_Software\\Microsoft\\.NETFramework";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "ehrec.exe";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\.NETFramework";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\Wow6432Node\\WR8_Software\\Microsoft\\.NETFramework";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "ehSched.exe";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\.NETFramework";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\Wow6432Node\\WR8_Software\\Microsoft\\.NETFramework";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "ehShell.exe";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\.NETFramework";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\Wow6432Node\\WR8_Software\\Microsoft\\.NETFramework";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "ehtray.exe";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\.NETFramework";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\Wow6432Node\\WR8_Software\\Microsoft\\.NETFramework";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Close is reached only when no step threw; an exception skips every remaining
                // step and this call.
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                // The exception and its message are kept only in locals that end with this block;
                // RemoverApply_Error is called without them.
                err = e;
                stdOutput = stdOutput + e.Message;
                RemoverApply_Error();
            }
            // Runs whether or not a step threw, because it sits after the try/catch. The value
            // passed is totalCompo, as in the other method, rather than a count of the steps done.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }


        /// <summary>
        /// Removes two OCR name patterns from the image. Each pattern goes through the same three
        /// steps as above: winsxs directories, Manifests files, then Winners registry keys. The
        /// process is waited on only after the registry step of each group.
        /// </summary>
        private void RemoveMultimedia_WindowsOCR()
        {
            string stdOutput = null;
            Exception err = null;
            try
            {
                // The pattern is used as a literal findstr substring for the directory search and
                // is wrapped in * wildcards for WHERE and REG QUERY, so a directory and a key
                // whose names contain "windows-winocr-ocrengines" both match.
                component_Removed = "windows-winocr-ocrengines";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // The command text of the second group is identical to the first; only
                // component_Removed and folder_Removed differ.
                component_Removed = "windows-winocr-deployment";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                // Close runs once at the end, after the final WaitForExit.
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                err = e;
                stdOutput = stdOutput + e.Message;
                RemoverApply_Error();
            }
            // As in the method above, progress is reported even after an error.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion

    }
}
