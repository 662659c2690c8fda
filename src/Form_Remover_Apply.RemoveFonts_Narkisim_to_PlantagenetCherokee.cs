/*
 * Strips individual TrueType fonts out of an offline Windows image by running a chain of cmd.exe
 * commands through one shared Process. Each method follows the same order. It deletes the font's
 * component directories under winsxs, then its manifest files, then the matching SideBySide winner
 * keys, then the font files under Windows\Fonts, and last the named values in the Fonts registry
 * key. Before each delete, SetACL gives ownership and full access to the built-in Administrators
 * SID. The fields holding the component name and the target path are overwritten before each step
 * and read when that step's command string is built.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.DirectoryServices;
using Microsoft.Win32;
namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Folder that holds SetACL.exe; every ownership and permission change below runs that
        /// executable from here.
        /// </summary>
        /// <summary>
        /// Each argument string starts with /C, so StartInfo must already name cmd.exe. One
        /// instance is reused for every step, and each Start replaces the process it tracks.
        /// </summary>
        /// <summary>
        /// Root of the mounted image. The file steps add a path relative to the image root to this,
        /// and the registry steps do not use it.
        /// </summary>
        /// <summary>
        /// Reassigned between steps: it holds the winsxs component name for the first three steps,
        /// then a file-name substring, then exact registry value names.
        /// </summary>

        private void RemoveFonts_Narkisim()
        {
            // Only the catch block assigns these, from the exception that stopped the sequence.
            string error_result = null;
            Exception error_exp = null;
            // An exception from any Start skips every later step and the Close call, and control
            // goes on to the progress report after the catch.
            try
            {
                //REMOVE COMPONENTS:
                component_Removed = "windows-font-truetype-narkisim";
                // Relative to the image root, so with a mount folder of C:\Mount the search starts
                // at C:\Mount\Windows\winsxs.
                folder_Removed = "Windows\\winsxs";
                // DIR /A:D /B /S prints every directory below winsxs as a full path, and findstr
                // /C: keeps the lines that contain the component name as a literal substring. The
                // ^ escapes the pipe so it runs inside the FOR's quoted command rather than
                // splitting the outer line. tokens=* with empty delims hands each whole line,
                // spaces included, to %X. A single % works because this runs on a command line,
                // not in a batch file.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                    + WR8_MountFolder + "\\"
                    + folder_Removed + "\" ^| findstr /C:\""
                    + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Awaited, so the manifest step below starts only after this one has finished.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This step still reads the winsxs component name, so it has to run before
                // component_Removed is reassigned to the font-file substring.
                folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r searches the Manifests tree for file names that contain the component
                // name anywhere. Each hit gets ownership and then a full-control entry in two
                // separate SetACL calls. DEL /F also removes read-only files, /Q skips prompting,
                // and /A:A selects only files that have the archive attribute. Because & chains
                // the commands unconditionally, DEL runs even if SetACL fails.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\"
                    + folder_Removed + "\" \"*"
                    + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is a registry path under HKLM\WR8_Software, not a path under the mount
                // folder, so the query finds keys only when a hive is loaded at that name.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F "*name*" searches key names only, recursively, and prints
                // each match as a full key path that becomes %X. SetACL then works on registry
                // objects (-ot reg), and REG DELETE /F removes each key and its subkeys without a
                // prompt.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed+"\" /S /K /F \"*"
                    + component_Removed+"*\"') DO "
                    + Folder_Apps+"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps+ "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits for the winner-key command, the last one started, before the
                // font-file steps reuse the instance.
                Remove_Process.WaitForExit();
                // From here the value is a file-name substring. With it, WHERE matches any file
                // under Windows\Fonts whose name contains nrkis.
                component_Removed = "nrkis";
                folder_Removed = "Windows\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\"
                    + folder_Removed + "\" \"*"
                    + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The value must be the exact registry value name, because REG DELETE /V takes no
                // wildcards.
                component_Removed = "Narkisim (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                // There is no FOR loop here. SetACL targets the Fonts key itself, recursing into
                // it, and REG DELETE /V then removes only the one named value and leaves the key
                // and its other values in place.
                Remove_Process.StartInfo.Arguments = "/C "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                // This waits for the registry-value command. The font-file command started
                // just before it was already awaited.
                Remove_Process.WaitForExit();

                // Releases the resources tied to the last process started. This line is reached
                // only when no step threw.
                Remove_Process.Close();
            }
            catch (Exception error)
            {
                error_exp = error;
                error_result = "" + error_exp.Message + "";
                // The handler is called with no arguments, and afterwards control falls through to
                // the progress report below.
                RemoverApply_Error();
            }
            // Runs on both the success path and the failure path, and passes totalCompo, which
            // this method does not change.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Removes the Nirmala UI font in the same five-stage order. It deletes three registry
        /// values because that face ships in regular, Bold and Semilight styles.
        /// </summary>
        private void RemoveFonts_NirmalaUI()
        {
            string error_result = null;
            Exception error_exp = null;
            try
            {
                //REMOVE COMPONENTS:
                component_Removed = "windows-f..-truetype-nirmalaui";
                // The component name contains ".." as literal text. findstr /C: and REG QUERY /F
                // both match it character for character, and WHERE treats it as part of the
                // pattern between the * wildcards.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                                    + WR8_MountFolder + "\\"
                                    + folder_Removed + "\" ^| findstr /C:\""
                                    + component_Removed + "\"') DO "
                                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\"
                    + folder_Removed + "\" \"*"
                    + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed+"\" /S /K /F \"*"
                                    + component_Removed+"*\"') DO "
                                    + Folder_Apps+"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                    + Folder_Apps+ "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // A shorter substring than the value names below, so one WHERE pass catches every
                // Nirmala file whatever its style suffix.
                component_Removed = "Nirmala";
                folder_Removed = "Windows\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                                    + WR8_MountFolder + "\\"
                                    + folder_Removed + "\" \"*"
                                    + component_Removed + "*\"') DO "
                                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Each of the three value deletions starts its own process. Each is awaited
                // before the next one starts.
                component_Removed = "Nirmala UI (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C "
                                    + Folder_Apps + "\\SetACL.exe -on \""
                                    + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                    + Folder_Apps + "\\SetACL.exe -on \""
                                    + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // folder_Removed is assigned the same key again, so only the value name changes
                // between these deletions. SetACL reapplies ownership and access to the whole
                // Fonts key each time.
                component_Removed = "Nirmala UI Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C "
                                    + Folder_Apps + "\\SetACL.exe -on \""
                                    + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                    + Folder_Apps + "\\SetACL.exe -on \""
                                    + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "Nirmala UI Semilight (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C "
                                    + Folder_Apps + "\\SetACL.exe -on \""
                                    + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                    + Folder_Apps + "\\SetACL.exe -on \""
                                    + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Closes the process from the Semilight deletion, the last command started.
                Remove_Process.Close();
            }
            catch (Exception error)
            {
                error_exp = error;
                error_result = "" + error_exp.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Removes the Nyala font: its winsxs directories, manifests, winner keys, font files and
        /// one Fonts value.
        /// </summary>
        private void RemoveFonts_Nyala()
        {
            string error_result = null;
            Exception error_exp = null;
            try
            {
                //REMOVE COMPONENTS:
                component_Removed = "windows-font-truetype-nyala";
                // Same winsxs directory search as the other fonts, here filtered on the Nyala
                // component name.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                    + WR8_MountFolder + "\\"
                    + folder_Removed + "\" ^| findstr /C:\""
                    + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // Changing Arguments after Start does not alter the command already launched. The
                // next Start launches the new string as a separate process, and the Process object
                // then tracks that one.
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\"
                    + folder_Removed + "\" \"*"
                    + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed+"\" /S /K /F \"*"
                    + component_Removed+"*\"') DO "
                    + Folder_Apps+"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps+ "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This waits for the winner-key command, the last one started at this point.
                Remove_Process.WaitForExit();
                // Lower-case substring. WHERE matches file names without regard to case, so files
                // spelled Nyala are also found.
                component_Removed = "nyala";
                folder_Removed = "Windows\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\"
                    + folder_Removed + "\" \"*"
                    + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // Exact value name that REG DELETE /V removes from the Fonts key.
                component_Removed = "Nyala (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                // This waits for the value-deletion command, the last one started in this method.
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception error)
            {
                error_exp = error;
                error_result = "" + error_exp.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Removes Palatino Linotype. Its font-file step uses one short substring, and its registry
        /// step deletes four values: regular, Bold, Bold Italic and Italic.
        /// </summary>
        private void RemoveFonts_PalatinoLinotype()
        {
            string error_result = null;
            Exception error_exp = null;
            try
            {
                //REMOVE COMPONENTS:
                component_Removed = "windows-f..pe-palatinolinotype";
                // Literal component text containing "..", used unchanged by the directory,
                // manifest and winner-key searches.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                    + WR8_MountFolder + "\\"
                    + folder_Removed + "\" ^| findstr /C:\""
                    + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // The first three steps of this method are each awaited before the next one reuses
                // the instance.
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\"
                    + folder_Removed + "\" \"*"
                    + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed+"\" /S /K /F \"*"
                    + component_Removed+"*\"') DO "
                    + Folder_Apps+"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps+ "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The substring "pala" selects every file under Windows\Fonts whose name contains
                // it, across all four styles, in a single WHERE pass.
                component_Removed = "pala";
                folder_Removed = "Windows\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\"
                    + folder_Removed + "\" \"*"
                    + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Each of the four value names is deleted by its own process, awaited before the
                // next Arguments string is built.
                component_Removed = "Palatino Linotype (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C "
                                    + Folder_Apps + "\\SetACL.exe -on \""
                                    + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                    + Folder_Apps + "\\SetACL.exe -on \""
                                    + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "Palatino Linotype Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C "
                                    + Folder_Apps + "\\SetACL.exe -on \""
                                    + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                    + Folder_Apps + "\\SetACL.exe -on \""
                                    + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "Palatino Linotype Bold Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C "
                                    + Folder_Apps + "\\SetACL.exe -on \""
                                    + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                    + Folder_Apps + "\\SetACL.exe -on \""
                                    + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "Palatino Linotype Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C "
                                    + Folder_Apps + "\\SetACL.exe -on \""
                                    + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                    + Folder_Apps + "\\SetACL.exe -on \""
                                    + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                // Waits for the Italic value deletion, the last one started.
                Remove_Process.WaitForExit();

                // Reached only when all seven commands started without throwing.
                Remove_Process.Close();
            }
            catch (Exception error)
            {
                error_exp = error;
                error_result = "" + error_exp.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Removes Plantagenet Cherokee in the same five stages as the fonts above, with one Fonts
        /// registry value.
        /// </summary>
        private void RemoveFonts_PlantagenetCherokee()
        {
            string error_result = null;
            Exception error_exp = null;
            try
            {
                //REMOVE COMPONENTS:
                component_Removed = "windows-f..ruetype-plantagenet";
                // The winsxs search, manifest search and winner-key query all reuse this literal
                // component name.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                    + WR8_MountFolder + "\\"
                    + folder_Removed + "\" ^| findstr /C:\""
                    + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\"
                    + folder_Removed + "\" \"*"
                    + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // This starts the manifest deletion right after the directory command was started.
                Remove_Process.Start();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed+"\" /S /K /F \"*"
                    + component_Removed+"*\"') DO "
                    + Folder_Apps+"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps+ "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This waits for the winner-key command, the most recent Start at this point.
                Remove_Process.WaitForExit();
                // File-name substring. With it, WHERE matches any file under Windows\Fonts whose
                // name contains plantc.
                component_Removed = "plantc";
                folder_Removed = "Windows\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\"
                    + folder_Removed + "\" \"*"
                    + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // Exact value name. The REG DELETE /V below fails quietly if the value is absent,
                // and the method carries on.
                component_Removed = "Plantagenet Cherokee (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C "
                                    + Folder_Apps + "\\SetACL.exe -on \""
                                    + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                                    + Folder_Apps + "\\SetACL.exe -on \""
                                    + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                // This waits for the value-deletion command, the last one started in this method.
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception error)
            {
                error_exp = error;
                error_result = "" + error_exp.Message + "";
                RemoverApply_Error();
            }
            // Reports progress with totalCompo after the try and catch, so the background worker
            // is told whether or not a step threw.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
