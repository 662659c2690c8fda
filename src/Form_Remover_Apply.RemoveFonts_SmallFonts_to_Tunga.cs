/*
 * Strips individual fonts out of a Windows image mounted under WR8_MountFolder and out of registry
 * keys under HKEY_LOCAL_MACHINE\WR8_Software. Each method runs the same chain of cmd-syntax
 * command lines through the shared Remove_Process, in this order: winsxs component folders, then
 * matching manifests, then SideBySide Winners keys, then files in Windows\Fonts, then values in
 * the Fonts key. Before every delete, SetACL makes the Administrators group (S-1-5-32-544) the
 * owner and grants it full control. The fields component_Removed and folder_Removed are rewritten
 * before each command and read while its argument string is built, so each assignment must come
 * before its string.Concat. Any exception goes to RemoverApply_Error, and progress is reported
 * with totalCompo whether or not the steps succeeded.
 */
namespace BelraTro
{
    using System;
    using System.Windows.Forms;

    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// The winsxs steps match the other methods, but the Fonts folder is cleared through three
        /// name fragments. The registry step deletes whichever Fonts values a search turns up,
        /// instead of values named in the code.
        /// </summary>
        private void RemoveFonts_SmallFonts()
        {
            try
            {
                // findstr /C: takes this text literally and, without /I, case-sensitively. Any
                // directory whose full path contains it as a substring is matched.
                this.component_Removed = "windows-font-bitmap-small";
                this.folder_Removed = "Windows\\winsxs";
                // DIR /A:D /B /S prints the full path of every directory under winsxs, one per
                // line, and findstr keeps the lines holding the component name. ^| escapes the
                // pipe so it runs inside the FOR's command and doesn't split the outer line. With
                // tokens=* and a space as the only delimiter, leading spaces are dropped and the
                // rest of the line, inner spaces included, lands in %X. Owner and full-control
                // entry are applied recursively (cont_obj) before RD /S /Q removes the tree
                // without prompting.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                // Arguments are read when Start runs, so each command string is set just before
                // its Start. Each Start launches a new process, and nothing waits until the
                // WaitForExit further down, so this command and the next two can run at the same
                // time.
                this.Remove_Process.Start();
                // component_Removed keeps its value from the folder step; only the search root
                // changes, so manifests are matched by the same component name.
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r walks the folder and prints the full path of every file whose name
                // matches *component*, ignoring case. Here owner and access entry are set in two
                // separate SetACL calls, and DEL /A:A selects only files carrying the archive
                // attribute.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                // This path is not joined to WR8_MountFolder, because it names a registry key
                // under HKEY_LOCAL_MACHINE\WR8_Software rather than a folder.
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S /K /F searches key names only, through all subkeys. Each output
                // line naming a key becomes %X, gets its ownership and access changed with -ot
                // reg, and REG DELETE /F then removes that key and its subkeys without asking.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                // Blocks until the most recently started command ends, so the Fonts folder stage
                // begins after the registry search.
                this.Remove_Process.WaitForExit();
                // WHERE matches *small* anywhere in a file name, so every file under Windows\Fonts
                // whose name contains these letters is deleted. For example, abcsmallx.fon would
                // match as well as small.fon.
                this.component_Removed = "small";
                this.folder_Removed = "Windows\\Fonts";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                // Second fragment for the same folder. It is started without waiting, so it runs
                // alongside the previous DEL.
                this.component_Removed = "smae";
                this.folder_Removed = "Windows\\Fonts";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                // Third fragment; the WaitForExit right after it closes the file stage before the
                // registry values are searched.
                this.component_Removed = "smaf";
                this.folder_Removed = "Windows\\Fonts";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Used only as the *Small Fonts* search pattern. REG DELETE receives the value
                // names that the query returns, not this text.
                this.component_Removed = "Small Fonts";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                // Without /K the search covers value names and data as well as key names. Every
                // value line of REG QUERY is cut before its type column, and that value name is
                // removed from the Fonts key with REG DELETE /V.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { @"/V:ON /C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, this.folder_Removed, @""" /F ""*", this.component_Removed, @"*"" ^| findstr /C:""    REG_""') DO (SET ""V=%X"" & FOR /F ""delims=|"" %Y IN (""!V:    REG_=|!"") DO ", this.Folder_Apps, @"\SetACL.exe -on """, this.folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", this.Folder_Apps, @"\SetACL.exe -on """, this.folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, this.folder_Removed, @""" /V ""%Y"" /F)" });
                // /V:ON turns on delayed expansion, which is needed because V is set inside the
                // loop body: %V% would expand once when the line is parsed, while !V:    REG_=|!
                // is read anew for each line. Example: the line Small Fonts X    REG_SZ    f.fon
                // becomes Small Fonts X|SZ    f.fon, and delims=| leaves Small Fonts X in %Y. The
                // findstr filter drops the key header line, which has no REG_ column, and SetACL
                // acts on the Fonts key itself.
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Close releases the resources held for the last started process. It is skipped if
                // an earlier step throws.
                this.Remove_Process.Close();
            }
            catch (Exception)
            {
                // Any exception from building or starting a command lands here. Processes that
                // were already started keep running, and the method still goes on to report
                // progress.
                this.RemoverApply_Error();
            }
            // Reached on success and on failure alike, so progress is reported once per call to
            // this method.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Runs the same winsxs and Winners steps as RemoveFonts_SmallFonts, clears files matching
        /// *sylfaen*, and then deletes one Fonts value by its exact name instead of searching for
        /// values.
        /// </summary>
        private void RemoveFonts_Sylfaen()
        {
            try
            {
                // This value drives the winsxs folder, manifest and Winners key searches in turn,
                // because the next two commands reuse it unchanged.
                this.component_Removed = "windows-font-truetype-sylfaen";
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // WHERE ignores case, so the lowercase fragment also matches file names written in
                // capitals.
                this.component_Removed = "sylfaen";
                this.folder_Removed = "Windows\\Fonts";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                // REG DELETE /V needs the exact value name, so a value spelled differently in the
                // image is left in place.
                this.component_Removed = "Sylfaen (TrueType)";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                // There is no FOR loop here: SetACL is pointed at the Fonts key itself so that REG
                // DELETE /V can remove the single value from it, and /F suppresses the
                // confirmation prompt.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C ", this.Folder_Apps, @"\SetACL.exe -on """, this.folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", this.Folder_Apps, @"\SetACL.exe -on """, this.folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, this.folder_Removed, @""" /F /V """, this.component_Removed, @"""" });
                this.Remove_Process.Start();
                // Waits for the registry deletion before Close; the file deletion started just
                // before it is a separate process.
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception)
            {
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// On top of the usual winsxs, Fonts folder and Fonts value steps, also removes two values
        /// from the FontMapper key. All three registry deletes start one after another, and only
        /// the last one started is waited on.
        /// </summary>
        private void RemoveFonts_Symbol()
        {
            try
            {
                this.component_Removed = "windows-font-truetype-symbol";
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "symbol";
                this.folder_Removed = "Windows\\Fonts";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                // Exact value name in the Fonts key, deleted the same way as in
                // RemoveFonts_Sylfaen.
                this.component_Removed = "Symbol (TrueType)";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C ", this.Folder_Apps, @"\SetACL.exe -on """, this.folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", this.Folder_Apps, @"\SetACL.exe -on """, this.folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, this.folder_Removed, @""" /F /V """, this.component_Removed, @"""" });
                this.Remove_Process.Start();
                // FontMapper is a different key from Fonts, so SetACL takes ownership of it
                // separately before its value is deleted.
                this.component_Removed = "SYMBOL";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontMapper";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C ", this.Folder_Apps, @"\SetACL.exe -on """, this.folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", this.Folder_Apps, @"\SetACL.exe -on """, this.folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, this.folder_Removed, @""" /F /V """, this.component_Removed, @"""" });
                this.Remove_Process.Start();
                // Uses the same command shape as the SYMBOL step. A REG DELETE on a missing value
                // only ends that child process with an error; the exit code is not read, so no
                // exception reaches the catch.
                this.component_Removed = "SYMBOL1";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontMapper";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C ", this.Folder_Apps, @"\SetACL.exe -on """, this.folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", this.Folder_Apps, @"\SetACL.exe -on """, this.folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, this.folder_Removed, @""" /F /V """, this.component_Removed, @"""" });
                this.Remove_Process.Start();
                // Waits on the SYMBOL1 command, which is the last process started, before Close.
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception)
            {
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Follows the Sylfaen sequence, but two Fonts values, regular and bold, are deleted by
        /// exact name.
        /// </summary>
        private void RemoveFonts_TraditionalArabic()
        {
            try
            {
                // findstr /C: treats the dots as literal text, and in the WHERE and REG QUERY
                // patterns they sit between * wildcards. A match therefore needs this exact
                // character sequence, dots included.
                this.component_Removed = "windows-f..e-traditionalarabic";
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // *trad* matches any file under Windows\Fonts whose name contains these four
                // letters in any case, so every file with that fragment is deleted.
                this.component_Removed = "trad";
                this.folder_Removed = "Windows\\Fonts";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.component_Removed = "Traditional Arabic (TrueType)";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C ", this.Folder_Apps, @"\SetACL.exe -on """, this.folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", this.Folder_Apps, @"\SetACL.exe -on """, this.folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, this.folder_Removed, @""" /F /V """, this.component_Removed, @"""" });
                this.Remove_Process.Start();
                // The bold face is a separate value in the Fonts key, so it gets its own SetACL
                // and REG DELETE run. That process starts right after the previous one, without
                // waiting for it.
                this.component_Removed = "Traditional Arabic Bold (TrueType)";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C ", this.Folder_Apps, @"\SetACL.exe -on """, this.folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", this.Folder_Apps, @"\SetACL.exe -on """, this.folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, this.folder_Removed, @""" /F /V """, this.component_Removed, @"""" });
                this.Remove_Process.Start();
                // Waits only on the bold-value command, the last process started in this method.
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception)
            {
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Same sequence as RemoveFonts_TraditionalArabic, applied to the tunga component: its
        /// winsxs entries, files matching *tunga*, and the regular and bold values in the Fonts
        /// key.
        /// </summary>
        private void RemoveFonts_Tunga()
        {
            try
            {
                // This value drives the winsxs folder, manifest and Winners key searches, because
                // the next two commands reuse it.
                this.component_Removed = "windows-font-truetype-tunga";
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Any file under Windows\Fonts whose name contains tunga, in any case, is matched
                // and deleted.
                this.component_Removed = "tunga";
                this.folder_Removed = "Windows\\Fonts";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.component_Removed = "Tunga (TrueType)";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C ", this.Folder_Apps, @"\SetACL.exe -on """, this.folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", this.Folder_Apps, @"\SetACL.exe -on """, this.folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, this.folder_Removed, @""" /F /V """, this.component_Removed, @"""" });
                this.Remove_Process.Start();
                // Second exact value name for the bold face; both Fonts values get their own
                // SetACL pass on the Fonts key before deletion.
                this.component_Removed = "Tunga Bold (TrueType)";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new object[] { "/C ", this.Folder_Apps, @"\SetACL.exe -on """, this.folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", this.Folder_Apps, @"\SetACL.exe -on """, this.folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, this.folder_Removed, @""" /F /V """, this.component_Removed, @"""" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Reached only if no step threw; otherwise the catch handles the error and Close
                // is skipped.
                this.Remove_Process.Close();
            }
            catch (Exception)
            {
                this.RemoverApply_Error();
            }
            // Runs after either the try or the catch, so progress is reported with totalCompo even
            // when a step failed.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
