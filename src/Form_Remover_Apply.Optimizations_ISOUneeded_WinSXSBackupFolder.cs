/*
 * Strips unneeded files from an extracted installation image and from mounted Windows images by
 * running one shell command after another on the shared Remove_Process. The first method cleans
 * the extract folder in a fixed order. It deletes whole folders, parks four files from sources at
 * the root, takes ownership of files under sources with SetACL and deletes them by extension, then
 * moves the parked files back. The second method empties WinSxS\Backup of the mounted image, and
 * of the boot image as well when ActivateBootMount is checked. Both methods route exceptions to
 * RemoverApply_Error and report totalCompo through bGW_RemoverApply, the second only under a list
 * condition.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Steps run strictly in sequence: each Start is followed by WaitForExit, so no command
        /// overlaps the one before it and the final MOVEs see the result of every deletion. Exit
        /// codes are never read. A command that fails, for example because a folder is already
        /// gone, leaves no trace and the next step still runs; only exceptions thrown by Start or
        /// WaitForExit reach the catch.
        /// </summary>
        void Optimizations_ISOUneededCleanupFiles()
        {
            string message = null;
            Exception exception = null;

            try
            {
                // Removes the support folder under the extract root with everything in it; /Q
                // suppresses the confirmation prompt that would otherwise stall the wait.
                Remove_Process.StartInfo.Arguments = "/C RMDIR /S /Q \"" + this.Folder_Extract + "\\support\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C RMDIR /S /Q \"" + this.Folder_Extract + "\\upgrade\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // /A:A limits DEL to files that carry the archive attribute, so a file without it
                // is not matched; /F lets read-only files be deleted.
                Remove_Process.StartInfo.Arguments = "/C DEL /F /Q /A:A \"" + this.Folder_Extract + "\\autorun.inf\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The root setup.exe has to be gone before sources\setup.exe is parked at that
                // same root path below, so the parked copy lands there without a name clash.
                Remove_Process.StartInfo.Arguments = "/C DEL /F /Q /A:A \"" + this.Folder_Extract + "\\setup.exe\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // These four MOVEs park files out of sources because the sweeps below (*.ini,
                // *.exe, *.txt, *.cfg, searched only under sources) would delete them. The root
                // lies outside that search, so the files survive and are moved back at the end. A
                // new file to keep must be parked here and restored there.
                Remove_Process.StartInfo.Arguments = "/C MOVE \"" + this.Folder_Extract + "\\sources\\lang.ini\" \"" + this.Folder_Extract + "\\lang.ini\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C MOVE \"" + this.Folder_Extract + "\\sources\\setup.exe\" \"" + this.Folder_Extract + "\\setup.exe\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C MOVE \"" + this.Folder_Extract + "\\sources\\PID.txt\" \"" + this.Folder_Extract + "\\PID.txt\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C MOVE \"" + this.Folder_Extract + "\\sources\\ei.cfg\" \"" + this.Folder_Extract + "\\ei.cfg\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Whole subfolders of sources are dropped with plain RMDIR, without the ownership
                // change used later, before the extension sweeps walk what is left.
                Remove_Process.StartInfo.Arguments = "/C RMDIR /S /Q \"" + this.Folder_Extract + "\\sources\\dlmanifests\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C RMDIR /S /Q \"" + this.Folder_Extract + "\\sources\\etwproviders\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C RMDIR /S /Q \"" + this.Folder_Extract + "\\sources\\inf\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C RMDIR /S /Q \"" + this.Folder_Extract + "\\sources\\migration\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C RMDIR /S /Q \"" + this.Folder_Extract + "\\sources\\replacementmanifests\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C RMDIR /S /Q \"" + this.Folder_Extract + "\\sources\\sxs\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C RMDIR /S /Q \"" + this.Folder_Extract + "\\sources\\vista\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C RMDIR /S /Q \"" + this.Folder_Extract + "\\sources\\xp\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // DIR /S matches this text as a wildcard against each directory name under sources,
                // so Folder_Extract itself is never part of the match.
                component_Removed = "-";
                // For each matching directory under sources, the owner becomes S-1-5-32-544 (the
                // built-in Administrators group) and that group gets full control recursively
                // before RD runs. The single %X works because this runs through cmd /C; a batch
                // file would need %%X. The wildcard sits inside the FOR's quoted command.
                // "tokens=* delims= " keeps paths with spaces as one item.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.Folder_Extract + "\\sources\\*" + component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Worked case: with Folder_Extract set to C:\X, DIR lists C:\X\sources\a-b before
                // C:\X\sources\a-b\c-d. The parent is removed first, so the calls on the child
                // path then fail quietly.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Each extension gets its own FOR pass. WHERE /r prints the full path of every
                // matching file anywhere under sources, one per line, and the loop body runs once
                // per path. Owner and ACE are set by two SetACL calls, and the single & runs each
                // command even when the one before it fails, so DEL is still tried. When nothing
                // matches, WHERE writes only to its error stream, FOR gets no lines and nothing
                // runs.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.admx\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.ait\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.bin\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.bmp\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.cat\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.cer\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.cfg\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.dat\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.dll\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.exe\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.gif\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.inf\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.ini\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.mof\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.nls\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.sdb\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.sys\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.ttf\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.txt\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.xsl\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // A new extension needs a block of the same shape, placed before the MOVEs that
                // restore the parked files.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.xml\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.Folder_Extract + "\\sources\" \"*.xsd\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The parked files come back only after every sweep has finished; in any earlier
                // position the *.ini, *.exe, *.txt or *.cfg pass would delete them. A file that
                // was never in sources makes its MOVE fail quietly.
                Remove_Process.StartInfo.Arguments = "/C MOVE \"" + this.Folder_Extract + "\\lang.ini\" \"" + this.Folder_Extract + "\\sources\\lang.ini\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C MOVE \"" + this.Folder_Extract + "\\setup.exe\" \"" + this.Folder_Extract + "\\sources\\setup.exe\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C MOVE \"" + this.Folder_Extract + "\\PID.txt\" \"" + this.Folder_Extract + "\\sources\\PID.txt\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C MOVE \"" + this.Folder_Extract + "\\ei.cfg\" \"" + this.Folder_Extract + "\\sources\\ei.cfg\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Releases the resources held for the last started process.
                Remove_Process.Close();
            }
            catch (Exception exception2)
            {
                exception = exception2;
                message = "" + exception.Message + "";
                // An exception ends the sequence at the step that threw. Later commands do not
                // run, including the MOVEs that restore the parked files.
                RemoverApply_Error();
            }
            // Sits outside the try, so progress is reported whether or not an exception occurred.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Takes ownership of the Backup folder under WinSxS for the Administrators group and
        /// grants it full control over the folder and everything below. It then deletes the files
        /// directly inside that folder. DEL has no /S here, so subfolders and the files inside them
        /// stay.
        /// </summary>
        void Optimizations_WinSXSBackupFolderCleanup()
        {

            string message = null;
            Exception exception = null;

            try
            {
                // folder_Removed is a field, not a local: it is overwritten again for the boot
                // image and holds whichever path was handled last. Example: with WR8_MountFolder
                // set to C:\M it becomes C:\M\Windows\WinSxS\Backup.
                folder_Removed = "" + WR8_MountFolder + "\\Windows\\WinSxS\\Backup";
                // Everything after /C is wrapped in one extra pair of quotes. With more than two
                // quotes on the line, cmd strips only the first and the last, so the inner quotes
                // around the SetACL path and the target path stay intact even when they contain
                // spaces.
                Remove_Process.StartInfo.Arguments = "/C \"\"" + this.Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + folder_Removed + "\\*.*\"\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The boot image gets the same three steps on its own mount path, and only while
                // ActivateBootMount is checked.
                if (ActivateBootMount.Checked)
                {
                    folder_Removed = "" + WR8_MountBootFolder + "\\Windows\\WinSxS\\Backup";
                    Remove_Process.StartInfo.Arguments = "/C \"\"" + this.Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + folder_Removed + "\\*.*\"\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }

                Remove_Process.Close();
            }
            catch (Exception exception2)
            {
                exception = exception2;
                message = "" + exception.Message + "";
                // An exception in the main image step also skips the boot image step.
                RemoverApply_Error();
            }

            // Unlike in the first method, progress is reported only when the third attribute of
            // the list entry picked by i reads exactly "true". The comparison is case-sensitive,
            // so "True" or any other text reports nothing.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
            { bGW_RemoverApply.ReportProgress(totalCompo); }
        }
    }
}
