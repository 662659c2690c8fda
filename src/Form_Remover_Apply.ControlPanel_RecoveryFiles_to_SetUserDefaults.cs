/*
 * Removes components from the Windows folder tree under WR8_MountFolder and from keys under
 * HKLM\WR8_Software, with one method per component. Each method runs a series of shell command
 * lines through the shared Remove_Process. Every step follows the same pattern. It sets
 * component_Removed and folder_Removed, then builds a /C command whose FOR /F loop passes each
 * line printed by a search (DIR piped to findstr, WHERE /r, or REG QUERY /F) to SetACL.exe in
 * Folder_Apps. SetACL makes the well-known built-in Administrators SID S-1-5-32-544 the owner and
 * grants it full control, and RD, DEL or REG DELETE then removes the item. Every method reports
 * totalCompo to bGW_RemoverApply at its end, whether or not an exception was caught.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        // Remove - Windows - Accessories - Control Panel - Recovery Files
        private void RemoveAccessories_ControlPanelRecoveryFiles()
        {
            // Starts as null and is assigned only in the catch below, where it receives the
            // exception's message.
            string error;
            error = null;
            // If any statement in this block throws, the steps after it do not run and
            // Remove_Process.Close is skipped; control goes to the catch and then on to the
            // progress report.
            try
            {
                // Take Ownership
                component_Removed = "windows-recoverycenter-core";
                // component_Removed and folder_Removed are fields shared by every method here, so
                // each step overwrites what came before; the next two steps keep
                // windows-recoverycenter-core and change only the place searched.
                folder_Removed = "Windows\\winsxs";
                // DIR /A:D /B /S prints the full path of every folder under the mount's
                // Windows\winsxs, and findstr /C: keeps the lines that contain the component text,
                // matched literally and case-sensitively; the ^ stops the outer shell from taking
                // the pipe as its own. Because whole paths are tested, subfolders of a matching
                // folder match too. With a hit such as
                // C:\Mount\Windows\winsxs\amd64_windows-recoverycenter-core_x and its child \sub,
                // the parent is listed first and RD /S /Q removes the whole tree, so the later
                // line for sub finds the folder already gone.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\" ^| findstr /C:\"" + component_Removed +
                                                     "\"\') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj " +
                                                     "-silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start does not wait, so each command is waited for before the next one starts.
                Remove_Process.Start();
                // WaitForExit covers the shell process, which runs the loop body once for each
                // listed line.
                Remove_Process.WaitForExit();
                // Remove Package Update from WinSxS
                folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r lists the full path of every file below the folder whose name fits the
                // wildcard *component*, ignoring case. SetACL runs on each file with the same
                // owner and full-control settings. DEL then removes it: /F forces read-only files,
                // /Q skips prompts, and /A:A limits the delete to files whose archive attribute is
                // set, so a matching file without that attribute stays on disk.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\" \"*" + component_Removed +
                                                     "*\"\') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj " +
                                                     "-silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Take Ownership
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY with /S /K /F "*text*" searches key names only, through every subkey,
                // ignoring case, and prints each matching key as a full path. The loop runs SetACL
                // with -ot reg to set the owner and grant full control on that key and everything
                // below it. REG DELETE /F then removes the key and its subkeys without prompting.
                // If the root key does not exist, the query prints nothing to standard output and
                // the loop body never runs.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The text is used exactly as written, dots included, in the three searches that
                // follow. findstr /C: treats it literally, and the * wildcards of WHERE and REG
                // QUERY only surround it, so a name matches only if it contains this exact run of
                // characters.
                component_Removed = "windows-r..erycenter.resources";
                // The winsxs folder pass from the first step runs again, and only the component
                // text is different.
                folder_Removed = "Windows\\winsxs";
                // Arguments is rebuilt because the command string holds the field values from the
                // moment it was concatenated; changing component_Removed alone would not change
                // the command.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\" ^| findstr /C:\"" + component_Removed +
                                                     "\"\') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj " +
                                                     "-silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Remove Package Update from WinSxS
                folder_Removed = "Windows\\winsxs\\Manifests";
                // These are the Manifests files for the resources component, removed under the
                // same archive-attribute rule as before.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\" \"*" + component_Removed +
                                                     "*\"\') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj " +
                                                     "-silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Take Ownership
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Winners keys whose names contain the resources text have their owner and
                // permissions set and are then deleted.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits for the registry search above before the System32 files are touched.
                Remove_Process.WaitForExit();
                // From here on the target is one file name, searched for in two system folders.
                // The pattern *recovery.dll* also fits longer names, so WHERE would list, for
                // example, both System32\recovery.dll and a recovery.dll.mui in a language
                // subfolder, and each listed file goes through SetACL and DEL /A:A.
                component_Removed = "recovery.dll";
                // WHERE /r searches recursively, so every subfolder of System32 under the mount is
                // covered, not just the top level.
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                     "\" \"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // component_Removed still holds recovery.dll, and only the folder changes, so the
                // same file search now runs under SysWOW64.
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\" \"*" + component_Removed +
                                                     "*\"\') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj " +
                                                     "-silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The remaining six steps each search HKLM\WR8_Software\Classes for key names that
                // contain one fixed identifier. Each step is waited for before the next identifier
                // is set. A step that finds no matching key runs an empty loop and changes
                // nothing.
                component_Removed = "9FE63AFD-59CF-4419-9775-ABCC3849F861";
                // Classes is searched from its root with /S, so matches at any depth below it are
                // found, not just its direct subkeys.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The identifier must be set before Arguments is built, because the concatenation
                // reads the field's value at that moment.
                component_Removed = "94AB5C27-C954-4218-B0A1-29640412EFBE";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "9BCE6E2B-116B-420F-928B-5356D1629979";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This identifier is written in mixed case. REG QUERY /F without /C ignores case,
                // so keys spelled with either case still match.
                component_Removed = "9EBB177D-0161-4e2c-81B0-E15D586CFC9F";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "ae2079d8-d764-4d79-ab4d-3543847a1a2c";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the last search in the method; once it has been waited for, the process
                // object is closed below.
                component_Removed = "9200689A-F979-4eea-8830-0E1D6B74821F";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close Remove Apply process
                Remove_Process.Close();
            }
            catch (Exception exception)
            {
                // This holds the message of whichever step threw; the value stays in this local
                // and RemoverApply_Error is called with no argument.
                error = "" + exception.Message + "";
                // After the error handler returns, execution continues to the progress report, so
                // the bar still reaches totalCompo although the later steps were skipped.
                RemoverApply_Error();
            }
            // Progress bar - Maximum
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Remove - Windows - Accessories - Control Panel - RegionandLanguage
        private void RemoveAccessories_ControlPanelRegionandLanguage()
        {
            // Deletes keys whose names contain one identifier from the ControlPanel NameSpace key
            // and from its Wow6432Node copy. The files for this component are handled by
            // RemoveAccessories_ControlPanelRegionandLanguageFiles.
            string error;
            error = null;
            // Errors follow the same path as in the other methods: a throw ends the steps early,
            // skips Close, and still reports progress.
            try
            {
                // Take Ownership
                component_Removed = "62D8ED13-C9D0-4CE8-A914-47DD628FB1B0";
                // This path spells out HKEY_LOCAL_MACHINE where other steps write HKLM; REG QUERY
                // accepts both forms for the same root.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                // The search covers only the NameSpace subtree, so keys with this identifier
                // elsewhere in the hive are left alone here.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Remove Windows Registry Sub-keys
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                // The identifier is unchanged, and only the search root moves to the Wow6432Node
                // copy of the same path.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // These arguments replace the first search's arguments in the shared StartInfo
                // before Start is called again.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close Remove Apply process
                Remove_Process.Close();
            }
            catch (Exception exception)
            {
                // This holds the message of the step that threw; it is kept only in this local.
                error = "" + exception.Message + "";
                // Execution continues to the progress report after the handler returns.
                RemoverApply_Error();
            }
            // Progress bar - Maximum
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Remove - Windows - Accessories - Control Panel - Region and Language - Files
        private void RemoveAccessories_ControlPanelRegionandLanguageFiles()
        {
            // Removes the windows-intl folders, manifests and Winners keys, then the intl.cpl
            // files from two system folders, and finally Classes keys with the identifier that
            // RemoveAccessories_ControlPanelRegionandLanguage looks for under NameSpace.
            string error;
            error = null;
            try
            {
                // Take Ownership
                component_Removed = "windows-intl";
                // windows-intl is matched as a case-sensitive substring of whole folder paths, so
                // every winsxs folder whose path contains it is listed, including all folders
                // below such a folder.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\" ^| findstr /C:\"" + component_Removed +
                                                     "\"\') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj " +
                                                     "-silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Remove Package Update from WinSxS
                folder_Removed = "Windows\\winsxs\\Manifests";
                // These are the Manifests files whose names contain windows-intl anywhere.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\" \"*" + component_Removed +
                                                     "*\"\') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj " +
                                                     "-silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Take Ownership
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Winners keys that carry the same text are removed before the system-file steps
                // change component_Removed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // intl.cpl replaces the component text, so the next two WHERE searches look for
                // files whose names contain intl.cpl, for example intl.cpl itself and intl.cpl.mui
                // in a language subfolder.
                component_Removed = "intl.cpl";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                     "\" \"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The same file search runs under SysWOW64, using the intl.cpl text that is still
                // in component_Removed.
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\" \"*" + component_Removed +
                                                     "*\"\') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj " +
                                                     "-silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The identifier switches back to the one used for the NameSpace keys, and this
                // time all of Classes is searched.
                component_Removed = "62D8ED13-C9D0-4CE8-A914-47DD628FB1B0";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close Remove Apply process
                Remove_Process.Close();
            }
            catch (Exception exception)
            {
                // This holds the message of the step that threw; the remaining steps and Close are
                // skipped.
                error = "" + exception.Message + "";
                RemoverApply_Error();
            }
            // Progress bar - Maximum
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Remove - Windows - Accessories - Control Panel - Secure Startup
        private void RemoveAccessories_ControlPanelSecureStartup()
        {
            // Removes keys that contain one identifier from Classes and from both NameSpace paths;
            // this method has no file steps.
            string error;
            error = null;
            try
            {
                // Take Ownership
                component_Removed = "D9EF8727-CAC2-4e60-809E-86F80A666C91";
                // Classes is searched first, then both namespace views, each waited for in turn.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // This is the same Classes-wide key search as in the other methods, using this
                // method's identifier.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Remove Windows Registry Sub-keys
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                // SetACL runs before REG DELETE so that the delete has full control over the
                // matched key and every subkey under it.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                // The Wow6432Node copy of the NameSpace path is searched with the identifier set
                // at the start of the method.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close Remove Apply process
                Remove_Process.Close();
            }
            catch (Exception exception)
            {
                // This holds the message of the step that threw; progress is still reported
                // afterwards.
                error = "" + exception.Message + "";
                RemoverApply_Error();
            }
            // Progress bar - Maximum
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Remove - Windows - Accessories - Control Panel - Sensors
        private void RemoveAccessories_ControlPanelSensors()
        {
            // Deletes keys with this method's identifier from Classes and then from both NameSpace
            // paths, waiting for each search before starting the next.
            string error;
            error = null;
            try
            {
                // Take Ownership
                component_Removed = "E9950154-C418-419e-A90A-20C5287AE24B";
                // Classes is searched first, from its root and through every level below it.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Remove Windows Registry Sub-keys
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                // This search is limited to the NameSpace subtree, and it runs with the identifier
                // set above.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                // The Wow6432Node copy of the same NameSpace path is searched, and the identifier
                // is unchanged.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close Remove Apply process
                Remove_Process.Close();
            }
            catch (Exception exception)
            {
                // This holds the message of the step that threw; the remaining steps and Close are
                // skipped.
                error = "" + exception.Message + "";
                RemoverApply_Error();
            }
            // Progress bar - Maximum
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Remove - Windows - Accessories - Control Panel - Set User Defaults
        private void RemoveAccessories_ControlPanelSetUserDefaults()
        {
            // Searches Classes and both NameSpace paths for one identifier, following the same
            // pattern as the Sensors method.
            string error;
            error = null;
            try
            {
                // Take Ownership
                component_Removed = "17cd9488-1228-4b2f-88ce-4298e93e0966";
                // The search starts at the Classes root and finds matching key names at any depth.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Remove Windows Registry Sub-keys
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                // The identifier from the Classes step is reused here under the NameSpace subtree.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                // Only the search root changes, to the Wow6432Node copy; the shared StartInfo gets
                // these new arguments before Start runs again.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F " +
                                                     "\"*" + component_Removed + "*\"\') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close Remove Apply process
                Remove_Process.Close();
            }
            catch (Exception exception)
            {
                // This holds the message of the step that threw; the progress report still
                // follows.
                error = "" + exception.Message + "";
                RemoverApply_Error();
            }
            // Progress bar - Maximum
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
