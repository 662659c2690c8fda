/*
 * Strips a set of components from a Windows image mounted under WR8_MountFolder by running one
 * shell command after another through the shared Remove_Process. Each command lists matching items
 * (component store folders, manifest files, System32 and SysWOW64 files, or registry keys). For
 * each match it takes ownership, grants full control and deletes the item, using SetACL.exe from
 * Folder_Apps. The fields component_Removed and folder_Removed are overwritten before every
 * command is built, so each Arguments string has to be built right after both are set. When the
 * steps finish or one throws, progress is reported to bGW_RemoverApply with totalCompo.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs the removal steps for one component group in a fixed order. For each of the first
        /// four names it clears the WinSxS folders, then the manifest files, then the Winners
        /// registry keys. File-only and registry-only passes follow for the later names. Nothing is
        /// returned; the only results are changes to the mounted image and to the registry keys
        /// named below.
        /// </summary>
        private void RemoveMultimedia_WindowsPlayTo()
        {
            // These hold the caught exception and its message when a step fails; both stay null on
            // success.
            string tempError_Detail = null;
            Exception eX = null;

            // Any exception thrown while starting or waiting on a command stops the remaining
            // steps at once, so later components are left in place and Close is skipped.
            try
            {
                //REMOVE windows-playtostatusprovider

                component_Removed = "windows-playtostatusprovider";

                //REMOVE WinSxS Folder

                folder_Removed = @"Windows\WinSxS";

                // FOR /F with tokens=* and delims= hands each whole output line, spaces included,
                // to %X. DIR /A:D /B /S prints the full path of every directory under the WinSxS
                // folder, and findstr /C: keeps only the lines containing component_Removed. For
                // each path, ownership is set first and full control is granted second, so RD /S
                // /Q can then remove the tree. The steps are joined with single &, so each one
                // runs even if the one before it fails. The code adds its own backslash: a mount
                // folder of C:\Mount gives C:\Mount\Windows\WinSxS.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Each command is waited on before the next one is started.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //REMOVE Manifests files

                folder_Removed = @"Windows\WinSxS\Manifests";

                // WHERE /r searches the Manifests folder recursively for file names matching
                // *component_Removed* and prints their full paths, one per line. DEL /A:A selects
                // only files whose archive attribute is set, so a match without that attribute is
                // not deleted by this step.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //REMOVE Winners fields

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // This registry pass does not use WR8_MountFolder; it queries the key path exactly
                // as written under HKEY_LOCAL_MACHINE. REG QUERY /S /K /F with wildcards matches
                // key names only, recursively. Each printed key path goes through SetACL with -ot
                // reg before REG DELETE /F removes it. If the key path is absent, REG QUERY writes
                // its error to stderr, so FOR /F reads no lines and nothing is changed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //REMOVE windows-p..sprovider.resources

                component_Removed = "windows-p..sprovider.resources";

                //REMOVE WinSxS Folder

                folder_Removed = @"Windows\WinSxS";

                // The same three passes repeat with the new component_Removed. folder_Removed has
                // to be reset first, because the previous Winners step left a registry path in it.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //REMOVE Manifests files

                folder_Removed = @"Windows\WinSxS\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //REMOVE Winners fields

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //REMOVE windows-playtomanager

                component_Removed = "windows-playtomanager";

                //REMOVE WinSxS Folder

                folder_Removed = @"Windows\WinSxS";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //REMOVE Manifests files

                folder_Removed = @"Windows\WinSxS\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //REMOVE Winners fields

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //REMOVE windows-p..tomanager.resources

                component_Removed = "windows-p..tomanager.resources";

                //REMOVE WinSxS Folder

                folder_Removed = @"Windows\WinSxS";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //REMOVE Manifests files

                folder_Removed = @"Windows\WinSxS\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //REMOVE Winners fields

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //REMOVE PlayToManager

                component_Removed = "PlayToManager";

                //REMOVE System32 and SysWOW64 files

                folder_Removed = @"Windows\System32";

                // This is a file-only pass. The name is matched by WHERE in System32 and then in
                // SysWOW64, with no WinSxS or Winners step.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only folder_Removed changes here. component_Removed still holds the name set
                // above, so the same pattern is searched in the second folder.
                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //REMOVE PlayToStatusProvider

                component_Removed = "PlayToStatusProvider";

                //REMOVE System32 and SysWOW64 files

                folder_Removed = @"Windows\System32";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //REMOVE CLSID

                component_Removed = "CA116708-1727-4E71-93F5-CA43081DC62A";

                // component_Removed now holds a GUID string rather than a file name. The next two
                // passes match it against key names, so any key under Classes or its subkeys whose
                // name contains it is deleted along with its subtree.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //REMOVE StatusProviders

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\DeviceDisplayObjects\StatusProviders";
                // This pass reuses the GUID from the CLSID step, because component_Removed is not
                // changed between them.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This last command is waited on before Close releases the process. Close
                // does not stop commands that are still running.
                Remove_Process.WaitForExit();
                // Close frees the resources held by Remove_Process. It runs only on the success
                // path, since a throw jumps past it.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                eX = ex;
                // RemoverApply_Error takes no arguments, so neither eX nor this string is passed
                // to it.
                tempError_Detail = "" + eX.Message + "";
                RemoverApply_Error();
            }

            // This runs after both the success path and the catch, so the worker reports
            // totalCompo even when a step failed partway.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
