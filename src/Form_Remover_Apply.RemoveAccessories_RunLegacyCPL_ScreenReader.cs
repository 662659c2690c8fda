/*
 * Removes three components from a Windows image mounted under WR8_MountFolder by deleting their
 * side-by-side folders, manifests, binaries, shortcuts, registry keys and registry values. Each
 * method is a fixed sequence of steps. Every step sets the shared fields component_Removed and
 * folder_Removed, builds a cmd.exe /C command line from them, and runs it through the shared
 * Remove_Process. Most steps use a FOR /F loop that lists the matching paths and, for each one,
 * uses Folder_Apps\SetACL.exe to take ownership and grant full control before deleting the path.
 * Each Start is followed by WaitForExit, so the steps run one after another. Remove_Process is
 * closed at the end, and each method then reports progress.
 */
using System;
using System.Windows.Forms;
using System.Security;
using System.Security.Principal;
using System.Security.Permissions;
using System.Resources;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {

        #region Private Routines

        #region INTERNALLY INVOLED ROUTINES

        /// <summary>
        /// Runs the three-step side-by-side cleanup (winsxs folders, Manifests files,
        /// SideBySide\Winners keys) for two spellings of the component name, then deletes matching
        /// files and Classes keys. An exception at any step skips all the steps after it.
        /// </summary>
        private void RemoveAccessories_RunLegacyCPLElevated()
        {
            // Holds the caught exception only inside the catch block.
            Exception ex = null;

            try
            {
                // The Arguments string reads component_Removed and folder_Removed at the moment it
                // is concatenated, so both must be set before each string is built; changing them
                // later has no effect on a command already built.
                component_Removed = "windows-r..lelevated";
                // For file steps this is a path relative to WR8_MountFolder; for registry steps
                // the same field holds a full key path instead.
                folder_Removed = "Windows\\winsxs";

                //Take ownership of folder
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "RD /S /Q \"%X\"" +
                " & " +
                "RD /S /Q \"%X\"";
                // DIR /A:D /B /S lists every directory under the mount's winsxs with its full
                // path. The escaped ^| makes the pipe run inside FOR's quoted command, and findstr
                // keeps only lines that contain the component text. With tokens=* and an empty
                // delims, %X receives each whole line, spaces included. SetACL sets the owner to
                // S-1-5-32-544, the well-known SID of the built-in Administrators group,
                // recursively over containers and objects, grants that group full control, and
                // then RD /S /Q removes the tree. RD runs twice on the same path; the second run
                // acts on whatever the first left. Example: with WR8_MountFolder C:\Mount, the
                // search root is C:\Mount\Windows\winsxs.
                Remove_Process.Start();
                // WaitForExit blocks until the command finishes, so the next step's Arguments
                // never replace a command that is still running. The exit code is not read, so a
                // failed SetACL or RD does not stop the method.
                Remove_Process.WaitForExit();

                //Update folder
                folder_Removed = "Windows\\winsxs\\Manifests";

                //Take ownership of file
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "DEL /F /Q /A:A \"%X\"";
                // WHERE /r searches Manifests recursively for file names matching *component*. DEL
                // /F also deletes read-only files, /Q skips the prompt, and /A:A limits the
                // deletion to files that have the archive attribute set.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Update folder
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                //Take ownership @ registry folder
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "REG DELETE \"%X\" /F";
                // REG QUERY /S /K /F matches the pattern against subkey names only,
                // case-insensitively, and prints each matching key's full path. SetACL with -ot
                // reg takes ownership of that key and its subkeys and grants full control, then
                // REG DELETE /F removes the whole key without a prompt. The query reads the live
                // registry under HKLM\WR8_Software; if nothing matches there, no paths reach the
                // loop and its body never runs.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #region DUPLICATES

                // Repeats the same three steps with a second spelling of the name. folder_Removed
                // is reset because the previous step left it holding the Winners key path.
                component_Removed = "windows-runlegacycplelevated";
                folder_Removed = "Windows\\winsxs";

                //Take ownership of folder
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "RD /S /Q \"%X\"" +
                " & " +
                "RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Update folder
                folder_Removed = "Windows\\winsxs\\Manifests";

                //Take ownership of file
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "DEL /F /Q /A:A \"%X\"";
                // Same Manifests search as before; only component_Removed differs, so files
                // matching either spelling are removed across the two passes.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Update folder
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                //Take ownership @ registry folder
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "REG DELETE \"%X\" /F";
                // After this step folder_Removed still holds a registry path; the FILES region
                // overwrites it before the next file search.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion

                #region FILES

                // Wildcards surround the name, so WHERE matches any file whose name contains it,
                // such as RunLegacyCPLElevated.exe or a .mui file of that name in a language
                // subfolder of System32.
                component_Removed = "RunLegacyCPLElevated";
                folder_Removed = "Windows\\System32";

                //Take ownership of file
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // component_Removed is left unchanged, so the SysWOW64 pass searches for the same
                // name as the System32 pass.
                folder_Removed = "Windows\\SysWOW64";

                //Take ownership of file
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion

                #region REGISTRY

                // Searches every key name under Classes, recursively, for the text. Each key found
                // is deleted along with all of its subkeys.
                component_Removed = "RunLegacyCPLElevated";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                //Take ownership @ registry folder
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The text is used only as a search pattern over key names under Classes; any key
                // whose name contains it is deleted.
                component_Removed = "a2d9ca22-a492-400c-b875-78ac25c0a6f3";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                //Take ownership @ registry folder
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion

                // Releases the process resources. This line is reached only when every step ran
                // without throwing.
                Remove_Process.Close();
            }
            catch (Exception _ex)
            {
                // Any exception from building or starting a command lands here, so the remaining
                // steps and the Close call are skipped.
                ex = _ex;
                string errorMessage = "" + ex.Message + "";
                // RemoverApply_Error is called without arguments, so the exception and its message
                // are not passed to it.
                RemoverApply_Error();
            }

            // Runs after either the try or the catch, so each call of this method reports progress
            // exactly once, always with the current totalCompo.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the windows-magnify side-by-side entries, Magnify.exe files, Magnify.lnk
        /// shortcuts and two named values in the ShellCompatibility\InboxApp key, using the same
        /// step pattern and error handling as the method above.
        /// </summary>
        private void RemoveAccessories_ScreenMagnifier()
        {
            Exception ex = null;

            try
            {
                #region FILES

                component_Removed = "windows-magnify";
                // The winsxs folder search runs first, then the Manifests files and Winners keys,
                // all using the same component text.
                folder_Removed = "Windows\\winsxs";

                //Take ownership of folder
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "RD /S /Q \"%X\"" +
                " & " +
                "RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";

                //Take ownership of file
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                //Take ownership @ registry folder
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The pattern *Magnify.exe* also matches longer names that contain it, for example
                // Magnify.exe.mui under a language folder.
                component_Removed = "Magnify.exe";
                folder_Removed = "Windows\\System32";

                //Take ownership of file
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The SysWOW64 pass reuses Magnify.exe as the search name.
                folder_Removed = "Windows\\SysWOW64";

                //Take ownership of file
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "Magnify.lnk";
                // Searches every service profile under Windows\ServiceProfiles recursively for
                // copies of the shortcut.
                folder_Removed = "Windows\\ServiceProfiles";

                //Take ownership of file
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The default user profile path contains a space; it stays intact because the
                // command wraps it in quotes inside the WHERE call.
                folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu\\Programs\\Accessibility";

                //Take ownership of file
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion

                #region REGISTRY

                // This step has no FOR loop. SetACL acts directly on the InboxApp key and, through
                // -rec cont_obj, on all its subkeys, while REG DELETE /V removes only the named
                // value and leaves the key in place.
                component_Removed = "0E5082C2B412155B_Magnify_lnk_x86.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";

                //Take ownership @ registry folder
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V \"" + component_Removed + "\"";
                // WaitForExit follows this Start, so the amd64 value command is started only after
                // this one finishes.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same key, with the amd64-named value. folder_Removed is reassigned to the
                // identical path, so the step does not depend on the previous one.
                component_Removed = "0E5082C2B412155B_Magnify_lnk_amd64.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";

                //Take ownership @ registry folder
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion

                // Reached only when all steps above completed without an exception.
                Remove_Process.Close();
            }
            catch (Exception _ex)
            {
                ex = _ex;
                string errorMessage = "" + ex.Message + "";
                // As above, the method ends here without running the remaining steps and without
                // calling Close.
                RemoverApply_Error();
            }

            // Progress is reported whether or not the catch ran.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the windows-narrator side-by-side entries, Narrator.exe files, Narrator.lnk
        /// shortcuts and two named InboxApp values, with the same step order and failure behaviour
        /// as the magnifier method.
        /// </summary>
        private void RemoveAccessories_ScreenReader()
        {
            Exception ex = null;

            try
            {
                #region FILES

                // The first three steps all match on this text: winsxs folders, Manifests files
                // and Winners keys.
                component_Removed = "windows-narrator";
                folder_Removed = "Windows\\winsxs";

                //Take ownership of folder
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "RD /S /Q \"%X\"" +
                " & " +
                "RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only the search root changes; the component text from the folder step is kept
                // for the manifest search.
                folder_Removed = "Windows\\winsxs\\Manifests";

                //Take ownership of file
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Key names under Winners that contain the text are deleted whole, including their
                // subkeys.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                //Take ownership @ registry folder
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The pattern *Narrator.exe* also picks up files such as Narrator.exe.mui.
                component_Removed = "Narrator.exe";
                folder_Removed = "Windows\\System32";

                //Take ownership of file
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The SysWOW64 pass keeps Narrator.exe as the search name.
                folder_Removed = "Windows\\SysWOW64";

                //Take ownership of file
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "Narrator.lnk";
                // Shortcut copies are searched for inside each service profile.
                folder_Removed = "Windows\\ServiceProfiles";

                //Take ownership of file
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The default profile's Accessibility Start Menu folder is searched next for the
                // same shortcut name.
                folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu\\Programs\\Accessibility";

                //Take ownership of file
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"\') DO " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion

                #region REGISTRY

                // SetACL is applied to the InboxApp key, and REG DELETE /V then removes only this
                // value.
                component_Removed = "0E5082C2B412155B_Narrator_lnk_x86.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";

                //Take ownership @ registry folder
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Second value, the amd64-named shortcut entry, in the same key.
                component_Removed = "0E5082C2B412155B_Narrator_lnk_amd64.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";

                //Take ownership @ registry folder
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " +
                    Folder_Apps + "\\SetACL.exe" + " -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & " +
                "REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion

                // Reached only when no step threw.
                Remove_Process.Close();
            }
            catch (Exception _ex)
            {
                ex = _ex;
                string errorMessage = "" + ex.Message + "";
                // The exception message is not passed on; RemoverApply_Error is called without
                // arguments.
                RemoverApply_Error();
            }

            // Reports totalCompo once, after either path through the method.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion

        #endregion
    }
}
