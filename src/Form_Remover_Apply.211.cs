/*
 * Strips Windows Photo Viewer from a Windows image mounted at WR8_MountFolder and from registry
 * keys under HKEY_LOCAL_MACHINE\WR8_Software by running a series of cmd command lines through the
 * shared Remove_Process. Each step puts a search term in component_Removed and a root in
 * folder_Removed. It then builds a FOR /F loop that lists matching folders, files or keys, and for
 * each match makes the Administrators group owner, grants it full control with SetACL.exe from
 * Folder_Apps, and deletes the item. Steps run strictly in order because each Start is followed by
 * WaitForExit. An exception hands off to RemoverApply_Error, and progress is reported to
 * bGW_RemoverApply either way.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing.Drawing2D;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        //Remove Photo Viewer
        private void RemoveMultimedia_PhotoViewer()
        {
            Exception e = null;
            string errString = null;

            try
            {
                //Obtain
                component_Removed = "windows-photoviewer";
                folder_Removed = "Windows\\winsxs";
                // DIR /A:D /B /S prints only directory paths, one full path per line, recursively,
                // and findstr /C keeps the lines that contain component_Removed as a literal
                // string. The option tokens=* with a blank delims keeps each whole line, so a path
                // with spaces reaches %X intact. S-1-5-32-544 is the built-in Administrators SID;
                // ownership is taken first so the ACE can then be written, and full control lets
                // RD /S /Q remove the tree.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // The same Process object is reused for every step, so Arguments must be replaced
                // before each Start.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";
                // Manifest entries are files rather than folders, so WHERE /r searches recursively
                // for file names containing the term. DEL /F /Q /A:A then deletes each match,
                // forced and without a prompt, limited to files with the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Regs
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F lists each subkey whose name matches the wildcard pattern,
                // with full paths that become %X. SetACL runs with -ot reg for registry objects
                // before REG DELETE /F removes each key without asking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Remove app files
                component_Removed = "PhotoViewer";
                // The search term changes for the program folders, and both the plain and the x86
                // Program Files roots are searched with the same WHERE and DEL pattern.
                folder_Removed = "Program Files\\Windows Photo Viewer";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Program Files (x86)\\Windows Photo Viewer";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // Each process in this group is waited for before the next one starts.
                Remove_Process.WaitForExit();

                //Applications
                component_Removed = "Windows Photo Viewer";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\RegisteredApplications";
                // There is no loop here: permissions are set on the RegisteredApplications key
                // itself, and REG DELETE /V removes only the value named by component_Removed, so
                // the key and its other values stay.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows Photo Viewer";
                // Without /V, REG DELETE removes this whole key together with its subkeys.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "Microsoft.Photos.Viewer";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The next two steps repeat the Classes search with identifier strings as the
                // match term, so any key whose name contains them is removed.
                component_Removed = "32624F4B-F1D5-4877-989E-555640109D2B";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "E598560B-28D5-46aa-A14A-8A3BEA34B576";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close is reached only when every step above finished without throwing.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                errString = "" + e.Message + "";
                // An exception from any step skips all the steps after it and goes to
                // RemoverApply_Error.
                RemoverApply_Error();
            }

            // Because this sits outside the try, the background worker receives totalCompo as its
            // progress value after both success and failure.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
