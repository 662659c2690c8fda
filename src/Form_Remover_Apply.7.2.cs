/*
 * Replaces the default desktop wallpaper and the standard pointer cursors inside a mounted Windows
 * image with replacement files. The path of each replacement is read from attribute 3 of entry i
 * in Xml_Temp_BelraTro_List. Every method follows the same steps through the one Remove_Process
 * object, each step waiting for the previous one to exit: take ownership of the matching stock
 * files, grant them full control, delete them, copy in the replacement and, for cursors, hand
 * ownership back to TrustedInstaller. The methods share the fields i, component_Removed,
 * folder_Removed, GARVIREN_MountFolder and Folder_Apps, and every method ends by reporting
 * progress through bGW_RemoverApply.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BelraTro
{
public partial class Form_Remover_Apply : Form
{
    /// <summary>
    /// Swaps the image's default wallpaper for the file named by attribute 3 of entry i. The
    /// replacement is always saved as img0.jpg, whatever format the source file has, and no
    /// ownership is restored afterwards, unlike in the cursor methods.
    /// </summary>
    private void Appearance_BackgroundWallpaper()
    {
        // Any exception from the XML lookup or from starting the processes is caught below and
        // sent to RemoverApply_Error, so one bad entry does not stop the caller.
        try {
            // If the source file is not on disk, nothing in the image is touched and the method
            // goes straight to the progress report at the end.
            if (File.Exists(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "")) {
                component_Removed = "img0.jpg";
                // The folder is relative to GARVIREN_MountFolder. If the mount folder is C:\Mount,
                // the search root is C:\Mount\Windows\Web\Wallpaper\Windows.
                folder_Removed = "Windows\\Web\\Wallpaper\\Windows";
                // The /C arguments use cmd.exe syntax, so Remove_Process must be set up to run the
                // command interpreter. WHERE /r searches the folder and its subfolders for names
                // containing the stem. FOR /F with tokens=* and a blank delimiter keeps each full
                // path intact, even when it contains spaces. For each path, SetACL makes the
                // well-known Administrators SID (S-1-5-32-544) the owner, grants it full control,
                // and then DEL removes the file. DEL /A:A selects only files that carry the
                // archive attribute. A single %X works here because this is a command line, not a
                // batch file.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // Each command must finish before StartInfo is changed and the object is started
                // again. Without this wait, the copy could run before the old file is deleted.
                Remove_Process.WaitForExit();
                // The destination is rebuilt from the same fields, so the new file lands exactly
                // where the deleted img0.jpg was.
                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close is reached only on the success path. It frees the process resources once
                // all commands on this object have finished.
                Remove_Process.Close();
            }
        }
        catch (Exception) {
            // Reports the failure but does not rethrow, so execution continues to the progress
            // report.
            RemoverApply_Error();
        }
        // Outside the try, so progress is reported when the file exists, when it is missing and
        // when an error occurred. The value passed is totalCompo, not a count computed here.
        bGW_RemoverApply.ReportProgress(totalCompo);
    }
    /// <summary>
    /// Replaces the normal arrow cursor. The extension of the new file follows the source: a .cur
    /// or .ani source gives aero_arrow.cur or aero_arrow.ani in Windows\Cursors, and the copied
    /// file is then given back to TrustedInstaller.
    /// </summary>
    private void Appearance_CursorArrow()
    {
        try {
            if (File.Exists(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "")) {
                // The bare stem, with no extension, is set before the delete command is built. The
                // wildcard *aero_arrow* therefore removes both the .cur and .ani forms, plus any
                // name that merely contains the stem, such as aero_arrow_l.cur.
                component_Removed = "aero_arrow";
                folder_Removed = "Windows\\Cursors";
                // Same take-ownership, grant and delete sequence as the wallpaper method, scoped
                // to Windows\Cursors and its subfolders.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The extension is chosen only after the delete has run, so the search above still
                // used the bare stem. Contains checks the whole path, not just its ending.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur")) {
                    component_Removed = "aero_arrow.cur";
                }
                // Checked second, so .ani wins when both match. For example, a source
                // D:\pack.cursors\arrow.ani contains both ".cur" and ".ani" and ends up as
                // aero_arrow.ani. If neither matches, the copy is named plain aero_arrow with no
                // extension.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani")) {
                    component_Removed = "aero_arrow.ani";
                }
                // Copies the source into the cursor folder under the name chosen above, replacing
                // the files deleted earlier.
                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Hands ownership of the new file back to NT SERVICE\TrustedInstaller, undoing the
                // ownership change the delete step needed. The /t switch applies the change
                // recursively, which for a single file affects just that file.
                Remove_Process.StartInfo.Arguments = "/C icacls \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Releases the process after the third command, the icacls call, has exited.
                Remove_Process.Close();
            }
        }
        catch (Exception) {
            RemoverApply_Error();
        }
        // Reported on every path, as in the wallpaper method.
        bGW_RemoverApply.ReportProgress(totalCompo);
    }
    /// <summary>
    /// Same sequence as the arrow cursor, for the busy cursor, with the stem aero_busy.
    /// </summary>
    private void Appearance_CursorBusy()
    {
        try {
            if (File.Exists(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "")) {
                // The bare stem is used for the wildcard delete. The .cur or .ani suffix is added
                // only after the delete.
                component_Removed = "aero_busy";
                folder_Removed = "Windows\\Cursors";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Contains(".cur") is matched anywhere in the source path. A later .ani match
                // overrides it.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur")) {
                    component_Removed = "aero_busy.cur";
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani")) {
                    component_Removed = "aero_busy.ani";
                }
                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C icacls \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
        }
        catch (Exception) {
            RemoverApply_Error();
        }
        // Progress is reported even if the source file was missing or a step threw.
        bGW_RemoverApply.ReportProgress(totalCompo);
    }
    /// <summary>
    /// Same sequence for the cross cursor, with the stem aero_cross.
    /// </summary>
    private void Appearance_CursorCross()
    {
        try {
            if (File.Exists(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "")) {
                // Any file under Windows\Cursors whose name contains aero_cross is deleted, not
                // only the two exact names.
                component_Removed = "aero_cross";
                folder_Removed = "Windows\\Cursors";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // If the source path holds neither extension, the target keeps the bare stem as
                // its name.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur")) {
                    component_Removed = "aero_cross.cur";
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani")) {
                    component_Removed = "aero_cross.ani";
                }
                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C icacls \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
        }
        catch (Exception) {
            RemoverApply_Error();
        }
        bGW_RemoverApply.ReportProgress(totalCompo);
    }
    /// <summary>
    /// Same sequence for the help-select cursor, with the stem aero_helpsel.
    /// </summary>
    private void Appearance_CursorHelp()
    {
        try {
            if (File.Exists(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "")) {
                // The stem differs from the method name. It must match the stock file names in the
                // image, or the delete finds nothing and the copy adds a new file beside the old
                // ones.
                component_Removed = "aero_helpsel";
                folder_Removed = "Windows\\Cursors";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur")) {
                    component_Removed = "aero_helpsel.cur";
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani")) {
                    component_Removed = "aero_helpsel.ani";
                }
                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Ownership goes back to TrustedInstaller only for the newly copied file.
                Remove_Process.StartInfo.Arguments = "/C icacls \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
        }
        catch (Exception) {
            RemoverApply_Error();
        }
        bGW_RemoverApply.ReportProgress(totalCompo);
    }
    /// <summary>
    /// Same sequence for the link cursor, with the stem aero_link.
    /// </summary>
    private void Appearance_CursorLink()
    {
        try {
            if (File.Exists(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "")) {
                // Set before the delete command is built, because the command reads
                // component_Removed when the string is assembled.
                component_Removed = "aero_link";
                folder_Removed = "Windows\\Cursors";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur")) {
                    component_Removed = "aero_link.cur";
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani")) {
                    component_Removed = "aero_link.ani";
                }
                // The copy target uses component_Removed after the extension choice, for example
                // Windows\Cursors\aero_link.ani.
                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C icacls \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
        }
        catch (Exception) {
            RemoverApply_Error();
        }
        bGW_RemoverApply.ReportProgress(totalCompo);
    }
    /// <summary>
    /// Same sequence for the move cursor, with the stem aero_move.
    /// </summary>
    private void Appearance_CursorMove()
    {
        try {
            if (File.Exists(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "")) {
                // folder_Removed is shared with the other methods, so it is set again here rather
                // than relying on an earlier value.
                component_Removed = "aero_move";
                folder_Removed = "Windows\\Cursors";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur")) {
                    component_Removed = "aero_move.cur";
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani")) {
                    component_Removed = "aero_move.ani";
                }
                // Runs only after the delete command has exited, so the copy does not collide with
                // a file still in place.
                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C icacls \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
        }
        catch (Exception) {
            RemoverApply_Error();
        }
        bGW_RemoverApply.ReportProgress(totalCompo);
    }
    /// <summary>
    /// Same sequence for the pen cursor, with the stem aero_pen.
    /// </summary>
    private void Appearance_CursorPen()
    {
        try {
            if (File.Exists(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "")) {
                // The wildcard *aero_pen* matches every file under Windows\Cursors whose name
                // contains this stem.
                component_Removed = "aero_pen";
                folder_Removed = "Windows\\Cursors";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur")) {
                    component_Removed = "aero_pen.cur";
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani")) {
                    component_Removed = "aero_pen.ani";
                }
                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The /setowner step runs after the copy, because the file must exist before its
                // owner can change.
                Remove_Process.StartInfo.Arguments = "/C icacls \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
        }
        catch (Exception) {
            RemoverApply_Error();
        }
        bGW_RemoverApply.ReportProgress(totalCompo);
    }
    /// <summary>
    /// Same sequence for the first diagonal resize cursor, with the stem aero_nwse.
    /// </summary>
    private void Appearance_CursorResizeDiagonal1()
    {
        try {
            if (File.Exists(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "")) {
                // The stem aero_nwse pairs with aero_nesw in the next method. Swapping them would
                // replace the wrong diagonal.
                component_Removed = "aero_nwse";
                folder_Removed = "Windows\\Cursors";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur")) {
                    component_Removed = "aero_nwse.cur";
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani")) {
                    component_Removed = "aero_nwse.ani";
                }
                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C icacls \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
        }
        catch (Exception) {
            RemoverApply_Error();
        }
        bGW_RemoverApply.ReportProgress(totalCompo);
    }
    /// <summary>
    /// Same sequence for the second diagonal resize cursor, with the stem aero_nesw.
    /// </summary>
    private void Appearance_CursorResizeDiagonal2()
    {
        try {
            if (File.Exists(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "")) {
                // The wildcard delete covers any name containing aero_nesw, including both the
                // .cur and .ani forms.
                component_Removed = "aero_nesw";
                folder_Removed = "Windows\\Cursors";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur")) {
                    component_Removed = "aero_nesw.cur";
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani")) {
                    component_Removed = "aero_nesw.ani";
                }
                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C icacls \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
        }
        catch (Exception) {
            RemoverApply_Error();
        }
        bGW_RemoverApply.ReportProgress(totalCompo);
    }
    /// <summary>
    /// Same sequence for the horizontal resize cursor, with the stem aero_ew.
    /// </summary>
    private void Appearance_CursorResizeHorizontal()
    {
        try {
            if (File.Exists(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "")) {
                // The wildcard *aero_ew* matches any file name containing this short stem, so any
                // other stock cursor whose name contains it would also be deleted.
                component_Removed = "aero_ew";
                folder_Removed = "Windows\\Cursors";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur")) {
                    component_Removed = "aero_ew.cur";
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani")) {
                    component_Removed = "aero_ew.ani";
                }
                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C icacls \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
        }
        catch (Exception) {
            RemoverApply_Error();
        }
        bGW_RemoverApply.ReportProgress(totalCompo);
    }
    /// <summary>
    /// Same sequence for the vertical resize cursor, with the stem aero_ns.
    /// </summary>
    private void Appearance_CursorResizeVertical()
    {
        try {
            if (File.Exists(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "")) {
                // The wildcard *aero_ns* matches any file name containing this stem, so any other
                // stock cursor whose name contains it would also be deleted.
                component_Removed = "aero_ns";
                folder_Removed = "Windows\\Cursors";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur")) {
                    component_Removed = "aero_ns.cur";
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani")) {
                    component_Removed = "aero_ns.ani";
                }
                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C icacls \"" + GARVIREN_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
        }
        catch (Exception) {
            RemoverApply_Error();
        }
        // Like every method here, it ends by passing totalCompo to ReportProgress, whatever
        // happened above.
        bGW_RemoverApply.ReportProgress(totalCompo);
    }
}
}
