/*
 * Strips the Snipping Tool and the Sound Recorder out of a mounted Windows image by running a
 * series of cmd-style command lines through the shared Remove_Process. Each step first writes the
 * shared fields component_Removed and folder_Removed, then builds an argument string from them,
 * WR8_MountFolder and Folder_Apps, and starts the process. The command finds matching folders,
 * files or registry keys, uses SetACL.exe to make the Administrators group owner with full
 * control, and deletes what it found. Exit codes are never read, so a step that matches nothing or
 * fails to delete raises no exception; only a failure of the process calls themselves reaches the
 * catch block, which calls RemoverApply_Error before progress is reported.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region REMOVE METHODS

        #region ACCESSORIES

        /// <summary>
        /// Removes the Snipping Tool in six commented stages. Stages 1 to 4 clear winsxs folders,
        /// manifests and SideBySide Winners keys for two component strings. Stage 5 removes its
        /// Start menu shortcuts, and stage 6 removes files whose names begin with SnippingTool,
        /// then named values and keys in the ShellCompatibility, TabletPC and App Paths areas.
        /// Registry paths point at HKLM\WR8_Software, so a hive must already be loaded there when
        /// this runs.
        /// </summary>
        private void RemoveAccessories_SnippingTool()
        {
            // Starts as null; in C#, null plus a string yields just that string, so the first
            // message is stored without a leading separator.
            string errorMessage = null;
            // An exception from Start, WaitForExit or Close, such as a Win32Exception when the
            // process cannot be launched, skips every remaining step, including the final Close.
            try
            {
                /* 1/6 DEL & DIR - REMOVE FOLDER AND FILES FROM COMPONENT */

                component_Removed = "windows-snippingtool";
                // File-system paths are relative to the image; each command joins WR8_MountFolder,
                // a backslash and this value.
                folder_Removed = "Windows\\winsxs";
                // FOR /F runs the quoted command and passes each output line whole (tokens=* with
                // an empty delimiter keeps spaces in paths) to the DO part as %X. ^| escapes the
                // pipe so it belongs to the inner DIR | findstr command rather than the outer
                // line. A single %X works on a command line but would need %%X inside a batch
                // file. The three DO commands are joined with &, so RD still runs if SetACL fails.
                // Example: with WR8_MountFolder C:\Mount, DIR /A:D /B /S lists every folder under
                // C:\Mount\Windows\winsxs as a full path, findstr /C: keeps those containing
                // windows-snippingtool, and each kept folder is re-owned, opened up and removed
                // with all its contents.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start returns at once. The next step rewrites Arguments and starts again, so
                // this search may still be running while the manifest step begins. The running
                // process keeps the arguments it was started with.
                Remove_Process.Start();

                /* 2/6 DEL & WHERE - REMOVE EXTRA FOLDER/FILES & KEY REGISTRY */

                folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r walks Manifests recursively and prints the full path of every file
                // whose name contains the component text, since the pattern has a wildcard on each
                // side. DEL /F also deletes read-only files, /Q suppresses prompts, and /A:A
                // selects only files that have the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // Registry paths are used as they are, with no mount-folder prefix, so they depend
                // on the loaded hive rather than on WR8_MountFolder.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F searches the subtree recursively, matching key names only
                // against the wildcard pattern. Each printed key becomes %X, and SetACL with -ot
                // reg takes ownership and grants full control down the key before REG DELETE /F
                // removes it without a prompt.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // WaitForExit waits only on the process started last, the Winners registry
                // command. The winsxs and manifest commands from stages 1 and 2 are not waited on
                // by name.
                Remove_Process.WaitForExit();

                /* 3/6 DEL & DIR - REMOVE FOLDER AND FILES FROM COMPONENT */

                component_Removed = "windows-s..gtool-app.resources";
                folder_Removed = "Windows\\winsxs";
                // Same folder sweep as stage 1 for the resources component. The string, including
                // its two dots, is matched literally by findstr /C:. Without /I that match is
                // case-sensitive, so the text must match the folder names' case.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                /* 4/6 DEL & WHERE - REMOVE EXTRA FOLDER/FILES & KEY REGISTRY */

                folder_Removed = "Windows\\winsxs\\Manifests";
                // The component string still holds the resources name, so the manifest search
                // targets that component's files.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Same Winners key sweep as stage 2, now for the resources component.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Ends the second winsxs group by waiting for its registry command.
                Remove_Process.WaitForExit();

                /* 5/6 DEL & DIR - REMOVE COMPONENT ICONS ON START MENU */

                component_Removed = "Snipping Tool.lnk";
                folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs";
                // The quoted pattern keeps the space in Snipping Tool.lnk. The search covers every
                // subfolder of the all-users Programs menu.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu";
                // DIR /A:-D lists files only, so folders whose paths contain the shortcut name are
                // not matched. This sweeps the Default profile's Start Menu, the template for new
                // user profiles.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:-D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows\\ServiceProfiles";
                // Repeats the shortcut sweep across every service-account profile stored under
                // ServiceProfiles.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:-D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                /* 6/6 DEL & WHERE - REMOVE COMPONENT EXTRA FILES */

                component_Removed = "SnippingTool";
                folder_Removed = "Windows\\System32";
                // The pattern has no leading wildcard, so only names beginning with SnippingTool
                // match. For example, SnippingTool.exe and SnippingTool.exe.mui in a language
                // subfolder are deleted, but a name with any prefix before SnippingTool is not.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows\\SysWOW64";
                // Same prefix search in SysWOW64, for the 32-bit copies.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // Waits for the SysWOW64 delete before the registry steps begin.
                Remove_Process.WaitForExit();

                component_Removed = "56230F2FD0CC3EB4_Snipping_Tool_lnk_x86.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                // There is no FOR loop here: SetACL acts on the InboxApp key itself, and REG
                // DELETE /V removes only the value named in component_Removed. The key and its
                // other values stay in place.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed +
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed +
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                // Not waited on, so the next step may change permissions on the same key while
                // this one is still running.
                Remove_Process.Start();

                component_Removed = "56230F2FD0CC3EB4_Snipping_Tool_lnk_amd64.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                // Same key as the previous step; only the value name changes, to the amd64 entry.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed +
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed +
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                component_Removed = "Snipping Tool";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\TabletPC";
                // Deletes every key under TabletPC whose name contains Snipping Tool, together
                // with its subkeys.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits for the TabletPC sweep, the last process started.
                Remove_Process.WaitForExit();

                component_Removed = "SnippingTool.exe";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\App Paths";
                // The pattern *SnippingTool.exe* matches the application's App Paths key, along
                // with any key whose name contains that text.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Reached only when every step succeeds; the catch path skips Close.
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                // Only the local variable receives the message; RemoverApply_Error takes no
                // arguments.
                errorMessage += e.Message;
                RemoverApply_Error();
            }
            // Runs after both the success and the error path, so progress is always reported with
            // totalCompo.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the Sound Recorder in eight commented stages. Stages 1 to 4 clear winsxs
        /// folders, manifests and Winners keys for two component strings. Stages 5 and 6 delete
        /// files matching SoundRec and WavDest.dll, stage 7 removes Start menu shortcuts, and stage
        /// 8 removes Classes keys and named values in the WindowsFeatureCategories and
        /// ShellCompatibility areas. Like the Snipping Tool method, it depends on WR8_MountFolder,
        /// Folder_Apps and the hive at HKLM\WR8_Software.
        /// </summary>
        private void RemoveAccessories_SoundRecorder()
        {
            // Holds the exception text on failure; see the catch block.
            string errorMessage = null;
            try
            {
                /* 1/8 DEL & DIR - REMOVE FOLDER AND FILES FROM COMPONENT */

                component_Removed = "windows-soundrec";
                folder_Removed = "Windows\\winsxs";
                // Same FOR /F DIR | findstr sweep as the Snipping Tool stage 1, here for folders
                // whose paths contain windows-soundrec.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                /* 2/8 DEL & WHERE - REMOVE EXTRA FOLDER/FILES & KEY REGISTRY */

                folder_Removed = "Windows\\winsxs\\Manifests";
                // Removes the manifest files of the same component.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits only on the Winners registry command, the last process started.
                Remove_Process.WaitForExit();

                /* 3/8 DEL & DIR - REMOVE FOLDER AND FILES FROM COMPONENT */

                component_Removed = "windows-s..drecorder.resources";
                folder_Removed = "Windows\\winsxs";
                // Resources component, matched literally and case-sensitively by findstr /C:, dots
                // included.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                /* 4/8 DEL & WHERE - REMOVE EXTRA FOLDER/FILES & KEY REGISTRY */

                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Closes the second winsxs group by waiting for its registry sweep.
                Remove_Process.WaitForExit();

                /* 5/8 DEL & WHERE - REMOVE FOLDER AND FILES FROM COMPONENT */

                component_Removed = "SoundRec";
                folder_Removed = "Windows\\PolicyDefinitions";
                // Unlike the Snipping Tool's stage 6, this pattern has wildcards on both sides, so
                // any file whose name contains SoundRec anywhere in PolicyDefinitions or its
                // language subfolders is deleted.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows\\System32";
                // Same contains-match in System32. Because the pattern is wider, any System32 file
                // with SoundRec inside its name is caught, not only the recorder's own files.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows\\SysWOW64";
                // Same sweep in SysWOW64; the wait that follows covers only this command.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                /* 6/8 DEL & WHERE - REMOVE COMPONENT EXTRA FILES */

                component_Removed = "WavDest.dll";
                folder_Removed = "Windows\\System32";
                // The surrounding wildcards also catch related names. For example, WavDest.dll.mui
                // under a language folder matches as well as WavDest.dll itself.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows\\SysWOW64";
                // Same file sweep in SysWOW64 for the 32-bit copy.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                /* 7/8 DEL & DIR - REMOVE COMPONENT ICONS ON START MENU */

                component_Removed = "Sound Recorder.lnk";
                folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories";
                // Narrower than the Snipping Tool shortcut step: only the Accessories subfolder of
                // the all-users Programs menu is searched, recursively.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu";
                // Files only, thanks to /A:-D, in the Default profile's Start Menu.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:-D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows\\ServiceProfiles";
                // Repeats the shortcut sweep across service-account profiles.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:-D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                /* 8/8 DEL & WHERE - REMOVE COMPONENT EXTRA FILES & KEY REGISTRY */

                component_Removed = "E882F102-F626-49E9-BD68-CE2BE7E59EA0";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                // Searches all of Classes recursively for key names containing this string and
                // deletes each match with its subkeys. This process is not waited on before the
                // next step starts.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                    "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                component_Removed = "COMMONSTART/Programs/Accessories/Sound Recorder.lnk";
                // The value name contains forward slashes, but REG DELETE /V treats it as a single
                // value name, not a path.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\App Management\WindowsFeatureCategories";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed +
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed +
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                // Followed by a wait, so the feature-category value is gone before the InboxApp
                // values are changed.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "56232F17EB1E3FC2_Sound_Recorder_lnk_x86.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                // Deletes only the named x86 shortcut value from InboxApp; the key itself stays.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed +
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed +
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "56232F17EB1E3FC2_Sound_Recorder_lnk_amd64.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                // Same key as the previous step, now for the amd64 value. Each of these last three
                // steps is waited on separately.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed +
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed +
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Reached only on success; the catch path leaves the process unclosed.
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                // Appended to the local variable only; RemoverApply_Error receives no arguments.
                errorMessage += e.Message;
                RemoverApply_Error();
            }
            // Runs on both paths, so totalCompo is reported whether or not the removal succeeded.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion ACCESSORIES

        #endregion REMOVE METHODS
    }
}
