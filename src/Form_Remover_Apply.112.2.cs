/*
 * Strips every trace of a component whose name contains "VSTXRAID" from a mounted Windows image by
 * running a chain of shell commands one after another through the shared Remove_Process object.
 * Each step stores a search root in folder_Removed, builds a cmd-style FOR /F command line that
 * lists matching folders, files or registry keys, and for each match takes ownership with SetACL,
 * grants full control, then deletes it. The steps run strictly in sequence because every Start is
 * followed by WaitForExit before the arguments are rewritten. When ActivateBootMount is checked,
 * the same removal repeats against WR8_MountBootFolder and the WR8_Boot_* registry keys. On either
 * outcome, progress is reported through bGW_RemoverApply at the end.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        private void RemoveDrivers_StorageVIAStorXRAIDController()
        {
            // Receives the caught exception in the catch block; nothing later in this method reads
            // it.
            Exception exInner = null;

            // Only exceptions raised in this process, such as a failing Process.Start, reach the
            // catch below; the commands' exit codes are never read, so a deletion that fails
            // inside the shell does not stop the following steps.
            try
            {
                // Every search below matches against this text, so changing it retargets all
                // folder, file and registry steps at once.
                component_Removed = "VSTXRAID";

                // The command string reads folder_Removed when it is concatenated, so each step
                // must assign the field before building its arguments.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";

                // The pipe is escaped as ^| so it runs inside the search in the parentheses
                // instead of piping FOR's own output. tokens=* with empty delims keeps each full
                // path intact, spaces included. findstr /I /C: matches the literal text
                // case-insensitively anywhere in the path, so subfolders of a matched folder are
                // listed too. For each match, ownership goes to BUILTIN\Administrators
                // (S-1-5-32-544) before full control is granted, because the owner can always
                // rewrite the DACL. Only then can RD remove the tree.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                     "\\" + folder_Removed + "\" ^| findstr /I /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start launches the command with the arguments just set, using whatever FileName
                // and other StartInfo settings the Process object already carries.
                Remove_Process.Start();
                // Waiting here keeps only one command running at a time and lets the next search
                // see what this one already removed.
                Remove_Process.WaitForExit();

                // Folder names under winsxs can contain the component text in the middle, so
                // findstr's substring match catches them; with a mount folder of C:\Mount the
                // listing root becomes C:\Mount\Windows\winsxs.
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                     "\\" + folder_Removed + "\" ^| findstr /I /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // DIR /S lists a parent folder before its children, so once a matched parent is
                // removed, the later entries for its subfolders point at paths that no longer
                // exist.
                Remove_Process.Start();

                // After finding the driver, take ownership of the folders with SetACL
                // and delete them.

                Remove_Process.WaitForExit();

                // From here on, WHERE /r finds files rather than folders: it walks the tree
                // recursively and prints the full path of each file whose name fits *VSTXRAID*,
                // e.g. a vstxraid.inf directly in Windows\Inf.
                folder_Removed = @"Windows\Inf";

                // DEL /A:A selects files by the archive attribute, so only matched files with that
                // attribute set are deleted; /F also removes read-only ones and /Q suppresses
                // prompts.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                     "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Searches the driver binaries folder of the image the same way, matching by file
                // name rather than by folder path.
                folder_Removed = @"Windows\System32\Drivers";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                     "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Covers files left anywhere under DriverStore after the FileRepository folders
                // were removed in the first step.
                folder_Removed = @"Windows\System32\DriverStore";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                     "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Manifest files are matched by name here, after the winsxs folders were handled
                // by the DIR search above.
                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                     "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Registry steps use the path as given, with no mount folder prefix: REG QUERY
                // reads the live registry, so matches are found only if the WR8_Software key
                // exists under HKLM when this runs.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // REG QUERY /S /K /F "*VSTXRAID*" searches key names only, at any depth, and
                // prints each matching key's full path; SetACL is switched to -ot reg so ownership
                // and the ACE apply to that key, and REG DELETE /F removes it with its subkeys
                // without asking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same key search under the Setup branch of the loaded software key.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Service keys are matched by name; deleting a matched key also removes any
                // matched subkeys listed after it, whose own deletions then find nothing.
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Last registry search of the main pass, over the driver database of the loaded
                // system key.
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Releases the resources held by the Process object after the main pass; the boot
                // pass below sets new arguments on the same object and starts it again.
                Remove_Process.Close();

                // The second pass runs only when the boot mount option is checked and repeats the
                // removal against the boot image folder and its WR8_Boot_* keys.
                if (ActivateBootMount.Checked == true)
                {
                    // Keeps the same search text as the main pass.
                    component_Removed = "VSTXRAID";

                    // This pass lists folders under all of Windows\System32 rather than only
                    // DriverStore\FileRepository, so any matching folder in System32 is removed,
                    // including those under DriverStore.
                    folder_Removed = @"Windows\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder +
                                                         "\\" + folder_Removed + "\" ^| findstr /I /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Same folder search and removal in the boot image's winsxs tree.
                    folder_Removed = @"Windows\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder +
                                                         "\\" + folder_Removed + "\" ^| findstr /I /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    // After finding the driver, take ownership of the folders with SetACL
                    // and delete them.

                    Remove_Process.WaitForExit();

                    // File searches in the boot image start with the INF folder.
                    folder_Removed = @"Windows\Inf";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed +
                                                         "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // A single recursive file search over System32 here covers Drivers and
                    // DriverStore, which the main pass searched separately.
                    folder_Removed = @"Windows\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed +
                                                         "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Matches manifest files by name inside the boot image.
                    folder_Removed = @"Windows\winsxs\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed +
                                                         "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // REG accepts the full root name HKEY_LOCAL_MACHINE as well as HKLM, so this
                    // path addresses the same root as the other keys.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Same key search under the Winners branch of the boot software key.
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Matches service keys by name in the boot system key.
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Final registry search of the boot pass, over its driver database.
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // After finding the driver, take ownership of the registry keys and delete them.

                    Remove_Process.Close();
                }

            } catch (Exception ex) {
                // The remaining lines of this block build a string that is never used; only the
                // RemoverApply_Error call acts on the failure.
                exInner = ex;
                var sb = default(string);
                sb += ex.Message + "";
                // Control continues after the catch, so progress is still reported after an error.
                RemoverApply_Error();
            }

            // Reports totalCompo as progress on the success path and after a caught exception
            // alike.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
