/*
 * Removes the Batang, Browallia and Calibri font families from a Windows image mounted at
 * WR8_MountFolder by running cmd command lines through the shared Remove_Process object. Each
 * method follows the same fixed order: delete matching component folders under winsxs, delete
 * matching manifest files, delete matching SideBySide Winners registry keys, delete matching files
 * under Windows\Fonts, then delete the family's named values from the Fonts registry key. Before
 * each deletion, SetACL.exe from Folder_Apps makes the built-in Administrators group (SID
 * S-1-5-32-544) the owner and grants it full control. Targets pass through the instance fields
 * component_Removed and folder_Removed, so these methods must not run at the same time. Each
 * command is waited on before the next is built, and every method ends by reporting totalCompo to
 * bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region "Font Batang cd/self"
        /// <summary>
        /// Runs five commands one after another. component_Removed keeps the winsxs component name
        /// through the first three, then switches to a short file-name fragment, then to the
        /// registry value name.
        /// </summary>
        private void RemoveFonts_Batang()
        {
            string error = null; Exception Err;
            // Only exceptions thrown by the Process calls reach the catch. A command that fails
            // inside cmd just ends that process, and because exit codes are never read, the method
            // carries on to the next step.
            try
            {
                #region "Removing Boot"
                #region "Removing Files From System"
                //Files First
                component_Removed = "windows-font-truetype-batang";
                // Image paths are built as WR8_MountFolder + "\" + folder_Removed, so
                // folder_Removed is relative to the mount root and has no leading backslash.
                folder_Removed = "Windows\\winsxs";
                // FOR /F runs DIR /A:D /B /S to list every directory under winsxs as a full path
                // and filters that list with findstr for the component string. For each matching
                // line X it sets owner and ACE recursively over containers and objects, then
                // removes the tree with RD. The pipe is written ^| so the outer cmd passes it into
                // the IN ('...') command instead of splitting the whole line there. %X has a
                // single percent sign because this is a command line, not a batch file. tokens=*
                // keeps each whole line, so paths containing spaces stay in one piece.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
                Remove_Process.Start();
                // Waiting before Arguments is reassigned means the manifest search starts only
                // after the folder removal has finished, and the single Process object is not
                // started again while it is still running.
                Remove_Process.WaitForExit();
                //Files Second
                folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r searches Manifests recursively for names containing the same component
                // string and prints full paths. Here owner and ACE are set by two separate SetACL
                // runs. DEL /A:A selects only files that have the archive attribute, so a matching
                // file without it stays in place.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region "Removing Registry From System"
                // The path goes through HKEY_LOCAL_MACHINE\WR8_Software, not the running system's
                // own SOFTWARE key, so this step acts only on whatever is present under that name
                // when it runs.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F searches key names only, recursively, for the wildcard
                // pattern. Each output line reaches the DO part as a key path, gets the same owner
                // and ACE changes, and is then removed by REG DELETE /F without a prompt.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & REG DELETE \"%X\"" + " /F";
                Remove_Process.Start(); 
                #endregion
                // This wait belongs to the registry command started just above, and it must come
                // before Start is called again.
                Remove_Process.WaitForExit();
                #endregion
                #region "Removing cd Package"
                // WHERE wraps the fragment as *batang*, so every file under Windows\Fonts whose
                // name contains it is deleted. For example, a file named batang.ttc matches.
                component_Removed = "batang"; folder_Removed = "Windows\\Fonts";
                // Same command shape as the manifest step, so the archive-attribute rule of DEL
                // /A:A applies here too.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region "Removing XML Attributions"
                //Batang & BatangChe & Gungsuh & GungsuhChe
                component_Removed = "Batang & BatangChe & Gungsuh & GungsuhChe (TrueType)"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                // There is no FOR loop here. SetACL changes owner and ACE on the whole Fonts key
                // recursively, then REG DELETE /V removes one named value. The value name contains
                // & characters, but because it sits inside double quotes, cmd keeps them as part
                // of the name instead of treating them as command separators.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                #endregion
                Remove_Process.WaitForExit();
                // Close runs only on the success path. If an exception is thrown earlier, control
                // jumps to the catch and this line is skipped.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                Err = ex;
                error = "" + Err.Message + "";
                // RemoverApply_Error is called with no arguments, and execution then falls through
                // to the progress report below.
                RemoverApply_Error();
            }
            // Reached both after success and after a caught exception, so totalCompo is reported
            // even when removal stopped partway.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region "Font Browallia cd/self"
        /// <summary>
        /// Uses the same five stages as Batang, but the Fonts registry stage deletes eight values
        /// with one command each. SetACL re-applies owner and ACE to the Fonts key before every one
        /// of those deletions.
        /// </summary>
        private void RemoveFonts_Browallia()
        {
            string error = null; Exception Err;
            try
            {
                #region "Removing Boot"
                #region "Removing Files From System"
                //Files First
                component_Removed = "windows-f..uetype-browallia";
                folder_Removed = "Windows\\winsxs";
                // findstr receives component_Removed exactly as written, so the string must match
                // how the component appears in the winsxs folder paths. If it does not match,
                // nothing is removed and no error is raised.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //Files Second
                folder_Removed = "Windows\\winsxs\\Manifests";
                // Reuses component_Removed from the folder step, so the manifest search looks for
                // the same string.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region "Removing Registry From System"
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Arguments and Start share one line here; the wait on the next line still comes
                // before the next command.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & REG DELETE \"%X\"" + " /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #endregion
                #region "Removing cd Package"
                // The single pattern *browa* covers every family file whose name contains that
                // fragment in one WHERE search, whereas the registry stage below needs one command
                // per value.
                component_Removed = "browa"; folder_Removed = "Windows\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region "Removing XML Attributions"
                //Browallia New
                component_Removed = "Browallia New (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                // REG DELETE /V matches one exact value name. If that value is absent, the command
                // fails inside cmd and the method moves on to the next value.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //Browallia New Italic
                component_Removed = "Browallia New Italic (TrueType)";
                // Each block assigns the same key to folder_Removed again; only component_Removed
                // changes between the eight value deletions.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //Browallia New Bold
                component_Removed = "Browallia New Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //Browallia New Bold Italic
                component_Removed = "Browallia New Bold Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //BrowalliaUPC
                component_Removed = "BrowalliaUPC (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //BrowalliaUPC Italic
                component_Removed = "BrowalliaUPC Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //BrowalliaUPC Bold
                component_Removed = "BrowalliaUPC Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //BrowalliaUPC Bold Italic
                component_Removed = "BrowalliaUPC Bold Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                #endregion
                // This final wait belongs to the BrowalliaUPC Bold Italic deletion started just
                // above it.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                Err = ex;
                error = "" + Err.Message + "";
                // Handled as in the Batang method: the error routine runs, then the progress
                // report follows.
                RemoverApply_Error();
            }
            // Reached whether or not the try block completed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region "Font Calibri Light cd/self"
        /// <summary>
        /// Runs the same five stages. The *calibri* file pattern removes every Calibri file variant
        /// in one pass, while six Fonts registry values are deleted one by one.
        /// </summary>
        private void RemoveFonts_Calibri()
        {
            string error = null; Exception Err;
            try
            {
                #region "Removing Boot"
                #region "Removing Files From System"
                //Files First
                component_Removed = "windows-font-truetype-calibri";
                folder_Removed = "Windows\\winsxs";
                // Identical to the Batang and Browallia folder commands except for
                // component_Removed. Any change to this command shape needs the same change in all
                // three methods.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //Files Second
                folder_Removed = "Windows\\winsxs\\Manifests";
                // Looks in Manifests using the same component string kept from the folder step.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region "Removing Registry From System"
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Starts on the same line as the Arguments assignment; the wait that follows keeps
                // the stages in order.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & REG DELETE \"%X\"" + " /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #endregion
                #region "Removing cd Package"
                // The pattern *calibri* matches calibri.ttf and any longer name containing
                // calibri, such as calibrib.ttf, so bold, italic and light files are all removed
                // by this single command.
                component_Removed = "calibri"; folder_Removed = "Windows\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & DEL /F /Q /A:A " + "\"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region "Removing XML Attributions"
                //Calibri
                component_Removed = "Calibri (TrueType)"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                // Value names must match the Fonts key entries exactly, including the (TrueType)
                // suffix, because REG DELETE /V does no wildcard matching.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //Calibri Bold
                component_Removed = "Calibri Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //Calibri Bold Italic
                component_Removed = "Calibri Bold Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //Calibri Italic
                component_Removed = "Calibri Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //Calibri Light
                component_Removed = "Calibri Light (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                // The Light and Light Italic values are removed in the same way as the four values
                // above them.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //Calibri Light Italic
                component_Removed = "Calibri Light Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" + " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                #endregion
                // Waits for the Calibri Light Italic deletion before the process resources are
                // released.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                Err = ex;
                error = "" + Err.Message + "";
                // The error routine runs, then control falls through to the progress report.
                RemoverApply_Error();
            }
            // Reports totalCompo after both success and failure, as the other two methods do.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
    }
