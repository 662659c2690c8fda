/*
 * Removes Store-related shortcuts, component folders, manifests, registry keys and two registry
 * values. The files come from the tree rooted at WR8_MountFolder and the keys from under
 * HKLM\WR8_Software. The work is one long, fixed sequence of shell commands run through
 * Remove_Process. Before each command the method writes the shared fields component_Removed and
 * folder_Removed, then builds StartInfo.Arguments from them and from Folder_Apps, the folder
 * SetACL.exe is run from. Most commands list matching paths and, for each one, set the owner, add
 * a full-control entry, then delete. A launch or wait exception ends the sequence and calls
 * RemoverApply_Error, and progress is then reported through bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        //
        // [Partial class]
        // It is recommended to use this to view Code (within VStudio): Outline Mode (Alt+O, O)
        //

        // =============================================================================
        #region "   SubProcedures"
        //
        // SubProcedures
        //

        private void RemoveAccessories_MetroUIWindowsStore()
        {
            // strOutput and Err start as null and get values only inside the catch block below.
            // When every step runs without throwing, both are still null at the end of the method.
            string strOutput = null;
            Exception Err = null;
            
            // WaitForExit waits only for the process most recently started through
            // Remove_Process, so a wait follows each Start() and every command has ended before
            // the next one begins.
            try
            {

                // Each step writes component_Removed and folder_Removed before it builds
                // Arguments, because the concatenation reads them at that moment. The result is a
                // fixed string, so reassigning either field afterwards does not change a command
                // already built. For this first step, with WR8_MountFolder set to D:\Mount, the
                // search root becomes D:\Mount\ProgramData\Microsoft\Windows\Start Menu\Programs
                // and the pattern becomes "*Windows Store.lnk*". A shortcut of that name is then
                // found in Programs or in any folder below it.
                component_Removed = "Windows Store.lnk";
                folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs";
                // FOR /F runs the command in the parentheses to completion, then runs the body
                // once per output line. tokens=* drops leading blanks, so %X holds the whole line,
                // a full path. %X has one percent sign because the loop runs on a cmd /C command
                // line; in a batch file it would need %%X. WHERE /r searches the tree recursively
                // and case-insensitively for names matching *text*. With no match it writes only
                // to stderr and the body never runs. The quoted SetACL path and "%X" allow spaces
                // in the tool's folder and in the matched paths.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // Start launches with StartInfo as it stands now, so the Arguments assignment
                // above must come first. Each call starts a new process with the latest Arguments.
                // If the process cannot be launched, Start throws and control jumps to the catch
                // block, and none of the later steps in this method run.
                Remove_Process.Start();
                // WaitForExit has no timeout, so it blocks this thread until the whole command
                // line has ended, including every loop body run by FOR /F. Nothing here reads
                // ExitCode or the output, so a failed SetACL, DEL or REG DELETE inside the command
                // goes unnoticed and the next step runs anyway. Only exceptions from Start or
                // WaitForExit change the flow.
                Remove_Process.WaitForExit();

                // This step searches the store's Applications keys for key names containing the
                // package name text. REG QUERY /S /K /F "*text*" lists matching keys at any depth,
                // ignoring case, one full key path per line. Each path then goes through the same
                // owner, ACE and delete sequence with -ot reg. REG DELETE /F removes the key and
                // all its subkeys without prompting.
                component_Removed = "winstore_";
                // folder_Removed now holds a registry path and is used as it stands, not joined to
                // WR8_MountFolder, so the FOR loop gets full key paths from REG QUERY instead of
                // file paths from WHERE. The search starts at the Applications key, not at a broad
                // root, so only that subtree is walked for winstore_. The same text is searched
                // across all of Classes much later.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
                // The owner is set before the access entry because the owner of a key can change
                // its permissions even when the key's current entries grant nothing. The added
                // full-control entry then lets REG DELETE remove the key. The & separator runs
                // each part in turn whether or not the previous part failed, so REG DELETE is
                // still tried when SetACL reports an error. -rec cont_obj applies both changes to
                // the key and to everything below it, so the subkeys that REG DELETE /F removes
                // carry the same entry.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // In this group, component folders are found with DIR /A:D /B /S, which prints
                // every directory under the root as a bare full path and pipes it to findstr. The
                // ^ escapes the pipe so it stays inside the quoted command that FOR runs, instead
                // of splitting the outer command line. findstr /C: looks for the text anywhere in
                // each full path. Without /I it matches case exactly, unlike WHERE and REG QUERY,
                // so a folder named Windows-Store-Runtime in other casing is not listed.
                component_Removed = "windows-store-runtime";
                folder_Removed = "Windows\\winsxs";
                // findstr matches the whole path, so the subfolders of a matching folder are
                // listed too, after the folder itself. The first RD /S /Q removes that whole tree,
                // so later lines for its subfolders point at paths that no longer exist, and RD
                // fails for them while the loop goes on. The recursive SetACL calls come before RD
                // so the full-control entry reaches the contents of the tree before removal
                // starts. RD runs twice on each path, and the second attempt is made whatever the
                // first returned.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Waited for, so the manifest search below begins after this folder removal ends.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // DIR /A:D lists only folders, so files in Manifests whose names contain the
                // component text are never reached by the folder step above. This WHERE search
                // over Manifests deletes them one by one. DEL /A:A limits deletion to files that
                // have the archive attribute set, so a matching manifest without that attribute
                // stays. The Manifests folder's own name does not contain the text, so the RD
                // above left it in place.
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The SideBySide\Winners keys named after the component are removed as the last
                // step of each group. Each of the three commands is waited for.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /K limits the /F filter to key names, so a value or data entry that
                // only contains the component text does not put its key on the list. For
                // "*windows-store-runtime*", a Winners subkey whose name has other text before or
                // after the component text is listed, along with any of its subkeys that also
                // match. REG DELETE /F on the outer key removes the inner ones too, so their later
                // lines find nothing to delete.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                // The same folder, manifest and Winners sequence repeats for each further
                // component; only component_Removed changes. In every group each command is
                // waited for before the next one starts.
                component_Removed = "windows-s..e-runtime.resources";
                // component_Removed is assigned once at the start of each group and read by all
                // three commands in the group, while folder_Removed changes before each command.
                // If this assignment moved below the first folder_Removed line of the group, that
                // first command would search for the previous group's text.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The licensing-client text shares only its first part with windows-store-runtime,
                // so none of its folders matched in the runtime group. Each group searches again
                // from the winsxs root. Every group runs a full DIR /S over winsxs and waits for
                // it, so this method's running time grows with the number of groups times the size
                // of that tree.
                component_Removed = "windows-store-licensing-client";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // A resources text is searched apart from its base name. findstr, WHERE and REG
                // QUERY all need the whole text to appear, so the licensing-client search above
                // does not match a path that holds only windows-s..ng-client.resources, and the
                // reverse holds too.
                component_Removed = "windows-s..ng-client.resources";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The text windows-store-client-ui is matched anywhere in a path, so a folder
                // whose name continues past it with more characters is listed and removed here as
                // well. That happens before the more specific groups below run, and those groups
                // then find less to remove.
                component_Removed = "windows-store-client-ui";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "windows-s..client-ui.resources";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Each group leaves its roots in place: the winsxs folder, the Manifests folder
                // and the Winners key. Only entries below them whose names contain the component
                // text are removed, because DIR /S, WHERE /r and REG QUERY /S each report what
                // lies below the root, never the root itself.
                component_Removed = "windows-s..-ui-instrumentation";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // When a text occurs nowhere in winsxs, DIR finds folders but findstr passes none
                // of them on, so the FOR loop gets no paths and the folder step changes nothing.
                // The group then goes on to the Manifests and Winners steps with the same text.
                component_Removed = "windows-s..nt-ui-adm.resources";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The two instrumentation texts are searched in separate groups, and each must
                // occur whole in a path. A path that holds only one of them is removed by that
                // group alone.
                component_Removed = "windows-s..ing-instrumentation";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This group covers only winsxs, Manifests and the Winners keys. Files whose names
                // contain WSReset directly under System32 and SysWOW64 are deleted by a separate
                // pair of searches further down.
                component_Removed = "windows-s..e-client-ui-wsreset";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Every command in a group reads folder_Removed as it was set just before that
                // command. The Winners value is a registry path used as it stands, while the other
                // two are relative file paths joined to WR8_MountFolder. A new group copied from
                // these needs all three assignments kept in their places, not only a new component
                // text.
                component_Removed = "windows-s..e-windowsupdateauth";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // As in every winsxs group, SetACL takes ownership of each listed folder and adds
                // full control to it and to all its contents before RD runs. RD therefore finds
                // files that carry the added entry.
                component_Removed = "windows-s..client-ui.appxsetup";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is the last winsxs group. The steps that follow search other roots with one
                // or two commands per text instead of the three-command folder, Manifests and
                // Winners groups.
                component_Removed = "windows-s..censing-sync-client";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                // WinStore is searched over the whole Windows folder, not one subfolder, so DIR /S
                // walks every directory in the tree, winsxs included, before findstr filters them.
                // This single command can take much longer than the others, and WaitForExit holds
                // the thread the whole time. Matching is case-exact here, so a path holding
                // winstore only in lower case, like the registry text winstore_, is not matched by
                // this step.
                component_Removed = "WinStore";
                folder_Removed = "Windows";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // WHERE /r lists matching files at any depth below System32. The pattern
                // *Windows.ApplicationModel.Store* would match, for example,
                // Windows.ApplicationModel.Store.dll in System32 and a file with the same stem
                // plus .mui in a language subfolder, and each is taken over and deleted on its
                // own. The dots in the text are literal to WHERE, which treats only * and ? as
                // wildcards.
                component_Removed = "Windows.ApplicationModel.Store";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The SysWOW64 pass reuses component_Removed unchanged and differs only in its
                // root. System32 and SysWOW64 are sibling folders under Windows, so no file is
                // handled by both searches.
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // As in each file pair here, System32 is searched before SysWOW64 and each search
                // is waited for. WHERE ignores case, so a file whose name contains oemlicense in
                // any casing, with any extension, is matched in either folder.
                component_Removed = "OEMLicense";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This text is a file-name fragment, separate from the winsxs text
                // windows-s..e-windowsupdateauth handled earlier. That group removed component
                // folders, manifests and Winners keys, while this step deletes matching files
                // inside System32 and SysWOW64 themselves.
                component_Removed = "storewuauth";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // WinStoreUI is searched in three roots in turn: PolicyDefinitions, then System32,
                // then SysWOW64. PolicyDefinitions lies under Windows but outside the other two,
                // so the three searches never overlap. A name such as WinStoreUI.admx, or a
                // language file with the same stem in a subfolder, would match because WHERE
                // recurses and ignores case.
                component_Removed = "WinStoreUI";
                folder_Removed = "Windows\\PolicyDefinitions";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // WSReset gets the same pair of searches. Any file whose name contains WSReset,
                // for instance an executable and a .mui with the same stem in a language folder,
                // is deleted in each of the two roots.
                component_Removed = "WSReset";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // The next two registry steps each act on one fixed key instead of searching.
                // folder_Removed is the full key path and goes straight to SetACL and REG DELETE,
                // so no FOR loop and no component text is involved. If the key is absent, SetACL
                // and REG DELETE report errors that nothing reads, and the next step runs.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Store";
                // When the text after /C starts with a quote and holds more than two, cmd strips
                // the first and the last quote character. The extra outer pair, the leading \"\"
                // and the final \", absorbs that stripping so the quotes around the SetACL path
                // and the key stay intact. The FOR-based commands begin with FOR, not a quote, so
                // they need no such wrapping.
                Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This starts after the Store key removal above has ended. Neither key lies below
                // the other.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WindowsStore";
                Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Searching resumes, now over the whole HKLM\WR8_Software\Microsoft subtree, which
                // is much larger than the Appx and Winners roots used earlier. REG QUERY /S walks
                // all of it for this text, and each later search under this root walks it again.
                // This longest Store text is removed here, two commands before the shorter
                // Windows.ApplicationModel.Store.
                component_Removed = "Windows.ApplicationModel.Store.CurrentApp";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // component_Removed holds a text in GUID form, wrapped as *text* like the others,
                // so a key whose name holds it between braces or after a prefix still matches.
                // Each matching key is deleted with all of its subkeys, so a match high in the
                // tree removes more than the matching name alone.
                component_Removed = "d52dc065-da3f-4685-995e-9b482eb5e603";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This broader text also covers every key containing
                // "Windows.ApplicationModel.Store.CurrentApp". A key already removed by the
                // earlier step is simply not listed again. This command starts after the one just
                // before it has ended.
                component_Removed = "Windows.ApplicationModel.Store";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // From here the GUID texts come in pairs written back to back, with a blank line
                // between pairs. Each command still sets both fields before building its own
                // string, so the pairing has no effect on what runs.
                component_Removed = "6ED63BD7-93C6-4132-A6BA-C08F1E00DFCE";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // folder_Removed is assigned the same path again before every search in this run
                // of steps, so each block stands on its own. Any one block can be deleted or moved
                // without leaving a neighbour searching the wrong root.
                component_Removed = "8EB7DC30-F170-4ED5-8E21-1516DA3FD367";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "363308C7-2BCF-4C0E-8F2F-E808AAA8F99D";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "588B4ABF-BC74-4383-B78C-99606323DECE";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "45A7D6AD-C750-4D9C-947C-B00DCBF9E9C2";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "DC0356A6-F8C2-4595-B8CC-286DB58E3AB5";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "C33B0E71-051C-42EE-A321-F1CE476CFD41";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "3CF47FB7-AB6D-4143-A2EA-C75ACFC2296C";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "BF7B6B66-3F04-4DC7-925D-0FD4A4EAB1BC";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "F3AB89E3-ADD7-4611-A034-A193D341662F";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The hyphenated text is matched anywhere in a key name, so a key whose name holds
                // ms-windows-store followed or preceded by more characters is removed here too.
                // The same text is searched again under Classes further down.
                component_Removed = "ms-windows-store";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // StorePurchaseInformation is the last text searched under Microsoft. The searches
                // that follow set folder_Removed to the Classes subtree.
                component_Removed = "StorePurchaseInformation";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                // Many of the texts searched under Microsoft above are searched again here under
                // Classes, along with further ones. Classes and Microsoft are sibling keys under
                // HKLM\WR8_Software, so a key below one root is never reached by a search of the
                // other, and the repeated texts do separate work.
                component_Removed = "D4A50255-1369-4C36-832F-6F2D88E3659B";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The list mixes lowercase and uppercase GUID texts, and REG QUERY /F needs no
                // casing changes for them. For example, the lowercase
                // d52dc065-da3f-4685-995e-9b482eb5e603 here would also match a key name written
                // D52DC065-DA3F-4685-995E-9B482EB5E603.
                component_Removed = "d52dc065-da3f-4685-995e-9b482eb5e603";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "F17F9DB1-74CD-4787-9787-19866E9A5559";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "8EB7DC30-F170-4ED5-8E21-1516DA3FD367";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "363308C7-2BCF-4C0E-8F2F-E808AAA8F99D";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "588B4ABF-BC74-4383-B78C-99606323DECE";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "45A7D6AD-C750-4D9C-947C-B00DCBF9E9C2";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "6ED63BD7-93C6-4132-A6BA-C08F1E00DFCE";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "DC0356A6-F8C2-4595-B8CC-286DB58E3AB5";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "C33B0E71-051C-42EE-A321-F1CE476CFD41";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "BF7B6B66-3F04-4DC7-925D-0FD4A4EAB1BC";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "F3AB89E3-ADD7-4611-A034-A193D341662F";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Apart from winstore_ and ms-windows-store, each text from here down appears only
                // in the Classes searches. Keys holding these texts under the Microsoft subtree
                // are not searched for.
                component_Removed = "00209E23-E025-4BE8-B363-5BA996C22B2A";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "FB9B229A-BFEF-4535-AC7E-669884E657D9";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "16CFA752-8061-471F-800A-F25D1BEB02CC";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "A10E38E0-1193-47B0-969D-6ADE9962C4C2";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "C9762FBB-1D91-456D-9D4E-B6D571924A99";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "7CD4F369-6379-4EBB-86D4-87DA8E63CA3B";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "b905275e-d600-4aa4-9139-d7bd214d375b";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "34F85D56-33E9-4CD0-BB19-D8C3BAA04025";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "5C917E9C-0B2F-40D6-928B-5C43FDB16DF4";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "9CE44881-D124-4A46-A7E2-43A5CBFD0ABA";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "0F3D5F99-24D8-4246-905B-37A6EF550949";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // winstore_ was searched before only inside the Appx Applications key under
                // Microsoft. Here the same text is sought across all of Classes, a root that does
                // not contain that earlier one.
                component_Removed = "winstore_";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "ms-windows-store";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Each text runs in its own command, waited for before the next. A key whose name
                // holds two of these texts is deleted by the first search, and the second no
                // longer lists it.
                component_Removed = "83267a54-e8cd-4af5-b455-b425146be655";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "08c6eb81-0abe-4479-b1c1-69e41930b9dc";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "f09d2be4-f533-4ebd-a50e-436b04ec7ff4";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "ad3b8f1a-be1d-4208-8cf7-da1efd276e22";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "03e64e17-b220-4052-9b9b-155f9cb8e016";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "42D69142-5509-4B4E-989B-C58EFBD6A959";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "88fb3f35-bde2-49b4-b1cc-c36699163307";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "51f89b02-1210-428a-bedd-e960de64ca9d";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "da0a948a-ad9b-4f81-8b52-f0609286534a";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "a99e889c-b2d0-4d5b-acec-e90ce11aecf2";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "B3823009-106A-4898-8C5A-F28A7CA83ED6";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "1CFDBEA7-18B8-496E-91CE-7247984FB3CF";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "fc470800-12e0-4da3-81f3-e67240d19093";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "8211A880-0BF0-46B3-BB95-92B6515C9B76";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "00CCDDF6-5107-424D-853D-3907AE5502DC";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "10F591BE-3C84-418A-86DD-BAA002E2F36E";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "4AC5A8A4-DD24-418E-921F-5F4C827DDE12";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "64BE3AB7-0076-4DFE-ACB7-6053EC92118A";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is the last key search. The two steps after it delete single named values
                // instead of keys.
                component_Removed = "192CC974-A6DC-48E7-87BF-00E8F8A6F19D";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This step deletes a single value. REG DELETE with /V removes only the value
                // named by component_Removed and leaves the InboxApp key and its other values.
                // SetACL still works on the whole key with -rec cont_obj, so the new owner and the
                // full-control entry remain on InboxApp and its subkeys after the value is gone.
                // The path spells out HKEY_LOCAL_MACHINE, and REG accepts that as well as HKLM.
                component_Removed = "E5C18F42C522BDA7_Windows_Store_lnk_x86.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                // As with the Store key steps, the whole command sits inside an extra pair of
                // quotes. At the end, \" closes the value name and the final \" closes the outer
                // pair. If the value does not exist, REG DELETE reports an error and the step ends
                // with nothing changed.
                Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The x86 and amd64 values are removed by two separate commands on the same key,
                // and each reapplies SetACL first. Once both have run, InboxApp remains with
                // neither value.
                component_Removed = "E5C18F42C522BDA7_Windows_Store_lnk_amd64.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"\"";
                Remove_Process.Start();
                // This wait covers the amd64 value removal.
                Remove_Process.WaitForExit();

                // Close releases the resources Remove_Process holds once the last command has
                // ended. It is reached only when no step above threw, because an exception jumps
                // from the failing step straight to the catch block.
                Remove_Process.Close();

            }
            catch (Exception ex)
            {
                // Any exception from Start or WaitForExit lands here and ends the sequence at the
                // step that threw. Steps already run keep their changes, and nothing in this
                // method undoes them. Errors reported by the commands themselves never come here,
                // because they do not throw in this process.
                Err = ex;
                strOutput = "" + Err.Message + "";
                // RemoverApply_Error is called from inside the catch, after Err and strOutput are
                // set. If it throws, the ReportProgress call below is skipped.
                this.RemoverApply_Error();
            }

            // ReportProgress runs after the try block completes or the catch returns, and it
            // passes totalCompo as it is. This method never changes totalCompo, so the value it
            // held on entry is the value reported.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        //
        // End SubProcedures
        #endregion
    }
}
