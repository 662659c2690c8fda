/*
 * Deletes two storage driver components, matched by the text "amdsata" and then "amdxata", from an
 * offline Windows image under WR8_MountFolder. When ActivateBootMount is ticked, it does the same
 * for a second image under WR8_MountBootFolder. Each deletion is a shell command line (starting
 * with /C) run through the shared Remove_Process: directories are found with DIR and findstr,
 * files with WHERE, and registry keys with REG QUERY. SetACL first gives each match to
 * S-1-5-32-544, the well-known SID of the built-in Administrators group, and then RD, DEL or REG
 * DELETE removes it. Every step sets StartInfo.Arguments, starts the process and waits for it
 * before the next one, overwriting the shared fields component_Removed and folder_Removed each
 * time. An exception ends the sequence early, and progress is reported to bGW_RemoverApply either
 * way.
 */
#region "Namespaces"

using System;
using System.Xml.XPath;
using System.Windows.Forms;
using System.DirectoryServices;
using System.Security.Principal;

using BelraTro;
using manager_File;
using manager_Image;
using manager_Registry;
using manager_Process;
using manager_Resources;
using manager_Environment;

#endregion

namespace BelraTro
{
public partial class Form_Remover_Apply : Form
{
    #region "Drivers"

    // Remove Storage AMD SATA Controller
    private void RemoveDrivers_StorageAMDSataController()
    {
        // flag stays true and is only compared with ActivateBootMount.Checked, so the boot-image
        // branch runs exactly when that box is ticked.
        bool flag = true;
        // ex and err are filled only in the catch block; ex keeps the exception and err its
        // message text.
        Exception ex; string err = null; ex = null;

        // Exit codes of the shell commands are never read, so a failed RD, DEL or REG DELETE does
        // not throw. Only failures raised in .NET, such as a process that cannot be started, reach
        // the catch. Steps that already ran stay done, so an exception can leave the image partly
        // cleaned.
        try
        {
            // component_Removed is the match text for every step until it is reassigned. The DIR
            // steps pass it to findstr as a literal, case-sensitive substring of the whole path.
            // The WHERE and REG QUERY steps wrap it in asterisks as a wildcard on the name.
            component_Removed = "amdsata";

            // System Folder
            folder_Removed = @"Windows\System32\DriverStore\FileRepository";
            // DIR /A:D /B /S lists every directory below the search root as a bare full path, one
            // per line, and findstr /C: keeps lines containing the text. The caret escapes the
            // pipe so it stays inside the FOR's quoted command instead of splitting the outer
            // line. tokens=* hands each whole line, spaces included, to %X; it uses a single
            // percent sign because this is a command line, not a batch file. For example, with
            // WR8_MountFolder set to C:\Mount, the root is
            // C:\Mount\Windows\System32\DriverStore\FileRepository.
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // For each match, SetACL sets the owner, then adds a full-control entry, both
            // recursing through contained folders and objects with cont_obj. Only then does RD /S
            // /Q remove the tree without prompting. RD runs twice on the same path, so anything
            // left by the first pass is tried again.
            Remove_Process.Start();
            // The next step rewrites StartInfo.Arguments and the shared fields. Without this wait,
            // a later command could start while this one is still deleting under the same root.
            Remove_Process.WaitForExit();

            // This pass walks all of winsxs recursively. Because findstr matches the full path,
            // subdirectories of a matched directory are listed too; after the parent is removed,
            // RD on them finds nothing left to delete.
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();

            // The file passes below run only after this wait, so they see the tree with the
            // matched directories already gone.
            Remove_Process.WaitForExit();

            // The search switches from directories to files from here on; Windows\Inf is searched
            // recursively by file name.
            folder_Removed = @"Windows\Inf";
            // WHERE /r searches the folder recursively for files named *text* and prints their
            // full paths. When nothing matches, it writes only to error output, so FOR /F receives
            // no lines and runs nothing. DEL /F /Q /A:A forces read-only files, asks for no
            // confirmation, and selects only files with the archive attribute set, so a matching
            // file without that attribute is kept.
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& DEL /F /Q /A:A \"%X\"";
            // Each file pass follows the same start-then-wait order as the directory passes.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // File pass over the driver folder, using the same WHERE, SetACL and DEL template as
            // the Inf pass.
            folder_Removed = @"Windows\System32\Drivers";
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& DEL /F /Q /A:A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // This runs after the FileRepository directories were removed. It catches matching
            // files anywhere else under DriverStore, which the directory pass did not touch.
            folder_Removed = @"Windows\System32\DriverStore";
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& DEL /F /Q /A:A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // File pass over winsxs\Manifests, after the winsxs directory pass has already run.
            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& DEL /F /Q /A:A \"%X\"";
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // Registry
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // These paths are registry keys under HKLM, not paths under the mount folder, so they
            // exist only when hives are loaded under these names. Otherwise REG QUERY fails and
            // nothing is deleted. /S /K /F "*text*" matches key names only, recursively and
            // without regard to case, and prints full key paths. -ot reg makes SetACL treat %X as
            // a key, and REG DELETE /F removes the key and its subkeys without prompting.
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Same registry template against the Setup key of the loaded software hive.
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Only ControlSet001 is searched; other control sets in the loaded system hive are
            // left as they are.
            folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Last registry pass for this component. After it, folder_Removed still holds this key
            // path until the next assignment.
            folder_Removed = @"HKLM\WR8_System\DriverDatabase";
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& REG DELETE \"%X\" /F";
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // Storage AMD SATA Controller - amdxata Driver
            component_Removed = "amdxata";

            // System Folder
            folder_Removed = @"Windows\System32\DriverStore\FileRepository";
            // The same ten steps repeat for "amdxata" with identical command templates; only
            // component_Removed differs. A change to one block's commands has to be made in the
            // other to keep both components treated alike.
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Recursive directory pass over winsxs for the second component, with the same
            // full-path substring matching as before.
            folder_Removed = @"Windows\winsxs";
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // File passes for the second component follow, in the same folder order as for the
            // first.
            folder_Removed = @"Windows\Inf";
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& DEL /F /Q /A:A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"Windows\System32\Drivers";
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& DEL /F /Q /A:A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Catches matching files under DriverStore left after the FileRepository directory
            // pass for this component.
            folder_Removed = @"Windows\System32\DriverStore";
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& DEL /F /Q /A:A \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"Windows\winsxs\Manifests";
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& DEL /F /Q /A:A \"%X\"";
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // Registry
            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
            // Registry passes for the second component use the same loaded-hive key paths as for
            // the first.
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& REG DELETE \"%X\" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The last step on the main image; the process is closed right after it.
            folder_Removed = @"HKLM\WR8_System\DriverDatabase";
            Remove_Process.StartInfo.Arguments =
                "/C " +
                "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
                "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                "& REG DELETE \"%X\" /F";
            Remove_Process.Start();

            Remove_Process.WaitForExit();

            // Close frees the resources held for the last run. The boot branch below reassigns
            // StartInfo.Arguments before each further Start on the same Remove_Process.
            Remove_Process.Close();

            // The boot image gets broader searches: whole-System32 passes here take the place of
            // the separate FileRepository, Drivers and DriverStore passes used on the main image.
            if (ActivateBootMount.Checked == flag)
            {
                // This is reset because the main-image block ended with "amdxata" still set.
                component_Removed = "amdsata";

                // Boot System Folder
                folder_Removed = @"Windows\System32";
                // Recursive directory pass over all of System32 under WR8_MountBootFolder, so it
                // also covers DriverStore\FileRepository. The double RD and the full-path match
                // behave as in the main image.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                    "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                    "& RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                    "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                    "& RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Boot System Folder
                folder_Removed = @"Windows\Inf";
                // The comment above says System Folder again, but this line starts the file
                // passes, which use WHERE, SetACL and DEL exactly as for the main image.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
                    "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                    "& DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // One WHERE pass over all of System32 finds matching files in Drivers, DriverStore
                // and every other subfolder.
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
                    "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                    "& DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The winsxs\Manifests file pass runs after the winsxs directory pass, as it does
                // on the main image.
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
                    "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                    "& DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Registry
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                // The boot hives are expected under HKLM as WR8_Boot_Software and WR8_Boot_System.
                // REG accepts the long form HKEY_LOCAL_MACHINE and the short form HKLM as the same
                // root. Setup is searched before SideBySide\Winners here, the reverse of the main
                // image. Each query covers its own subtree, so the order does not change what
                // matches.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
                    "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                    "& REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
                    "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                    "& REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // As on the main image, only ControlSet001 of the boot system hive is searched.
                folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
                    "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                    "& REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Final registry pass for "amdsata" on the boot image.
                folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
                    "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                    "& REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Storage AMD SATA Controller - amdxata Driver
                component_Removed = "amdxata";

                // Boot System Folder
                folder_Removed = @"Windows\System32";
                // The same boot-image steps repeat for "amdxata"; keep them in step with the
                // "amdsata" block above.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                    "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                    "& RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
                    "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                    "& RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Boot System Folder
                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
                    "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                    "& DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // File pass over all of System32 for the second component.
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
                    "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                    "& DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
                    "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                    "& DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Registry
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                // Registry passes for the second component on the boot hives, in the same key
                // order as for the first.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
                    "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                    "& REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
                    "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                    "& REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
                    "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                    "& REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
                    "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
                    "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
                    "& REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Closes the process after the last boot-image step; this is reached only when the
                // boot box is ticked.
                Remove_Process.Close();
            }
        }
        catch (Exception e)
        {
            // Appending an empty string gives err a non-null string. Control then continues to the
            // progress report after the catch.
            ex = e; err = ex.Message + "";

            // Called once, for the first exception only, because the try block is not re-entered.
            RemoverApply_Error();
        }

        // This sits outside the try, so it runs after success and failure alike, passing
        // totalCompo as the progress value. BackgroundWorker.ReportProgress throws
        // InvalidOperationException when progress reporting is not enabled on the worker, and
        // nothing here would catch that.
        bGW_RemoverApply.ReportProgress(this.totalCompo);
    }

    #endregion
} // End of partial class Form_Remover_Apply
}
