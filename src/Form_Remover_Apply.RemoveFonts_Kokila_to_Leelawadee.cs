/*
 * Removes four font families (Kokila, Lao UI, Latha and Leelawadee) from the Windows image mounted
 * at WR8_MountFolder by building cmd command lines and launching them through the shared
 * Remove_Process. Every method runs the same sequence: delete matching WinSxS component folders,
 * then matching manifests, then matching keys under the SideBySide Winners key, wait, then delete
 * font files under Windows\Fonts and finally the font value names under the Fonts registry key.
 * Before each deletion SetACL makes BUILTIN\Administrators (SID S-1-5-32-544) the owner and grants
 * it full control, so protected items can be removed. The methods share the component_Removed and
 * folder_Removed fields and one Process instance, so they have to run one after another; each
 * closes the process and reports progress with totalCompo on bGW_RemoverApply when done.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region RemoverFONT
        /// <summary>
        /// Removes Kokila: the WinSxS component windows-font-truetype-kokila, every file under
        /// Windows\Fonts whose name contains kokila, and four value names under the Fonts key. Only
        /// exceptions, such as a failure to launch the process, end the method early through
        /// RemoverApply_Error; exit codes of the launched commands are not checked, so a command
        /// that fails inside cmd goes unnoticed.
        /// </summary>
        void RemoveFonts_Kokila()
        {
            // Each command is handed to Remove_Process as /C plus a cmd command line, so cmd runs
            // it and exits; this method never reads the output.
            try
            {
                // component_Removed is the search text for the first three commands; it is copied
                // into each argument string when that string is built, so reassigning it later
                // doesn't change a command already started.
                component_Removed = "windows-font-truetype-kokila";
                // Relative to the mount root and joined as WR8_MountFolder + \ + folder_Removed,
                // so with a mount root of C:\Mount the search starts at C:\Mount\Windows\winsxs.
                folder_Removed = "Windows\\winsxs";
                
                // FOR /F runs the quoted command, and tokens=* hands each whole output line to %X,
                // spaces inside the path included. DIR /A:D /B /S lists every directory under
                // winsxs as a full bare path, and findstr /C: keeps the lines containing the
                // component name as a literal string; the caret escapes the pipe so it belongs to
                // the inner command rather than to FOR. For each match SetACL takes ownership and
                // grants full control recursively, then RD /S /Q removes the tree without
                // prompting.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                    + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed
                    + "\"') DO " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                
                // Start launches the command and returns at once; nothing waits on this launch
                // before StartInfo is rewritten for the next one.
                Remove_Process.Start();
                
                // Manifests are files rather than folders, so this step switches from DIR to WHERE
                // while keeping the same component name.
                folder_Removed = "Windows\\winsxs\\Manifests";
                
                // WHERE /r walks the folder recursively and prints the full path of every file
                // matching *name*. SetACL runs twice per file, first for the owner and then for
                // the ACE, and DEL /F /Q /A:A then deletes the file quietly, forcing read-only
                // files, limited to files carrying the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                
                Remove_Process.Start();
                
                // A registry path rather than a file path, so no mount root is prefixed; it names
                // the SideBySide Winners key beneath HKLM\WR8_Software.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                
                // REG QUERY /S /K /F searches the Winners key and its subkeys for key names
                // matching *name* and prints each match as a full key path. Each line becomes %X:
                // SetACL with -ot reg fixes owner and rights on that key, and REG DELETE /F
                // removes it with its subkeys without asking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"
                    + component_Removed + "*\"') DO " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                
                Remove_Process.Start();
                // WaitForExit blocks on the most recently started process, the Winners-key step,
                // before the font-file step is built.
                Remove_Process.WaitForExit();
                
                // From here the search text is the font's file-name fragment; WHERE puts wildcards
                // on both sides, so any file whose name contains kokila matches, whatever comes
                // before or after it.
                component_Removed = "kokila";
                folder_Removed = "Windows\\Fonts";
                
                // Same WHERE, SetACL and DEL chain as the manifest step, now aimed at
                // Windows\Fonts inside the mounted image; each matching file path becomes %X in
                // turn.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                
                Remove_Process.Start();
                
                // Each of these four steps removes one value, not a key: SetACL fixes owner and
                // rights on the Fonts key itself, then REG DELETE /V deletes the value named
                // exactly as component_Removed, with /F suppressing confirmation. The name has to
                // match the stored value name character for character, spacing included, or
                // nothing is deleted.
                component_Removed = "Kokila (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                
                // The key path and the value name are quoted because both contain spaces; the
                // commands are joined with a single &, so REG DELETE runs even when a SetACL call
                // fails.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                
                Remove_Process.Start();
                
                component_Removed = "Kokila Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                
                Remove_Process.Start();
                
                component_Removed = "Kokila Bold Italic(TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                
                Remove_Process.Start();
                
                component_Removed = "Kokila Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                
                Remove_Process.Start();
                
                // Only the last launch is waited on; Close then frees the resources held for it,
                // and the next removal method reuses the same Process object with new arguments.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception)
            {
                // Any exception thrown while building or launching a command lands here and skips
                // the remaining steps for this font.
                RemoverApply_Error();
            }
            
            // Sits outside the try block, so progress is reported whether the removal finished or
            // hit the catch; the value sent is totalCompo as it stands, since this method never
            // changes it.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        
        /// <summary>
        /// Same sequence as Kokila for Lao UI: component windows-font-truetype-laoui, font files
        /// whose names contain LaoUI, and the value names Lao UI (TrueType) and Lao UI Bold
        /// (TrueType).
        /// </summary>
        void RemoveFonts_LaoUI()
        {
            try
            {
                component_Removed = "windows-font-truetype-laoui";
                folder_Removed = "Windows\\winsxs";
                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                    + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed
                    + "\"') DO " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                
                Remove_Process.Start();
                
                folder_Removed = "Windows\\winsxs\\Manifests";
                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                
                Remove_Process.Start();
                
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"
                    + component_Removed + "*\"') DO " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // The file-name fragment has no space, unlike the registry value names below, so
                // one string can't serve both searches.
                component_Removed = "LaoUI";
                folder_Removed = "Windows\\Fonts";
                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                
                Remove_Process.Start();
                
                // Value name deleted from the Fonts key; it must match exactly, including the
                // space between Lao and UI.
                component_Removed = "Lao UI (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                
                Remove_Process.Start();
                
                component_Removed = "Lao UI Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                
                Remove_Process.Start();
                
                // Waits for the second value deletion, the last command launched, before closing
                // the shared process.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception)
            {
                RemoverApply_Error();
            }
            
            // Reported after the try/catch, as in the other removal methods, whether or not an
            // exception occurred.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        
        /// <summary>
        /// Latha follows the same sequence with component windows-font-truetype-latha, files
        /// containing latha under Windows\Fonts, and two value names, regular and bold.
        /// </summary>
        void RemoveFonts_Latha()
        {
            try
            {
                // The component name passes unchanged through findstr /C:, WHERE and REG QUERY /F,
                // so it has to be a substring of the folder, manifest and key names in the image
                // for all three searches to find anything.
                component_Removed = "windows-font-truetype-latha";
                folder_Removed = "Windows\\winsxs";
                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                    + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed
                    + "\"') DO " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                
                Remove_Process.Start();
                
                folder_Removed = "Windows\\winsxs\\Manifests";
                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                
                Remove_Process.Start();
                
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"
                    + component_Removed + "*\"') DO " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // Lower-case fragment for the file search; the value names below use the
                // capitalised family name with the (TrueType) suffix.
                component_Removed = "latha";
                folder_Removed = "Windows\\Fonts";
                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                
                Remove_Process.Start();
                
                component_Removed = "Latha (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                
                Remove_Process.Start();
                
                component_Removed = "Latha Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                
                Remove_Process.Start();
                
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception)
            {
                RemoverApply_Error();
            }
            
            // As in the other methods, progress is reported even when the catch ran.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        
        /// <summary>
        /// Leelawadee has two WinSxS components, so the folder, manifest and Winners-key steps run
        /// twice, once per component name, each pass ending with a wait; then the font files and
        /// five value names under the Fonts key are removed.
        /// </summary>
        void RemoveFonts_Leelawadee()
        {
            try
            {
                // The dots are kept as written: findstr /C: treats the text as a fixed string, and
                // WHERE and REG QUERY /F only add * around it, so the dots have to appear in the
                // target names exactly as they do here.
                component_Removed = "windows-f..truetype-leelawadee";
                folder_Removed = "Windows\\winsxs";
                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                    + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed
                    + "\"') DO " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                
                Remove_Process.Start();
                
                folder_Removed = "Windows\\winsxs\\Manifests";
                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                
                Remove_Process.Start();
                
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"
                    + component_Removed + "*\"') DO " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // Second component name; component_Removed is reassigned and folder_Removed is
                // reset to winsxs, because the previous pass left it holding the Winners registry
                // path.
                component_Removed = "windows-f..type-leelawadeebold";
                folder_Removed = "Windows\\winsxs";
                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                    + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed
                    + "\"') DO " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                
                Remove_Process.Start();
                
                folder_Removed = "Windows\\winsxs\\Manifests";
                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                
                Remove_Process.Start();
                
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*"
                    + component_Removed + "*\"') DO " + Folder_Apps
                    + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // The short fragment leel matches every file under Windows\Fonts whose name
                // contains it, so every such file is removed by this one command.
                component_Removed = "leel";
                folder_Removed = "Windows\\Fonts";
                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed
                    + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                
                Remove_Process.Start();
                // Unlike the other methods, this one waits for the file deletion to finish before
                // the registry values are removed.
                Remove_Process.WaitForExit();
                
                // Five value names follow, covering Leelawadee in regular and bold and Leelawadee
                // UI in regular, bold and semilight, each deleted by its own command.
                component_Removed = "Leelawadee (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                
                Remove_Process.Start();
                
                component_Removed = "Leelawadee Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                
                Remove_Process.Start();
                
                component_Removed = "Leelawadee UI (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                
                Remove_Process.Start();
                
                component_Removed = "Leelawadee UI Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                
                Remove_Process.Start();
                
                component_Removed = "Leelawadee UI Semilight (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                
                Remove_Process.Start();
                
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception)
            {
                RemoverApply_Error();
            }
            
            // Progress is reported after the try/catch, so it is sent even when an exception
            // stopped the removal partway.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
