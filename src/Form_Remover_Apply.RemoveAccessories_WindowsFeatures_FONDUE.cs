/*
 * Deletes two optional-features components from a mounted Windows image by running a series of
 * command-interpreter invocations through the shared Remove_Process object. Each step sets the
 * class fields component_Removed and folder_Removed and then builds a FOR /F loop that lists
 * matching directories, files or registry keys. For each match, SetACL.exe from Folder_Apps gives
 * the built-in Administrators group (SID S-1-5-32-544) ownership and full control, and then the
 * match is deleted. Each Start is followed by WaitForExit, so the steps never overlap. Both
 * methods end by reporting totalCompo to bGW_RemoverApply, whether or not a step threw.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {


        /// <summary>
        /// Handles the optional-features component in three passes: winsxs directories, then
        /// Manifests files, then SideBySide Winners registry keys. It runs these passes first for
        /// the base name and then for its resources variant. It then deletes files whose names
        /// contain OptionalFeatures under System32 and SysWOW64. Last, it deletes registry keys
        /// under Classes that contain a GUID. An exception in any step skips every later step.
        /// </summary>
        private void RemoveAccessories_WindowsFeatures()
        {
            Exception ex = null;

            string ErrorMessage = null;

            try
            {
                // component_Removed is the search text and folder_Removed is the place to search.
                // Both are class fields, not locals, so every block below sets whichever of them
                // changed before it builds its argument string.
                component_Removed = "windows-optionalfeatures";
                folder_Removed = "Windows\\winsxs";

                // DIR /A:D /B /S prints the full path of every directory under the target, one per
                // line. The ^ escapes the pipe so that it belongs to the command inside FOR, and
                // findstr /C: keeps only the lines containing the component text. FOR /F runs that
                // pipeline to completion and then loops over the captured lines, so the list is
                // taken before anything is deleted. tokens=* with an empty delimiter keeps the
                // whole line, spaces included, in %X. For example, with WR8_MountFolder set to
                // D:\Mount, the search root is D:\Mount\Windows\winsxs.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D " +
                                                     "/B /S \"" +
                                                     WR8_MountFolder + "\\" + folder_Removed +
                                                     "\" ^| findstr /C:\"" + component_Removed +
                                                     "\"') DO " +
                                                     "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                                                     "-actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj " +
                                                     "-silent & " +
                                                     "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Only one SetACL call is needed here because both actions go in one command line:
                // setowner first, then the full-control ACE, with -rec cont_obj carrying them
                // through the folder's whole tree. The & separators run RD even if SetACL fails.
                Remove_Process.Start();
                // This blocks until the command interpreter and its whole loop have exited. The
                // shared StartInfo can then be rewritten for the next step without touching a run
                // that is still in progress.
                Remove_Process.WaitForExit();

                // component_Removed is kept from the directory pass, and only the search root
                // changes to the Manifests folder.
                folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r lists the full path of every file below the root whose name matches
                // *component*, so this pass works on single files, not folders. Here ownership and
                // the ACE are set in two separate SetACL calls. DEL /F also removes read-only
                // files, /Q skips prompts, and /A:A limits DEL to files that have the archive
                // attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                     WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                     component_Removed + "*\"" +
                                                     "') DO " + "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry paths are absolute and are not prefixed with WR8_MountFolder. The
                // search runs under the key named WR8_Software directly below HKEY_LOCAL_MACHINE.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\" +
                                 "SideBySide\\Winners";

                // REG QUERY with /S /K /F "*name*" searches subkey names at every depth below
                // folder_Removed for the component text. Each output line becomes %X. SetACL is
                // switched to -ot reg for keys, and REG DELETE /F removes the key and its subkeys
                // without asking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed +
                                                     "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + "\"" + Folder_Apps +
                                                     "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner " +
                                                     "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg " +
                                                     "-actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "REG DELETE \"%X\" /F";
                // As with the file passes, the key list comes from one REG QUERY run that is
                // captured before any key is deleted.
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Starts the second round, for the resources variant. folder_Removed must be reset
                // to winsxs because the previous step left the registry path in it.
                component_Removed = "windows-o..lfeatures.resources";
                folder_Removed = "Windows\\winsxs";

                // This is the same directory pass as the first one, now keyed on the resources
                // name. A directory whose path contains this text is taken ownership of and
                // removed with its whole tree.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D " +
                                                     "/B /S \"" +
                                                     WR8_MountFolder + "\\" + folder_Removed +
                                                     "\" ^| findstr /C:\"" + component_Removed +
                                                     "\"') DO " +
                                                     "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                                                     "-actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj " +
                                                     "-silent & " +
                                                     "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This Manifests pass matches file names that contain the resources name, using
                // the same WHERE and DEL chain as before.
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                     WR8_MountFolder + "\\" + folder_Removed +
                                                     "\" \"*" + component_Removed + "*\"" +
                                                     "') DO " + "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The registry path is restated in full because folder_Removed was overwritten by
                // the two file passes in between.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\" +
                                 "SideBySide\\Winners";

                // Removes the Winners subkeys whose names contain the resources component text.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed +
                                                     "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + "\"" + Folder_Apps +
                                                     "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner " +
                                                     "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg " +
                                                     "-actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // From here on, the search text is a fragment of a file name rather than a winsxs
                // component name. WHERE matches it anywhere in a file name under System32,
                // subfolders included.
                component_Removed = "OptionalFeatures";
                folder_Removed = "Windows\\System32";

                // This uses the same file chain as the Manifests passes: set the owner, add the
                // full-control ACE, then DEL. Each file found under System32 is handled in turn.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                     WR8_MountFolder + "\\" + folder_Removed +
                                                     "\" \"*" + component_Removed + "*\"" +
                                                     "') DO " + "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // component_Removed still holds OptionalFeatures, so only the root changes and the
                // same pattern is applied to SysWOW64.
                folder_Removed = "Windows\\SysWOW64";

                // This is the argument string of the System32 step with only the root changed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                     WR8_MountFolder + "\\" + folder_Removed +
                                                     "\" \"*" + component_Removed + "*\"" +
                                                     "') DO " + "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // For the last pass, the search text is a GUID, and the search spans the whole
                // Classes key under WR8_Software. Because of /S, a key at any depth whose name
                // contains the GUID is matched and deleted.
                component_Removed = "67718415-c450-4f3c-bf8a-b487642dc39b";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // This is the same REG QUERY, SetACL and REG DELETE chain as the Winners passes,
                // run over Classes instead.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed +
                                                     "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + "\"" + Folder_Apps +
                                                     "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner " +
                                                     "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg " +
                                                     "-actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Close releases the resources that the Process component holds for its last run.
                // It sits inside the try block, so it runs only when every step finished without
                // an exception.
                Remove_Process.Close();
            }
            catch (Exception ex1)
            {
                // Only exceptions thrown in this method arrive here, such as a failure of Start or
                // WaitForExit. The exit codes of SetACL, RD, DEL, REG DELETE and the command
                // interpreter are never read, so those tools failing does not lead here.
                ex = ex1;
                ErrorMessage = "" + ex.Message + "";

                // RemoverApply_Error is called with no arguments. When it is reached, the
                // component and folder fields still hold the values of the step that threw.
                RemoverApply_Error();
            }
            // This sits after the try/catch, so progress is reported as totalCompo both when all
            // steps succeed and when one throws.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Handles the fondue component with the same three-pass pattern, for the base name and
        /// then the resources variant. It then deletes files whose names contain Fondue under
        /// System32 and SysWOW64. Unlike the method above, it has no Classes registry pass.
        /// </summary>
        private void RemoveAccessories_WindowsFeaturesFONDUE()
        {
            Exception ex = null;

            string ErrorMessage = null;

            try
            {
                // Starts the first round, for the base fondue name, with the winsxs directory
                // pass.
                component_Removed = "windows-o..onalfeatures-fondue";
                folder_Removed = "Windows\\winsxs";

                // This is the same DIR, findstr, SetACL and RD chain as in the method above. Only
                // directories whose full path contains the fondue component text are matched.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D " +
                                                     "/B /S \"" +
                                                     WR8_MountFolder + "\\" + folder_Removed +
                                                     "\" ^| findstr /C:\"" + component_Removed +
                                                     "\"') DO " +
                                                     "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                                                     "-actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj " +
                                                     "-silent & " +
                                                     "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is the Manifests file pass for the base fondue name.
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                     WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                     component_Removed + "*\"" +
                                                     "') DO " + "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The absolute Winners path is used again, outside WR8_MountFolder.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\" +
                                 "SideBySide\\Winners";

                // This deletes the Winners subkeys whose names contain the fondue component text.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed +
                                                     "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + "\"" + Folder_Apps +
                                                     "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner " +
                                                     "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg " +
                                                     "-actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Starts the second round, for the resources variant. folder_Removed is reset from
                // the registry path back to winsxs.
                component_Removed = "windows-o..es-fondue.resources";
                folder_Removed = "Windows\\winsxs";

                // Directory pass for the resources variant.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D " +
                                                     "/B /S \"" +
                                                     WR8_MountFolder + "\\" + folder_Removed +
                                                     "\" ^| findstr /C:\"" + component_Removed +
                                                     "\"') DO " +
                                                     "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                                                     "-actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj " +
                                                     "-silent & " +
                                                     "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Manifests file pass for the resources variant.
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                     WR8_MountFolder + "\\" + folder_Removed +
                                                     "\" \"*" + component_Removed + "*\"" +
                                                     "') DO " + "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The registry path is restated because the file passes overwrote folder_Removed.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\" +
                                 "SideBySide\\Winners";

                // This removes the Winners subkeys that contain the resources name.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed +
                                                     "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + "\"" + Folder_Apps +
                                                     "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner " +
                                                     "-ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg " +
                                                     "-actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // The search text is now a file-name fragment, so WHERE matches any file under
                // System32 whose name contains Fondue.
                component_Removed = "Fondue";
                folder_Removed = "Windows\\System32";

                // This uses the same owner, ACE and DEL chain as the earlier file passes.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                     WR8_MountFolder + "\\" + folder_Removed +
                                                     "\" \"*" + component_Removed + "*\"" +
                                                     "') DO " + "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // component_Removed still holds Fondue, so the same pattern now runs over
                // SysWOW64.
                folder_Removed = "Windows\\SysWOW64";

                // This is the argument string of the System32 step with only the root changed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                     WR8_MountFolder + "\\" + folder_Removed +
                                                     "\" \"*" + component_Removed + "*\"" +
                                                     "') DO " + "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn setowner -ownr \"n:S-1-5-32-544\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" " +
                                                     "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" " +
                                                     "-rec cont_obj -silent & " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Close is reached only when every step completed without an exception.
                Remove_Process.Close();
            }
            catch (Exception ex1)
            {
                ex = ex1;
                // ErrorMessage is built from the exception text.
                ErrorMessage = "" + ex.Message + "";


                // As in the method above, the error handler runs before the progress report below.
                RemoverApply_Error();
            }
            // This is outside the try/catch, so totalCompo is reported whether or not a step
            // threw.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
