/*
 * Removes four font families from a Windows image mounted at WR8_MountFolder by running a fixed
 * series of command lines, one at a time, through the shared Remove_Process. Each method follows
 * the same path: it deletes matching component folders under winsxs, then matching manifest files,
 * then matching keys under the SideBySide Winners key in the WR8_Software registry tree, then the
 * font files under Windows\Fonts. All methods except the Fixedsys Terminal one then delete named
 * values under the Fonts registry key. Before each deletion, SetACL makes the builtin
 * Administrators group (S-1-5-32-544) the owner and grants it full control. Each method ends by
 * reporting totalCompo through bGW_RemoverApply, whether it finished or failed.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

#endregion

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Variables
        /// <summary>
        /// Folder_Apps is both the working directory and the folder SetACL.exe is run from. It goes
        /// into the command unquoted, unlike WR8_MountFolder, so it must be a path without spaces
        /// for the command interpreter to resolve it.
        /// </summary>
        /// <summary>
        /// One process object serves every command in these methods. Each command is prepared by
        /// replacing StartInfo.Arguments and calling Start again.
        /// </summary>
        /// <summary>
        /// component_Removed and folder_Removed are scratch values shared by all the methods. Each
        /// is assigned just before the Arguments string that reads it is built, so that order must
        /// stay.
        /// </summary>
        /// <summary>
        /// ReportProgress throws InvalidOperationException unless WorkerReportsProgress is true on
        /// this worker.
        /// </summary>

        #endregion

        #region Image Manager Utilities
        #region Image Manager Methods: Remove the Fonts: Fixedsys Terminal
        private void RemoveFonts_FixedsysTerminal()
        {
            // Fixedsys Terminal removal runs the three winsxs and SideBySide steps with one
            // component string. It then runs ten Windows\Fonts passes, each deleting files that
            // match one short name fragment. No registry values are removed for these fonts.
            Exception e = null;

            string exceptionMsg = null;
            // An exception from Start, WaitForExit or a StartInfo setter jumps to the catch block
            // and skips every later step, including Close. A command that fails inside the command
            // interpreter raises nothing here, because ExitCode is never read, so a denied or
            // missing path just leaves its files in place.
            try
            { 
                // REMOVE THE FONTS
                Remove_Process.StartInfo.WorkingDirectory = Folder_Apps;

                // REMOVE WINSXS FILES RELATED TO THE FONTS
                component_Removed = "windows-font-bitmap-terminal";
                // Each file path is built as WR8_MountFolder, then a backslash, then
                // folder_Removed, so folder_Removed must stay relative with no leading backslash.
                // For a mount folder of C:\Mount this gives "C:\Mount\Windows\winsxs".
                folder_Removed = @"Windows\winsxs";
                // DIR /A:D /B /S prints the full path of every directory below winsxs. findstr
                // keeps the lines that contain component_Removed, matching case-sensitively since
                // /I is absent. The pipe is written as ^| so the outer command line does not split
                // there and it runs inside the FOR subcommand instead. "tokens=* delims= " makes
                // each output line a single token, so paths with spaces stay whole. %X takes one
                // percent sign because this is a command line, not a batch file. One SetACL call
                // both takes ownership and grants full control, recursing into the contents,
                // before RD /S /Q removes the tree. The & operator runs each command whether or
                // not the one before it succeeded.
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + @" ^| findstr /C:" + "\"" + component_Removed + "\"" + "'" + @") DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q " + "\"%X\"" + @" & RD /S /Q " + "\"%X\"");
                // StartInfo is read when Start is called, so the Arguments just assigned are what
                // this run uses.
                Remove_Process.Start();
                // WaitForExit blocks until the command ends, so the commands run strictly in
                // sequence. Without it, the next Start would be called while the previous command
                // might still be deleting.
                Remove_Process.WaitForExit();
                // component_Removed is not reassigned here, so the manifest and registry steps
                // reuse the winsxs component string.
                folder_Removed = @"Windows\winsxs\Manifests";
                // WHERE /r walks the manifests folder at every depth and prints the full path of
                // each file whose name matches *component_Removed*. For this method the pattern is
                // "*windows-font-bitmap-terminal*". Here ownership and the full-control grant come
                // from two separate SetACL calls. DEL /A:A selects only files with the archive
                // attribute set, and /F also removes read-only ones.
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('WHERE " + @"/r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + @"*" + component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This key path is used as written and not joined with WR8_MountFolder, so a
                // WR8_Software key must exist under HKEY_LOCAL_MACHINE when this runs. If it does
                // not, REG QUERY prints no key paths to standard output and the loop body never
                // runs.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S /K /F searches key names only, at every depth, for the wildcard
                // pattern. Each key path it prints goes to SetACL as a registry object (-ot reg),
                // then to REG DELETE /F, which removes the key and its subkeys without prompting.
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" +component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE " + "\"%X\"" + " /F");
                Remove_Process.Start();

                // Only after this wait are the shared fields switched from the component string to
                // the font file fragments.
                Remove_Process.WaitForExit();

                // DELETING ALL WINDOWS FONTS ASSOCIATED WITH FIXEDSYS TERMINAL
                component_Removed = "app7";
                // Each Fonts pass changes only the fragment, and the pattern is a substring match.
                // For example, "*app7*" removes every file under Windows\Fonts, in any subfolder
                // and with any extension, whose name contains app7.
                folder_Removed = @"Windows\Fonts";
                // This is the same file command as the manifests step, with folder_Removed now
                // pointing at Windows\Fonts.
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('WHERE " + @"/r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + @"*" + component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "app8";
                // folder_Removed is set again even though its value is unchanged, so each block
                // assigns both fields it reads and does not rely on the block above it.
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('WHERE " + @"/r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + @"*" + component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "app9";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('WHERE " + @"/r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + @"*" + component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "cga4";
                folder_Removed = @"Windows\Fonts";
                // The passes are independent. A file matching two fragments is deleted by the
                // first pass, and the later WHERE no longer lists it.
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('WHERE " + @"/r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + @"*" + component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "cga8";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('WHERE " + @"/r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + @"*" + component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                Remove_Process.Start();

                // Each pass must finish before the next fragment overwrites component_Removed,
                // because the next Arguments string is built from that field.
                Remove_Process.WaitForExit();

                component_Removed = "dos7";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('WHERE " + @"/r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + @"*" + component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "dos8";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('WHERE " + @"/r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + @"*" + component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "dosapp";
                folder_Removed = @"Windows\Fonts";
                // A fragment with no match leaves FOR /F nothing to iterate, so that pass ends
                // without running SetACL or DEL.
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('WHERE " + @"/r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + @"*" + component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "ega4";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('WHERE " + @"/r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + @"*" + component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "ega8";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('WHERE " + @"/r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + @"*" + component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                Remove_Process.Start();

                // This is the last wait of the method, so Close below is reached only after the
                // final Fonts pass has ended.
                Remove_Process.WaitForExit();

                // Close runs only when every step above completed without an exception. It
                // releases the resources the process object holds from the last command.
                Remove_Process.Close();
            }
            catch (Exception exp)
            {
                // The catch block stops this method's removals at the failing step. Deletions that
                // already ran are not undone.
                e = exp;
                exceptionMsg = "" + e.Message + "";
                // RemoverApply_Error is called with no arguments, so nothing from the caught
                // exception reaches it through this call.
                this.RemoverApply_Error();
            }

            // This line runs after both the success path and the catch path, so the worker reports
            // the same totalCompo value whether or not every step ran.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Image Manager Methods: Remove the Fonts: Franklin Gothic
        /// <summary>
        /// Removes Franklin Gothic Medium. It runs the three shared winsxs and SideBySide steps
        /// with its component string and one Windows\Fonts pass for files matching *framd*. It then
        /// deletes two named values under the Fonts registry key, one per style.
        /// </summary>
        private void RemoveFonts_FranklinGothic()
        {
            Exception e = null;

            string exceptionMsg = null;
            try
            {
                // REMOVE THE FONTS
                Remove_Process.StartInfo.WorkingDirectory = Folder_Apps;

                // REMOVE WINSXS FILES RELATED TO THE FONTS
                component_Removed = "windows-f..type-franklingothic";
                // The component string is used as written, including its two dots, as the findstr
                // search text, inside the WHERE pattern and inside the REG QUERY /F pattern.
                folder_Removed = @"Windows\winsxs";
                // This runs the same folder removal as the Fixedsys method, differing only in the
                // component string the findstr filter keeps.
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + @" ^| findstr /C:" + "\"" + component_Removed + "\"" + "'" + @") DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q " + "\"%X\"" + @" & RD /S /Q " + "\"%X\"");
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('WHERE " + @"/r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + @"*" + component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                Remove_Process.Start();
                // The SideBySide step that follows depends on component_Removed still holding the
                // winsxs string, so the fragment must not be assigned before it.
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" +component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE " + "\"%X\"" + " /F");
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // DELETING ALL WINDOWS FONTS ASSOCIATED WITH FRANKLIN GOTHIC MEDIUM
                component_Removed = "framd";
                // WHERE /r lists every file under Windows\Fonts whose name contains framd, at any
                // depth, and each one is deleted.
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('WHERE " + @"/r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + @"*" + component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove the Registry Entries Created for the Fonts
                // Franklin Gothic Medium (TrueType)
                component_Removed = "Franklin Gothic Medium (TrueType)";
                // Unlike the earlier steps, this one has no FOR loop. SetACL acts directly on the
                // Fonts key itself, and -rec cont_obj extends ownership and full control to
                // everything beneath it. REG DELETE /V then removes only the one value named in
                // component_Removed.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                // Value names contain spaces and parentheses, so the key path and the value name
                // are both wrapped in quotes, written as a doubled quote inside a verbatim string.
                // If the value is absent, REG DELETE fails inside the command interpreter and no
                // exception reaches this method.
                Remove_Process.StartInfo.Arguments = (@"/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" +  folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F /V " + @"""" + component_Removed + @"""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Franklin Gothic Medium Italic (TrueType)
                component_Removed = "Franklin Gothic Medium Italic (TrueType)";
                // The same key is prepared again for the second value. Ownership and permissions
                // are set on every pass, even though the previous pass already set them.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = (@"/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" +  folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F " + "/V " + @"""" + component_Removed + @"""");
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Close is reached only if both value deletions, and everything before them, ran
                // without an exception.
                Remove_Process.Close();
            }
            catch (Exception exp)
            {
                e = exp;
                exceptionMsg = "" + e.Message + "";
                this.RemoverApply_Error();
            }

            // Progress is reported on both the success path and the failure path, as in the other
            // methods.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Image Manager Methods: Remove the Fonts: FrankRuehl
        /// <summary>
        /// Removes FrankRuehl. It runs the three winsxs and SideBySide steps, one Windows\Fonts
        /// pass for files matching *frank*, and one value deletion under the Fonts registry key.
        /// </summary>
        private void RemoveFonts_FrankRuehl()
        {
            Exception e = null;

            string exceptionMsg = null;
            try
            {
                // REMOVE THE FONTS
                Remove_Process.StartInfo.WorkingDirectory = Folder_Apps;

                // REMOVE WINSXS FILES RELATED TO THE FONTS
                component_Removed = "windows-f..truetype-frankruehl";
                folder_Removed = @"Windows\winsxs";
                // Each matched directory gets ownership, full control and a recursive removal
                // before the next matched path is handled.
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + @" ^| findstr /C:" + "\"" + component_Removed + "\"" + "'" + @") DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q " + "\"%X\"" + @" & RD /S /Q " + "\"%X\"");
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('WHERE " + @"/r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + @"*" + component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The SideBySide search uses the same component string as the two winsxs steps
                // above it.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" +component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE " + "\"%X\"" + " /F");
                Remove_Process.Start();  
                
                Remove_Process.WaitForExit();

                // DELETING ALL WINDOWS FONTS ASSOCIATED WITH FRANKRUEHL
                component_Removed = "frank";
                // The fragment "frank" matches any file name containing it under Windows\Fonts, at
                // any depth because of /r.
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('WHERE " + @"/r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + @"*" + component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                Remove_Process.Start();          
                Remove_Process.WaitForExit();

                // Remove the Registry Entries Created for the Fonts
                // FrankRuehl (TrueType)
                component_Removed = "FrankRuehl (TrueType)";
                // Only one value is removed here, named exactly "FrankRuehl (TrueType)". Other
                // values under the Fonts key are left alone.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = (@"/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" +  folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F " + "/V " + @"""" +  component_Removed + @"""");
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Close is skipped if an exception occurred earlier in the method.
                Remove_Process.Close();
            }
            catch (Exception exp)
            {
                e = exp;
                exceptionMsg = "" + e.Message + "";
                this.RemoverApply_Error();
            }

            // The progress report does not depend on whether the try block completed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Image Manager Methods: Remove the Fonts: FreesiaUPC
        /// <summary>
        /// Removes FreesiaUPC. It runs the three winsxs and SideBySide steps and one Windows\Fonts
        /// pass for files matching *upcf*. It then deletes four values under the Fonts registry
        /// key, one per style.
        /// </summary>
        private void RemoveFonts_FreesiaUPC()
        {
            Exception e = null;

            string exceptionMsg = null;
            try
            {
                // REMOVE THE FONTS
                Remove_Process.StartInfo.WorkingDirectory = Folder_Apps;

                // REMOVE WINSXS FILES RELATED TO THE FONTS
                component_Removed = "windows-f..truetype-freesiaupc";
                folder_Removed = @"Windows\winsxs";
                // The component string here is the FreesiaUPC one, and the command text is
                // otherwise the same as in the other three methods.
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + @" ^| findstr /C:" + "\"" + component_Removed + "\"" + "'" + @") DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q " + "\"%X\"" + @" & RD /S /Q " + "\"%X\"");
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('WHERE " + @"/r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + @"*" + component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" +component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE " + "\"%X\"" + " /F");
                Remove_Process.Start();   
                
                Remove_Process.WaitForExit();

                // DELETING ALL WINDOWS FONTS ASSOCIATED WITH UPCF
                component_Removed = "upcf";
                // A single fragment covers all the font files for this family, since each file
                // name that contains upcf matches the pattern.
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = (@"/C " + @"FOR /F " + "\"tokens=* delims= \"" + @" %X IN ('WHERE " + @"/r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + @"*" + component_Removed + @"*" + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                Remove_Process.Start();            
                Remove_Process.WaitForExit();

                // Remove the Registry Entries Created for the Fonts
                // FreesiaUPC (TrueType)
                component_Removed = "FreesiaUPC (TrueType)";
                // Each of the four value passes sets ownership and permissions on the Fonts key
                // before deleting its one value.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = (@"/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" +  folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F " + "/V " + @"""" + component_Removed + @"""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // FreesiaUPC Bold (TrueType)
                component_Removed = "FreesiaUPC Bold (TrueType)";
                // Each style is a separate value under the same key, so each needs its own REG
                // DELETE /V pass. None of these passes reads anything another leaves behind, so
                // their order is free.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = (@"/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" +  folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F " + "/V " + @"""" + component_Removed + @"""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // FreesiaUPC Bold Italic (TrueType)
                component_Removed = "FreesiaUPC Bold Italic (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = (@"/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" +  folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F " + "/V " + @"""" + component_Removed + @"""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // FreesiaUPC Italic (TrueType)
                component_Removed = "FreesiaUPC Italic (TrueType)";
                // This is the last value pass. Close follows only if it and every earlier step ran
                // without an exception.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = (@"/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" +  folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F " + "/V " + @"""" + component_Removed + @"""");
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception exp)
            {
                e = exp;
                exceptionMsg = "" + e.Message + "";
                // An error at any step is handed to RemoverApply_Error, and the steps after the
                // failing one do not run.
                this.RemoverApply_Error();
            }

            // This progress report is the last call of the method and runs on every path out of
            // the try block.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion
        #endregion
    }
}
