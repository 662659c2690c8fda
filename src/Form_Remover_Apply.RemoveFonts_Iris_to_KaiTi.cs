/*
 * Strips single fonts from a Windows image mounted at WR8_MountFolder by running a chain of
 * command lines through the shared Remove_Process. Each method follows the same order: it deletes
 * the font's component directories and manifest files under winsxs, then the matching SideBySide
 * Winners registry keys, then the font files under Windows\Fonts, and last the font's named values
 * in the Fonts key (for KaiTi, also FontSubstitutes). Before each deletion, SetACL gives ownership
 * and full control to the Administrators group (S-1-5-32-544) so protected items can be removed.
 * The shared fields component_Removed and folder_Removed are overwritten step by step and read
 * when the next argument string is built, so each assignment must come before its string.
 * Exceptions go to RemoverApply_Error, and every method ends by reporting totalCompo as progress.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes IrisUPC: its winsxs component, its SideBySide keys, files matching *upci* under
        /// Fonts, and four Fonts values (regular, Bold, Bold Italic and Italic).
        /// </summary>
        private void RemoveFonts_Iris()
        {
            try
            {
                // The component fragment is used by all three winsxs steps, both as a literal
                // search string and inside *fragment* wildcards, and stays unchanged until the
                // Fonts step.
                component_Removed = "windows-font-truetype-irisupc";
                folder_Removed = "Windows\\winsxs";

                // Removing Eth.winsxs Package Contents...
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // In the command just built, DIR /A:D /B /S lists every directory below winsxs by
                // full path, and findstr /C: keeps only lines containing the fragment as literal
                // text. The caret escapes the pipe so it runs inside the FOR's own command. With
                // tokens=*, each whole path, spaces included, becomes %X. A single % works because
                // the line is run with /C rather than from a batch file.
                Remove_Process.Start();

                // Removing Eth.winsxs.manifest Packages...
                folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r searches Manifests and its subfolders for names matching *fragment*.
                // Ownership and the full-control entry are set by two separate SetACL calls here,
                // where the directory step uses one call. DEL /F /Q /A:A deletes read-only files
                // without prompting, but only files that have the archive attribute set.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // Start is called again on the same component without waiting for the previous
                // start, so this command is launched while the directory removal may still be
                // running.
                Remove_Process.Start();

                // Removing winsxs Registries...
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F matches only key names, searched recursively under Winners.
                // Each listed key gets ownership and access, and REG DELETE /F then removes it
                // with its subkeys without asking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // WaitForExit blocks only on the process from the latest Start (the registry step)
                // before component_Removed is switched to the font file fragment.
                Remove_Process.WaitForExit();

                // Removing Font Files...
                component_Removed = "upci";
                folder_Removed = "Windows\\Fonts";
                // Example: with WR8_MountFolder set to D:\Mount, the search is WHERE /r
                // "D:\Mount\Windows\Fonts" "*upci*", which matches any file in Fonts or its
                // subfolders whose name contains upci.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // Removing Registry Entries...
                component_Removed = "IrisUPC (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                // Fonts values are named by display name, e.g. "IrisUPC (TrueType)". The quotes
                // keep the spaces and parentheses in one argument. SetACL changes the whole Fonts
                // key recursively, while REG DELETE /V removes only the one named value.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                // Each style variant repeats the same command with a new value name.
                // folder_Removed is reassigned with the same key each time, so the string never
                // depends on an earlier value.
                component_Removed = "IrisUPC Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                component_Removed = "IrisUPC Bold Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                component_Removed = "IrisUPC Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                // Waits for the last value deletion before Close releases the component's
                // resources. The earlier value deletions were started without waiting.
                Remove_Process.WaitForExit();
                // Close runs only on the normal path. An exception earlier in the try skips it.
                Remove_Process.Close();
            }
            catch (Exception)
            {
                // Any exception in the try abandons the remaining steps and is handed to
                // RemoverApply_Error. Progress is still reported below, because that call sits
                // outside the try.
                RemoverApply_Error();
            }

            // Report progress as percentage of completion. 
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes Iskoola Pota in the same order, with the iskpota file fragment and two Fonts
        /// values (regular and Bold).
        /// </summary>
        private void RemoveFonts_IskoolaPota()
        {
            try
            {
                // The ".." in the fragment is ordinary text. findstr /C: matches it literally, and
                // in the WHERE and REG QUERY patterns it sits between the two * wildcards.
                component_Removed = "windows-f..ruetype-iskoolapota";
                folder_Removed = "Windows\\winsxs";

                // Removing Eth.winsxs Package Contents...
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // The command was built from the Windows\winsxs value just assigned. Changing
                // folder_Removed before this line would point the directory search elsewhere.
                Remove_Process.Start();

                // Removing Eth.winsxs.manifest Packages...
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // Started without waiting for the directory step, like the other winsxs starts.
                Remove_Process.Start();

                // Removing winsxs Registries...
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits on the SideBySide key deletion before the Fonts steps reuse
                // component_Removed.
                Remove_Process.WaitForExit();

                // Removing Font Files...
                component_Removed = "iskpota";
                folder_Removed = "Windows\\Fonts";
                // Matches any file below Windows\Fonts whose name contains iskpota.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // Removing Registry Entries...
                component_Removed = "Iskoola Pota (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                // This call and the next both reset permissions on the entire Fonts key, then each
                // deletes only its own value.
                Remove_Process.Start();
                component_Removed = "Iskoola Pota Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                // Only the final Bold deletion is awaited before Close.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception)
            {
                // Reached for any exception thrown in the try. Close is then skipped for this
                // method.
                RemoverApply_Error();
            }

            // Report progress as percentage of completion. 
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes JasmineUPC: winsxs content matching its abbreviated component name, files
        /// matching *upcj*, and four Fonts values for the regular, Bold, Bold Italic and Italic
        /// styles.
        /// </summary>
        private void RemoveFonts_Jasmine()
        {
            try
            {
                // The fragment is shared by the directory, manifest and Winners steps below.
                component_Removed = "windows-f..truetype-jasmineupc";
                folder_Removed = "Windows\\winsxs";

                // Removing Eth.winsxs Package Contents...
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Starts the directory removal. The manifest command is then built and started
                // right away.
                Remove_Process.Start();

                // Removing Eth.winsxs.manifest Packages...
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // Removing winsxs Registries...
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // The pattern becomes *windows-f..truetype-jasmineupc*, applied to key names under
                // Winners only.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Blocks until the SideBySide key removal exits before the file fragment replaces
                // component_Removed.
                Remove_Process.WaitForExit();

                // Removing Font Files...
                component_Removed = "upcj";
                folder_Removed = "Windows\\Fonts";
                // Every file name containing upcj under Fonts, at any depth, is taken over and
                // deleted if it carries the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // Removing Registry Entries...
                component_Removed = "JasmineUPC (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                // Deletes the regular style value. The following three blocks change only the
                // value name.
                Remove_Process.Start();
                component_Removed = "JasmineUPC Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                component_Removed = "JasmineUPC Bold Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                // For the Bold Italic value, the value name's spaces are kept inside quotes.
                Remove_Process.Start();
                component_Removed = "JasmineUPC Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                // The wait covers only the Italic deletion started just before it.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception)
            {
                // Errors at any step end up here, and the later steps of this font are not run.
                RemoverApply_Error();
            }

            // Report progress as percentage of completion. 
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes Javanese Text. It has only one Fonts value, so a single value deletion follows
        /// the file step.
        /// </summary>
        private void RemoveFonts_JavaneseText()
        {
            try
            {
                // The ".." fragment is matched as literal text against winsxs directory names,
                // manifest file names and Winners key names.
                component_Removed = "windows-f..uetype-javanesetext";
                folder_Removed = "Windows\\winsxs";

                // Removing Eth.winsxs Package Contents...
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Starts the winsxs directory removal for this component.
                Remove_Process.Start();

                // Removing Eth.winsxs.manifest Packages...
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // Starts the manifest file removal, built from the Manifests folder set just
                // above.
                Remove_Process.Start();

                // Removing winsxs Registries...
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Starts the Winners key search and removal.
                Remove_Process.Start();
                // Holds the method until the SideBySide step exits, so that component_Removed can
                // be reassigned for the file step.
                Remove_Process.WaitForExit();

                // Removing Font Files...
                component_Removed = "javatext";
                folder_Removed = "Windows\\Fonts";
                // Deletes files under Fonts whose names contain javatext.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // Removing Registry Entries...
                component_Removed = "Javanese Text (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                // The one value deletion for this font. Its process is awaited next.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Released after the wait, as in the other methods.
                Remove_Process.Close();
            }
            catch (Exception)
            {
                // Same error path as the other methods. The progress call below runs either way.
                RemoverApply_Error();
            }

            // Report progress as percentage of completion. 
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes KaiTi: the simkai winsxs component, simkai files, its Fonts value, and the
        /// KaiTi_GB2312 entry in FontSubstitutes.
        /// </summary>
        private void RemoveFonts_KaiTi()
        {
            try
            {
                // Unlike the abbreviated fragments above, this full component name is matched as
                // is.
                component_Removed = "windows-font-truetype-simkai";
                folder_Removed = "Windows\\winsxs";

                // Removing Eth.winsxs Package Contents...
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Starts the directory removal for directories whose paths contain the full simkai
                // component name.
                Remove_Process.Start();

                // Removing Eth.winsxs.manifest Packages...
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // Starts the removal of matching manifest files.
                Remove_Process.Start();

                // Removing winsxs Registries...
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Starts the Winners key removal. Its process is awaited next.
                Remove_Process.Start();
                // Waits before component_Removed changes to the shorter simkai fragment.
                Remove_Process.WaitForExit();

                // Removing Font Files...
                component_Removed = "simkai";
                folder_Removed = "Windows\\Fonts";
                // The file fragment here equals the tail of the component name, so every file
                // under Fonts containing simkai is targeted.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // Removing Registry Entries...
                component_Removed = "KaiTi (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                // Deletes the "KaiTi (TrueType)" value under Fonts.
                Remove_Process.Start();
                component_Removed = "KaiTi_GB2312";
                // folder_Removed switches to FontSubstitutes, so SetACL and REG DELETE act on that
                // key for the KaiTi_GB2312 value instead of on Fonts.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontSubstitutes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                // Starts the FontSubstitutes deletion. Its process is the one awaited next.
                Remove_Process.Start();
                // Only this last substitute deletion is awaited before Close.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception)
            {
                // Any exception in this method is routed to RemoverApply_Error, and progress is
                // still reported afterwards.
                RemoverApply_Error();
            }

            // Report progress as percentage of completion. 
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
