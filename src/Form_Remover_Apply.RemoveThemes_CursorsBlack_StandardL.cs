/*
 * Removes cursor schemes from the Windows image under WR8_MountFolder, with one routine per
 * scheme. Each routine runs three command lines in turn through the shared Remove_Process. The
 * first two are recursive WHERE searches, under Windows\Cursors and then Windows\winsxs; each hit
 * is handed to the Administrators group with SetACL.exe from Folder_Apps and then deleted. The
 * third is a REG DELETE of the scheme's named value under the Cursors\Schemes key reached through
 * HKLM\WR8_Software. The fields component_Removed and folder_Removed feed each command string, so
 * they must be set before the Arguments line that reads them. Every routine ends by reporting
 * totalCompo to bGW_RemoverApply, whether its steps succeeded or threw.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Management;
using System.Media;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {

        /// <summary>
        /// Removes the Black set: cursor files whose names contain "_r.cur", and the "Windows
        /// Black" scheme value. The exit codes of the three commands are never read, so a search
        /// that finds nothing, a refused ACL change or a failed delete raises no exception here.
        /// </summary>
        private void RemoveThemes_CursorsBlack() //Remove Themes : Cursors : Black
        {
            try
            {
                // The mask stays the same for both file searches; only folder_Removed changes
                // between them.
                component_Removed = "_r.cur";
                folder_Removed = "Windows\\Cursors";
                // For a mount folder M this runs WHERE /r "M\Windows\Cursors" "*_r.cur*" inside
                // FOR /F. Each output line is taken whole as %X (tokens=* keeps paths with spaces
                // intact). S-1-5-32-544 is the well-known SID of the local Administrators group:
                // SetACL makes it owner and then grants it full control, so that DEL can remove
                // files the image protects. The & separator runs each next command whether the
                // previous one succeeded or not. The single % is command-line syntax; a batch file
                // would need %%.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // Waiting here keeps the commands strictly in order, so the winsxs search starts
                // only after the Cursors deletions have finished.
                Remove_Process.WaitForExit();

                // Same mask searched through the component store, so matching files there get the
                // same owner change, grant and delete.
                folder_Removed = "Windows\\winsxs";
                // Arguments is rebuilt from the fields rather than reused, because the previous
                // string still names the Cursors folder.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "Windows Black";
                // REG DELETE with /V removes only the named value, not the Schemes key, and /F
                // suppresses the confirmation prompt. The key path runs through HKLM\WR8_Software,
                // so that key has to exist when this runs; if it doesn't, the SetACL calls and the
                // delete act on nothing.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Control Panel\\Cursors\\Schemes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Close releases the process resources after the last command. Every routine in
                // this file then sets new Arguments on this same object and calls Start again.
                Remove_Process.Close();

            }
            catch (System.Exception e)
            {
                // Reached only when Start or WaitForExit throws, for example when the process
                // can't be launched. Every step after the failing one is skipped, including Close.
                string errorMessage = "" + e.Message + "";
                RemoverApply_Error();
            }

            // This call sits outside the try/catch, so progress is reported once per routine on
            // success and failure alike. The value passed is totalCompo itself, not a count of
            // steps done here.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Large variant of the Black routine, using the mask "_rm.cur" and the scheme value
        /// "Windows Black (large)".
        /// </summary>
        private void RemoveThemes_CursorsBlackL() //Remove Themes : Cursors : BlackL
        {
            try
            {
                // Wrapped as "*_rm.cur*" in the command. A name like "x_rm.cur" matches here but
                // not the Black mask "*_r.cur*", because that mask needs ".cur" right after "_r".
                // That difference keeps the two sets apart.
                component_Removed = "_rm.cur";
                folder_Removed = "Windows\\Cursors";
                // DEL /A:A selects only files with the archive attribute set, so a hit without
                // that attribute stays in place even after SetACL has changed its owner and
                // access.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The value name contains spaces and parentheses, and the quotes around it in the
                // REG command keep it a single argument.
                component_Removed = "Windows Black (large)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Control Panel\\Cursors\\Schemes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                Remove_Process.Close();

            }
            catch (System.Exception e)
            {
                // The search and the owner change may already have run when the exception arrives,
                // so files can be left with changed owners but not deleted.
                string errorMessage = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Reported after the catch, as in every routine here.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Extra-large Black variant, using the mask "_rl.cur" and the scheme value "Windows Black
        /// (extra large)".
        /// </summary>
        private void RemoveThemes_CursorsBlackXL() //Remove Themes : Cursors : BlackXL
        {
            try
            {
                // With the trailing * in "*_rl.cur*", WHERE also returns names that continue after
                // ".cur", such as "x_rl.cur.bak", and those are deleted as well.
                component_Removed = "_rl.cur";
                folder_Removed = "Windows\\Cursors";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only the value is removed; the other scheme values under the Schemes key are
                // left as they are.
                component_Removed = "Windows Black (extra large)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Control Panel\\Cursors\\Schemes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                Remove_Process.Close();

            }
            catch (System.Exception e)
            {
                string errorMessage = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Progress is reported whether or not the REG DELETE found its value, since its exit
            // code is not checked.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the Inverted set, using the mask "_i.cur" and the scheme value "Windows
        /// Inverted".
        /// </summary>
        private void RemoveThemes_CursorsInverted() //Remove Themes : Cursors : Inverted
        {
            try
            {
                // "x_i.cur" matches "*_i.cur*", but "x_im.cur" and "x_il.cur" don't, because "."
                // must follow "_i". The large and extra-large files are left to the two routines
                // below.
                component_Removed = "_i.cur";
                folder_Removed = "Windows\\Cursors";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "Windows Inverted";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Control Panel\\Cursors\\Schemes";
                // The SetACL calls on the registry use -ot reg, so ownership and full control
                // apply to the Schemes key, which lets the value delete go through.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                Remove_Process.Close();

            }
            catch (System.Exception e)
            {
                string errorMessage = "" + e.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Large Inverted variant, using the mask "_im.cur" and the value "Windows Inverted
        /// (large)".
        /// </summary>
        private void RemoveThemes_CursorsInvertedL() //Remove Themes : Cursors : InvertedL
        {
            try
            {
                // Matched as "*_im.cur*", so only names with "_im" directly before ".cur" are hit.
                component_Removed = "_im.cur";
                folder_Removed = "Windows\\Cursors";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "Windows Inverted (large)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Control Panel\\Cursors\\Schemes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Close is reached only when every step before it returned normally.
                Remove_Process.Close();

            }
            catch (System.Exception e)
            {
                string errorMessage = "" + e.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Extra-large Inverted variant, using the mask "_il.cur" and the value "Windows Inverted
        /// (extra large)".
        /// </summary>
        private void RemoveThemes_CursorsInvertedXL() //Remove Themes : Cursors : InvertedXL
        {
            try
            {
                // Matched as "*_il.cur*"; for example "x_il.cur" matches, while "x_i.cur" and
                // "x_im.cur" don't.
                component_Removed = "_il.cur";
                folder_Removed = "Windows\\Cursors";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "Windows Inverted (extra large)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Control Panel\\Cursors\\Schemes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                Remove_Process.Close();

            }
            catch (System.Exception e)
            {
                string errorMessage = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Same progress report as the other routines.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// This is the same sequence for the Magnified scheme value and the files matching the
        /// mask below.
        /// </summary>
        private void RemoveThemes_CursorsMagnified() //Remove Themes : Cursors : Magnified
        {
            try
            {
                // Unlike the routines above, this mask reaches WHERE without added asterisks.
                // "l*.cur" matches names that start with "l" and end in ".cur", such as "lx.cur",
                // but not "xl.cur".
                component_Removed = "l*.cur";
                folder_Removed = "Windows\\Cursors";
                // This differs from the commands above only in how the mask is quoted: "\"" + mask
                // + "\"" in place of "\"*" + mask + "*\"".
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The value name here is just "Magnified", with no "Windows" prefix.
                component_Removed = "Magnified";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Control Panel\\Cursors\\Schemes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                Remove_Process.Close();

            }
            catch (System.Exception e)
            {
                string errorMessage = "" + e.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Uses the same "l*.cur" file mask as the Magnified routine, but deletes the value
        /// "Windows Standard (large)".
        /// </summary>
        private void RemoveThemes_CursorsStandard() //Remove Themes : Cursors : Standard
        {
            try
            {
                // Unwrapped mask, so WHERE sees exactly "l*.cur".
                component_Removed = "l*.cur";
                folder_Removed = "Windows\\Cursors";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The Schemes key path is the same as in every routine; only the value name
                // changes.
                component_Removed = "Windows Standard (large)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Control Panel\\Cursors\\Schemes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                Remove_Process.Close();

            }
            catch (System.Exception e)
            {
                string errorMessage = "" + e.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// This is the same sequence as the Standard routine, with the mask of the large set.
        /// </summary>
        private void RemoveThemes_CursorsStandardL() //Remove Themes : Cursors : StandardL
        {
            try
            {
                // The mask is passed to WHERE unchanged: names ending in "_m.cur".
                component_Removed = "*_m.cur";
                folder_Removed = "Windows\\Cursors";
                // The leading * is already in the mask, so the quoted form gives "*_m.cur".
                // "x_m.cur" matches, but "x_m.cur.bak" doesn't, unlike the wrapped masks earlier.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The same value that the Standard routine deletes. If it is already gone, REG
                // DELETE fails silently, because its exit code is not read.
                component_Removed = "Windows Standard (large)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Control Panel\\Cursors\\Schemes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                Remove_Process.Close();

            }
            catch (System.Exception e)
            {
                string errorMessage = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Final progress report, reached on success or after RemoverApply_Error.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

    }
}
