/*
 * Removes Windows Easy Transfer items from a Windows directory tree rooted at WR8_MountFolder by
 * running a long series of command lines through the Remove_Process object, one at a time. Each
 * step puts the target location in folder_Removed and the search text in component_Removed, builds
 * a cmd-style /C argument string from them, starts the process and waits for it to exit. Only then
 * does the next step reuse the same fields and process. Most steps search for matching folders,
 * files or registry keys; for each match they take ownership and grant full control with
 * SetACL.exe from Folder_Apps, then delete it, while the last six delete single named registry
 * values. An exception ends the sequence and goes to RemoverApply_Error, and progress is reported
 * with totalCompo in either case.
 */
namespace BelraTro
{
    using System;
    using System.Windows.Forms;

    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs every removal step in a fixed order on the calling thread and blocks until each
        /// external command exits, so one call lasts as long as all commands together. Steps share
        /// Remove_Process, whose StartInfo carries over between runs; each step replaces only
        /// Arguments.
        /// </summary>
        private void RemoveAccessories_WindowsEasyTransfer()
        {
            // Receives the exception message only in the catch block, and stays null when every
            // step completes.
            string str = null;
            try
            {
                // The first group handles one component in three places in turn: its folders under
                // winsxs, its manifest files under winsxs\Manifests, and its keys under the
                // SideBySide\Winners registry path. The same three steps repeat for the next three
                // component names.
                this.component_Removed = "windows-migrationengine";
                this.folder_Removed = @"Windows\winsxs";
                // FOR /F runs the inner command in parentheses and passes each output line to the
                // DO body as %X. tokens=* keeps the whole line, so paths with spaces stay intact.
                // A single % works because this is a /C command line, not a batch file. The pipe
                // is escaped as ^| so it belongs to the inner command. For example, with a mount
                // folder of C:\Mount, the inner command is DIR /A:D /B /S
                // "C:\Mount\Windows\winsxs" | findstr /C:"windows-migrationengine", which lists
                // every subfolder's full path and keeps those containing that text.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // In the DO body, SetACL first makes S-1-5-32-544, the well-known built-in
                // Administrators SID, owner of the folder and everything below it. It then grants
                // that group full control, and RD removes the tree. Ownership comes first because
                // the owner can rewrite permissions, and & runs each command whatever the result
                // of the one before.
                this.Remove_Process.Start();
                // Waiting keeps the steps in order: the next line overwrites folder_Removed and
                // Arguments, and the next search must not start until this deletion is done. No
                // exit code is read, so a command that fails or matches nothing does not stop
                // later steps.
                this.Remove_Process.WaitForExit();
                // Manifests are files, not folders, so this step lists them with WHERE /r and a
                // *name* wildcard pattern and deletes each with DEL instead of RD.
                // component_Removed still holds the name set for the folder step.
                this.folder_Removed = @"Windows\winsxs\Manifests";
                // DEL /F also removes read-only files, /Q skips prompts, and /A:A limits deletion
                // to files that have the archive attribute set.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // This step's target is a registry path under HKLM, not a folder under the mount
                // root. REG QUERY /S /K /F "*name*" searches key names recursively below it,
                // SetACL runs with -ot reg, and REG DELETE /F removes each matching key without a
                // prompt.
                this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The folder, manifest and registry steps repeat for this name, which is used in
                // the findstr search, the WHERE wildcard and the REG QUERY filter.
                this.component_Removed = "windows-m..ionengine.resources";
                this.folder_Removed = @"Windows\winsxs";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"Windows\winsxs\Manifests";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Third component, handled in the same three steps.
                this.component_Removed = "windows-m..onwizardapplication";
                this.folder_Removed = @"Windows\winsxs";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"Windows\winsxs\Manifests";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Fourth and last component for the winsxs, Manifests and Winners steps.
                this.component_Removed = "windows-m..plication.resources";
                this.folder_Removed = @"Windows\winsxs";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"Windows\winsxs\Manifests";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // migwiz is removed from both System32 and SysWOW64, first as folders in these two
                // steps and then as files in the next two. findstr tests the full path that DIR /S
                // prints, so a folder matches when any part of its path contains the text, not
                // only its own name. Subfolders of an already removed folder can still be listed,
                // and RD on them then finds nothing.
                this.component_Removed = "migwiz";
                this.folder_Removed = @"Windows\System32";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Same folder step under SysWOW64, with component_Removed still set to migwiz.
                this.folder_Removed = @"Windows\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The file pass runs WHERE /r with *migwiz*, so any file whose name contains that
                // text anywhere in either system folder tree is deleted.
                this.component_Removed = "migwiz";
                this.folder_Removed = @"Windows\System32";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Same file step for SysWOW64.
                this.folder_Removed = @"Windows\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The reports items are removed before those for "Windows Easy Transfer", whose
                // text is contained in this name. The later, shorter search therefore also matches
                // any Reports item still present.
                this.component_Removed = "Windows Easy Transfer Reports";
                this.folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\System Tools";
                // WHERE looks for shortcut files in the all-users System Tools Start Menu folder.
                // The quotes around the *pattern* keep its spaces part of a single argument.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // In the default user's Start Menu and under ServiceProfiles, folders are matched
                // with DIR and findstr, so these two steps delete folders rather than files. /C:
                // makes findstr treat the whole text, spaces included, as one search string
                // instead of separate words.
                this.folder_Removed = @"Users\Default\AppData\Roaming\Microsoft\Windows\Start Menu";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Same folder search under ServiceProfiles, looking for folder paths that contain
                // the reports name.
                this.folder_Removed = @"Windows\ServiceProfiles";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The same three locations are searched for the main tool's name.
                this.component_Removed = "Windows Easy Transfer";
                this.folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\System Tools";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"Users\Default\AppData\Roaming\Microsoft\Windows\Start Menu";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"Windows\ServiceProfiles";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // From here on, the targets are registry keys found by name with REG QUERY /K.
                // migfile matches any key whose name contains it, at any depth under
                // WR8_Software\Classes.
                this.component_Removed = "migfile";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // migwiz.exe is searched in two places, Classes here and App Paths next. The field
                // is set once and reused by both steps.
                this.component_Removed = "migwiz.exe";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // App Paths subkeys are named after executables, so the *migwiz.exe* filter finds
                // the key by that name and REG DELETE removes it with its values.
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\windows\CurrentVersion\App Paths";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The last six steps delete single values, not keys. No search runs: SetACL acts
                // on the InboxApp key path directly, and REG DELETE /V removes the value named in
                // component_Removed, used exactly as given.
                this.component_Removed = "1D47393C200ECBA8_Windows_Easy_Transfer_lnk_x86.lnk";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                // Ownership and full control are applied to the whole InboxApp key recursively
                // before each value deletion. If the value is absent, REG DELETE reports an error
                // that the code does not read, and the sequence continues.
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The x86 and amd64 variants of each value name are deleted in separate steps,
                // each repeating the SetACL calls on the same key.
                this.component_Removed = "1D47393C200ECBA8_Windows_Easy_Transfer_lnk_amd64.lnk";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The same pair of value deletions for the reports shortcut names.
                this.component_Removed = "1D47393C200ECBA8_Windows_Easy_Transfer_Reports_lnk_x86.lnk";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "1D47393C200ECBA8_Windows_Easy_Transfer_Reports_lnk_amd64.lnk";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The same pair of value deletions for the migwiz shortcut names closes the
                // sequence.
                this.component_Removed = "DA62AAFDFC0975D6_migwiz_lnk_x86.lnk";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "DA62AAFDFC0975D6_migwiz_lnk_amd64.lnk";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Close releases the process resources after the last step. It is reached only
                // when no step threw.
                this.Remove_Process.Close();
            }
            catch (Exception exception)
            {
                // Any throw from an assignment, Start or WaitForExit lands here and skips all
                // remaining steps. The message is kept in str before RemoverApply_Error is called.
                str = "" + exception.Message + "";
                this.RemoverApply_Error();
            }
            // This call sits outside the try, so progress is reported with totalCompo both after a
            // full run and after a caught exception.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
