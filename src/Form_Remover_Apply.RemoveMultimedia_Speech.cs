/*
 * Removes a fixed list of speech-related folders, files, registry keys and registry values. File
 * steps work inside the folder tree under WR8_MountFolder, and registry steps work on keys below
 * HKEY_LOCAL_MACHINE\WR8_Software, WR8_Default and WR8_System. Each step writes a name fragment
 * into component_Removed and a search root into folder_Removed. It then builds one cmd-style
 * argument string that finds every match under that root, runs Folder_Apps\SetACL.exe on each
 * match to set its owner and add a full-access entry, and deletes the match. All steps share the
 * single Remove_Process object: they overwrite its StartInfo.Arguments and call Start, and only
 * every few steps call WaitForExit, so commands started between two waits can run at the same
 * time. An exception raised while building or starting a step is passed to RemoverApply_Error, and
 * bGW_RemoverApply reports totalCompo as progress whether the sequence finished or stopped early.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs all removal steps in order and returns only after the last WaitForExit, or after
        /// the catch block has handled an exception. It reads WR8_MountFolder and Folder_Apps and
        /// uses component_Removed and folder_Removed as scratch fields, which afterwards hold the
        /// values of the last step reached. Only StartInfo.Arguments is set here, so Remove_Process
        /// must already have a program configured that accepts these /C command lines. Nothing is
        /// returned; the only outcomes the caller can see are the progress report, the error
        /// handler and the changes on disk and in the registry.
        /// </summary>
        private void RemoveMultimedia_Speech()
        {
            // One try block covers the whole sequence, so the first exception skips every later
            // step. Commands that have already started keep running, because they are separate
            // operating-system processes and the catch does not touch them. A command that fails
            // inside the shell (a missing path, access denied, nothing found) raises nothing here:
            // exit codes are never read, so such failures show up only in the child's own output.
            try
            {
                // component_Removed stays set until it is next assigned, so the next three steps
                // all use "windows-speech" while only folder_Removed changes. The same text is
                // matched three ways: as a literal substring of full directory paths through
                // findstr, inside a *…* file-name wildcard through WHERE, and inside a *…*
                // key-name wildcard through REG QUERY /F. A fragment therefore catches a directory
                // when it appears anywhere in the path, but a file or key only when it appears in
                // that item's own name.
                this.component_Removed = "windows-speech";
                // File-system roots are stored relative to the mounted tree and are later joined
                // as WR8_MountFolder + "\" + folder_Removed. With WR8_MountFolder set to C:\Mount,
                // this root becomes C:\Mount\Windows\winsxs. string.Concat treats a null array
                // element as an empty string, so a null WR8_MountFolder produces a path that
                // starts with a backslash instead of throwing an exception.
                this.folder_Removed = "Windows\\winsxs";
                // Directory-removal pattern: FOR /F runs the quoted inner command and takes each
                // line it prints as %X. With the mount at C:\Mount, the inner command is DIR /A:D
                // /B /S "C:\Mount\Windows\winsxs" | findstr /C:"windows-speech". It lists the full
                // path of every directory below winsxs, and keeps only the paths that contain the
                // literal text. The caret escapes the pipe so it belongs to the inner command and
                // not to the whole FOR. Because this is a command line and not a batch file, %X is
                // written with a single percent sign. tokens=* keeps each whole line, including
                // any spaces inside it.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Start reads StartInfo, including the Arguments just built, at the moment the
                // process is launched, and returns without waiting for it to finish. Assigning new
                // Arguments for the next step therefore does not change the command already
                // running. Start on the same Process object also lets go of the process it was
                // tracking before, which stays alive on its own.
                this.Remove_Process.Start();
                // Still uses "windows-speech", but now searches file names under the Manifests
                // folder inside winsxs instead of directory paths under winsxs as a whole.
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                // File-removal pattern: WHERE /r "<mount>\Windows\winsxs\Manifests"
                // "*windows-speech*" searches that folder and every subfolder. It prints one full
                // path for each file whose name matches the wildcard, ignoring letter case. Each
                // path gets the two SetACL calls, then DEL /F /Q /A:A. /F deletes read-only files,
                // /Q suppresses prompts, and /A:A selects only files whose archive attribute is
                // set, so a matched file without that attribute is left in place. If nothing
                // matches, WHERE prints nothing on standard output, FOR /F runs no iterations and
                // the step ends without deleting anything.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the manifest search for "windows-speech" while the directory search from
                // the previous step may still be running.
                this.Remove_Process.Start();
                // Registry roots are absolute and are not prefixed with WR8_MountFolder. The
                // commands can only find keys while a hive is present at
                // HKEY_LOCAL_MACHINE\WR8_Software. When the root key does not exist, REG QUERY
                // writes its error to standard error, FOR /F reads only standard output, and the
                // loop body never runs.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Registry-key pattern: REG QUERY "<root>" /S /K /F "*windows-speech*" searches
                // key names only (/K), at every depth below the root (/S). Because of the stars on
                // both sides, the fragment may sit anywhere in a key's name. Each printed key path
                // becomes %X, gets the two SetACL calls with -ot reg, and is then removed with REG
                // DELETE "%X" /F, which deletes the key together with all its subkeys and values
                // without asking. Without /C, REG QUERY ignores letter case when matching.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Last of the three passes for "windows-speech". No wait follows, so the next
                // component's commands start while these may still be running.
                this.Remove_Process.Start();
                // The dots in this fragment are literal characters in all three searches. findstr
                // /C: takes its text literally, and WHERE and REG QUERY /F treat only * and ? as
                // wildcards. A directory or file matches only if its name contains the exact
                // sequence "windows-s..monnoia64.resources", two dots included.
                this.component_Removed = "windows-s..monnoia64.resources";
                this.folder_Removed = "Windows\\winsxs";
                // Ownership is set before the access entry is added. An object's owner may always
                // change its access list, so the first SetACL call makes the second one possible
                // even when the existing list would otherwise refuse it. -rec cont_obj applies
                // both changes to %X and to everything below it, and -silent keeps SetACL quiet.
                // The commands are joined with single &, so each one runs whether or not the one
                // before it succeeded, and RD is tried even if SetACL failed.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // findstr without /I is case-sensitive, so this directory step matches only paths
                // that spell the fragment with the same letter case. The WHERE step that follows
                // ignores case, as does the registry step after it.
                this.Remove_Process.Start();
                // Searches file names below the Manifests folder for the same fragment. WHERE /r
                // descends into every subfolder of Manifests, not just its top level.
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the manifest deletion for "windows-s..monnoia64.resources" without
                // waiting.
                this.Remove_Process.Start();
                // Same root as the earlier SideBySide\Winners search. Because it is a separate REG
                // QUERY, keys already deleted by the previous component's pass are no longer
                // listed here.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // This is the sixth Start since the method began, and the next line waits only for
                // this one.
                this.Remove_Process.Start();
                // WaitForExit blocks until the process most recently started through
                // Remove_Process has exited, which here is the registry pass for
                // "windows-s..monnoia64.resources". The five commands started earlier were
                // released from this object when the next Start ran, so they are not waited on and
                // may still be running. There is no timeout, so a command that never ends keeps
                // this method blocked here. The exit code is not checked.
                this.Remove_Process.WaitForExit();
                // Starts the next group of three passes (directory, manifest, registry) for this
                // fragment. As before, the two dots are matched literally.
                this.component_Removed = "windows-s..xperience.resources";
                this.folder_Removed = "Windows\\winsxs";
                // In DIR /S /B output, a directory's own path appears before the paths below it,
                // and findstr keeps every path that contains the fragment. A matching directory's
                // subdirectories therefore show up as extra %X lines. RD /S on the parent already
                // removes them, so their own RD calls find nothing, print an error line, and the
                // loop goes on.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Runs concurrently with whatever the earlier group left unfinished apart from the
                // one process that was waited on.
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE lists files only, so a directory whose name contains the fragment is never
                // handed to DEL by this step.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY also prints a count line after the matches. FOR /F treats every
                // non-blank line of output as a separate %X.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // A short fragment like this matches any directory path, file name or key name
                // that contains it. A name with text before or after "windows-s..dlanguage" is
                // removed as well.
                this.component_Removed = "windows-s..dlanguage";
                this.folder_Removed = "Windows\\winsxs";
                // Each matched directory gets RD /S /Q twice in a row. If the first RD removed it,
                // the second only reports that the path cannot be found. The error text goes to
                // standard error and does not stop the FOR loop.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                // -ot file tells SetACL that %X is a file-system path. Registry steps use -ot reg
                // with the same owner and access values.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the manifest pass for "windows-s..dlanguage" without waiting.
                this.Remove_Process.Start();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Matching keys are removed with all their subkeys, so a match high up in the tree
                // can take unrelated child keys with it.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits only for the registry pass just started. The directory and manifest passes
                // of this group and the previous fragment's passes are not tracked.
                this.Remove_Process.WaitForExit();
                // Begins the next pair of fragments. The directory pass always searches all of
                // winsxs, while the file pass searches only Manifests.
                this.component_Removed = "windows-s..erexperience-common";
                this.folder_Removed = "Windows\\winsxs";
                // A directory path matches here when the fragment appears in any component of the
                // path, whether the matched directory's own name or a parent's.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Returns as soon as the shell has been launched. DIR /S over all of winsxs can
                // take a long time, and the next step begins at once.
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Another dotted fragment; every character, dots included, must appear in sequence
                // in the name or path that is matched.
                this.component_Removed = "windows-s..ce-common.resources";
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Starts the directory pass for "windows-s..ce-common.resources".
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the manifest pass for the same fragment.
                this.Remove_Process.Start();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the registry pass of "windows-s..ce-common.resources" before the next
                // fragment's searches begin.
                this.Remove_Process.WaitForExit();
                // A fragment without dots, matched as a plain substring in directory paths and
                // inside *…* wildcards for file and key names.
                this.component_Removed = "windows-texttospeech";
                this.folder_Removed = "Windows\\winsxs";
                // Fixed root Windows\winsxs, joined to WR8_MountFolder exactly as in every
                // directory pass.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Launches the winsxs directory pass for "windows-texttospeech".
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Launches the manifest pass for "windows-texttospeech".
                this.Remove_Process.Start();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Next dotted fragment, handled by the same three search forms.
                this.component_Removed = "windows-s..chrecognizer";
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the "windows-s..chrecognizer" registry pass only.
                this.Remove_Process.WaitForExit();
                // Last winsxs fragment in this method. It gets the same directory, manifest and
                // SideBySide\Winners passes as the ones before it.
                this.component_Removed = "windows-shenzhouttsvoicecommon";
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the "windows-shenzhouttsvoicecommon" registry pass before the
                // fixed-path folder removals start.
                this.Remove_Process.WaitForExit();
                // From here until the next reassignment, "Speech" is the last part of a fixed
                // path, not a search fragment. Each of the next four steps builds one exact folder
                // path and removes only that folder.
                this.component_Removed = "Speech";
                this.folder_Removed = "Windows";
                // Fixed-path removal: the path is repeated four times (owner, access entry, first
                // RD, second RD). With the mount at C:\Mount it is C:\Mount\Windows\Speech. There
                // is no FOR loop, so if the folder does not exist, the two SetACL calls and both
                // RD calls just fail with error text and nothing else is removed. RD /S /Q deletes
                // the folder and everything below it without prompting.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\\",
                    this.component_Removed,
                    "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\\",
                    this.component_Removed,
                    "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\\",
                    this.component_Removed,
                    "\" & RD /S /Q \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\\",
                    this.component_Removed,
                    "\""
                });
                // Starts the removal of <mount>\Windows\Speech without waiting.
                this.Remove_Process.Start();
                // Keeps "Speech" and moves the parent to Windows\System, giving
                // <mount>\Windows\System\Speech.
                this.folder_Removed = "Windows\\System";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\\",
                    this.component_Removed,
                    "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\\",
                    this.component_Removed,
                    "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\\",
                    this.component_Removed,
                    "\" & RD /S /Q \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\\",
                    this.component_Removed,
                    "\""
                });
                // Starts the removal of <mount>\Windows\System\Speech.
                this.Remove_Process.Start();
                // Same "Speech" leaf under Windows\System32.
                this.folder_Removed = "Windows\\System32";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\\",
                    this.component_Removed,
                    "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\\",
                    this.component_Removed,
                    "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\\",
                    this.component_Removed,
                    "\" & RD /S /Q \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\\",
                    this.component_Removed,
                    "\""
                });
                this.Remove_Process.Start();
                // Same "Speech" leaf under Windows\SysWOW64. Together with the three steps before
                // it, this covers four fixed locations with one component value.
                this.folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\\",
                    this.component_Removed,
                    "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\\",
                    this.component_Removed,
                    "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\\",
                    this.component_Removed,
                    "\" & RD /S /Q \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\\",
                    this.component_Removed,
                    "\""
                });
                // Starts the SysWOW64 removal, the fourth fixed-path command in this group.
                this.Remove_Process.Start();
                // Waits only for the SysWOW64 removal. The three other fixed-path removals started
                // just before may still be running.
                this.Remove_Process.WaitForExit();
                // A file name used as a WHERE fragment. Because of the surrounding stars, a file
                // whose name merely contains "SCGMigPlugin.dll", such as one with another
                // extension added after it, also matches. WHERE /r searches all subfolders of
                // System32.
                this.component_Removed = "SCGMigPlugin.dll";
                this.folder_Removed = "Windows\\System32";
                // Uses the file-removal pattern with System32 as the root. Only file names are
                // compared, so the folders that contain them are kept.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                // Same file fragment searched under SysWOW64.
                this.folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the SysWOW64 search for "SCGMigPlugin.dll".
                this.Remove_Process.Start();
                // The trailing underscore is part of the fragment, so a file name must contain
                // "Speech_" (in any letter case) to match. Names with "Speech" but no underscore
                // directly after it are kept.
                this.component_Removed = "Speech_";
                this.folder_Removed = "Windows\\Media";
                // Searches Windows\Media and its subfolders and deletes each matched file that has
                // its archive attribute set.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                // Waits only for the Media pass.
                this.Remove_Process.WaitForExit();
                // Another exact file name used as a fragment, searched first under System32 and
                // then under SysWOW64.
                this.component_Removed = "Spux.ptxml";
                this.folder_Removed = "Windows\\System32";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the System32 search for "Spux.ptxml".
                this.Remove_Process.Start();
                // Same fragment, searched under SysWOW64.
                this.folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                // The fragment contains a space. It sits inside the quoted WHERE pattern, so WHERE
                // receives the single pattern "*Speech Recognition.lnk*". The tokens=* option then
                // keeps the whole path, spaces included, as one %X.
                this.component_Removed = "Speech Recognition.lnk";
                this.folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu";
                // Searches the shared Start Menu folder under ProgramData and all its subfolders
                // for files whose name contains the shortcut text.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the ProgramData Start Menu search.
                this.Remove_Process.Start();
                // Switches back to the directory pattern for the default user's Start Menu. DIR
                // /A:D lists directories only, so a path is removed here only if a directory path
                // contains "Speech Recognition.lnk". A file with that name in this folder is not
                // listed by this step.
                this.folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Starts the directory pass for the default user's Start Menu.
                this.Remove_Process.Start();
                // Same text, searched as a substring of every directory path below
                // Windows\ServiceProfiles.
                this.folder_Removed = "Windows\\ServiceProfiles";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Starts the ServiceProfiles pass.
                this.Remove_Process.Start();
                // Waits for the ServiceProfiles pass. From here on, every remaining step works on
                // the registry.
                this.Remove_Process.WaitForExit();
                // The first of many fragments searched as key names under Classes. Because the
                // pattern is *fragment*, a key whose name wraps the fragment in braces, or carries
                // it after a prefix, also matches. Every matching key is deleted together with its
                // subkeys, at any depth below Classes.
                this.component_Removed = "0655E396-25D0-11D3-9C26-00C04F8EF87C";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // Classes-search pattern: the root is HKEY_LOCAL_MACHINE\WR8_Software\Classes and
                // the pattern is "*<fragment>*". REG QUERY /S walks the whole Classes tree for
                // every such step, so each of these steps scans the full tree again.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the Classes search for this fragment and moves straight on to the next
                // one.
                this.Remove_Process.Start();
                // folder_Removed is assigned the same Classes root again. The value does not
                // change, but each step sets both fields before building its command.
                this.component_Removed = "C866CA3A-32F7-11D2-9602-00C04F8EE628";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the Classes search for "C866CA3A-…" without waiting.
                this.Remove_Process.Start();
                // Fragment matching ignores letter case, so upper or lower case hex digits in the
                // stored key name both match.
                this.component_Removed = "3918D75F-0ACB-41F2-B733-92AA15BCECF6";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the next Classes search.
                this.Remove_Process.Start();
                // Key names are matched as text only; nothing here checks what a matched key
                // contains before REG DELETE removes it.
                this.component_Removed = "455F24E9-7396-4A16-9715-7C0FDBE3EFE3";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Fourth Classes search since the previous wait.
                this.Remove_Process.Start();
                // Waits for the "455F24E9-…" search only. Commands started earlier in this group
                // are not tracked.
                this.Remove_Process.WaitForExit();
                // Begins the next group of Classes key-name searches.
                this.component_Removed = "4C6F940C-3CFE-11D2-9EE7-00C04F797396";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // A fragment with mixed letter case. REG QUERY /F without /C matches it against
                // key names regardless of case.
                this.component_Removed = "5FB7EF7D-DFF4-468a-B6B7-2FCBD188F994";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the "5FB7EF7D-…" search.
                this.Remove_Process.Start();
                this.component_Removed = "7013943A-E2EC-11D2-A086-00C04F8EF9B5";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the "7013943A-…" search.
                this.Remove_Process.Start();
                this.component_Removed = "715D9C59-4442-11D2-9605-00C04F8EE628";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Wait point; only the "715D9C59-…" search is guaranteed to have finished.
                this.Remove_Process.WaitForExit();
                this.component_Removed = "8DBEF13F-1948-4AA8-8CF0-048EEBED95D8";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Each of these steps starts its own REG QUERY over all of Classes, so searches
                // from the same group can list and delete keys at the same time.
                this.component_Removed = "90903716-2F42-11D3-9C26-00C04F8EF87C";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // If a key matches more than one fragment, only the first REG DELETE to reach it
                // succeeds; later attempts report that the key was not found and their loop
                // continues.
                this.component_Removed = "9185F743-1143-4C28-86B5-BFF14F20E5C8";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "947812B3-2AE1-4644-BA86-9E90DED7EC91";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the "947812B3-…" search.
                this.Remove_Process.WaitForExit();
                this.component_Removed = "96749377-3391-11D2-9EE3-00C04F797396";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // SetACL is given the exact path REG QUERY printed, beginning with
                // HKEY_LOCAL_MACHINE, with -ot reg for a registry key.
                this.component_Removed = "9EF96870-E160-4792-820D-48CF0649E4EC";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Starts another Classes search as soon as the previous one has been launched.
                this.component_Removed = "A8C680EB-3D32-11D2-9EE7-00C04F797396";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "A910187F-0C7A-45AC-92CC-59EDAFB77B53";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the "A910187F-…" search.
                this.Remove_Process.WaitForExit();
                this.component_Removed = "AB1890A0-E91F-11D2-BB91-00C04F8EE6C0";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Lower-case letters in the middle of the fragment do not affect matching, because
                // /F ignores case.
                this.component_Removed = "C79A574C-63BE-44b9-801F-283F87F898BE";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "C9E37C15-DF92-4727-85D6-72E5EEB6995A";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "D9F6EE60-58C9-458B-88E1-2F908FD7F87C";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the "D9F6EE60-…" search only.
                this.Remove_Process.WaitForExit();
                this.component_Removed = "E2AE5372-5D40-11D2-960E-00C04F8EE628";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // The owner and access changes use -rec cont_obj, so they reach every subkey of a
                // matched key before REG DELETE removes the whole branch.
                this.component_Removed = "EF411752-3736-4CB4-9C8C-8EF4CCB58EFE";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Starts after the "EF411752-…" search has been launched, without waiting for it.
                this.component_Removed = "4F414126-DFE3-4629-99EE-797978317EAD";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // This fragment differs from the earlier "96749377-…" one only in a single digit,
                // so it matches a different set of key names.
                this.component_Removed = "96749373-3391-11D2-9EE3-00C04F797396";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the "96749373-…" search before the name-based fragments that follow.
                this.Remove_Process.WaitForExit();
                // A text fragment, not a GUID. The dot is literal, so the pattern "*SAPI.Sp*"
                // matches key names containing "SAPI.Sp", such as that text followed by more
                // characters.
                this.component_Removed = "SAPI.Sp";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Differs from the previous fragment only in letter case. Because REG QUERY /F
                // ignores case, it matches the same key names, and this pass finds only what the
                // previous one has not yet removed. The previous pass was not waited on, so the
                // two can list the same key; the second REG DELETE then reports that the key is
                // missing.
                this.component_Removed = "SAPI.SP";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Matches any key name below Classes that contains "SAPIEngine" in any letter
                // case.
                this.component_Removed = "SAPIEngine";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Broadest search in the method: every key below WR8_Software\Microsoft, at any
                // depth, whose name contains "speech" in any letter case is deleted with its
                // subkeys. A key named exactly Speech matches, and so does any longer name with
                // those six letters inside it.
                this.component_Removed = "Speech";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the broad search under Microsoft, the last command started, before the
                // next group of Classes fragments.
                this.Remove_Process.WaitForExit();
                // Back to GUID fragments under the Classes root.
                this.component_Removed = "81796171-DF5F-4F1B-A80C-BE4715D3C6BB";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "DAC9F469-0C67-4643-9258-87EC128C5941";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "0D6417E3-866C-4959-9816-4BF5B85CDAD7";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Starts the "0D6417E3-…" search before this fragment's search is built.
                this.component_Removed = "4F4DB904-CA35-4A3A-90AF-C9D8BE7532AC";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the "4F4DB904-…" search.
                this.Remove_Process.WaitForExit();
                this.component_Removed = "F7B9271E-46D8-4B6A-B5CF-E6A4F7F49732";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Another dotted text fragment; the pattern "*MSASR.Text*" needs the literal dot
                // between the two words.
                this.component_Removed = "MSASR.Text";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "3140F5B6-093F-4F94-9141-5DF9EE10BC27";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Digits and letters in any case; a key name containing this text in upper or
                // lower case matches.
                this.component_Removed = "90BE9587-37b7-477C-81A7-BA7C5C40FF81";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the "90BE9587-…" search.
                this.Remove_Process.WaitForExit();
                this.component_Removed = "99EB9580-04EC-4B4C-99F5-52B616D444D9";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "CC48A47F-EFD6-4925-A515-28C40C5A78B6";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Starts without waiting, like every step between two WaitForExit calls.
                this.component_Removed = "B5965ACC-842D-4ABE-A618-9292BB3EE666";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "BB89EB37-081E-4F5D-BA35-8D636BB47440";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the "BB89EB37-…" search.
                this.Remove_Process.WaitForExit();
                this.component_Removed = "D66949A0-C766-48D7-B2C6-4A85382BE9C1";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "2B20FE1A-1B2C-4DC5-8595-616B0E182FD1";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // The SetACL path comes straight from REG QUERY output, so a matched key anywhere
                // below Classes, however deep, is handled the same way.
                this.component_Removed = "12D73610-A1C9-11D3-BC90-00C04F72DF9F";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "1B2AFB92-0B5E-4A30-B5CC-353DB4F9E150";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the "1B2AFB92-…" search.
                this.Remove_Process.WaitForExit();
                this.component_Removed = "2D12DD17-6C4E-456E-A953-D210E3C64176";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "3BEE4890-4FE9-4A37-8C1E-5E7E12791C1F";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Fragments are not sorted or deduplicated; each assignment runs its own full
                // search.
                this.component_Removed = "41B89B6B-9399-11D2-9623-00C04F8EE628";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // This fragment is searched under Classes here and, later, under Internet
                // Explorer\ActiveX Compatibility.
                this.component_Removed = "47206204-5ECA-11D2-960F-00C04F8EE628";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the "47206204-…" Classes search.
                this.Remove_Process.WaitForExit();
                this.component_Removed = "73AD6842-ACE0-45E8-A4DD-8795881A2C2A";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "777B6BBD-2FF2-11D3-88FE-00C04F8EF9B5";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Mixed-case GUID fragment; matching ignores case.
                this.component_Removed = "9CDAEA40-A7D3-4cc5-AED0-B5E35AD0F169";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "D36D2090-4DF3-4bd4-A22F-0D91975F7964";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the "D36D2090-…" search.
                this.Remove_Process.WaitForExit();
                this.component_Removed = "B1E29D59-A675-11D2-8302-00C04F8EE6C0";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Starts another full walk of Classes for this fragment.
                this.component_Removed = "D2C13906-51EF-454e-BC67-A52475FF074C";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "D6AD10F3-70AB-41E1-96B3-4C36E35D333C";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "DA93E903-C843-11D2-A084-00C04F8EF9B5";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the "DA93E903-…" search.
                this.Remove_Process.WaitForExit();
                this.component_Removed = "DC626A64-D684-4627-83CB-44420ABDBD1A";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "F3D3F924-11FC-11D3-BB97-00C04F8EE6C0";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "0D722F1A-9FCF-4E62-96D8-6DF8F01A26AA";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Fourth Classes search in this group.
                this.component_Removed = "C23FC28D-C55F-4720-8B32-91F73C2BD5D1";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the "C23FC28D-…" search.
                this.Remove_Process.WaitForExit();
                this.component_Removed = "0F92030A-CBFD-4AB8-A164-FF5985547FF6";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "CF3D2E50-53F2-11D2-960C-00C04F8EE628";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "1B57B2A1-E763-4676-9064-297F1B413632";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Starts the "CA0AC604-…" search.
                this.component_Removed = "CA0AC604-8EF2-448A-AE97-62A2C2CC3C46";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the "CA0AC604-…" search.
                this.Remove_Process.WaitForExit();
                this.component_Removed = "66EC5C50-45B7-48cd-81D6-20A712011AD1";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Also contains "Speech", but this search runs under Classes, which the broad
                // "Speech" search under WR8_Software\Microsoft did not cover.
                this.component_Removed = "SpeechUX";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // The dot before "exe" is literal, so only key names containing "SapiSvr.exe"
                // match.
                this.component_Removed = "SapiSvr.exe";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "1BA21EC2-FC80-4515-AAAB-F5766A4B88BC";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the "1BA21EC2-…" search.
                this.Remove_Process.WaitForExit();
                this.component_Removed = "58E3C745-D971-4081-9034-86E34B30836A";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // This fragment mixes upper- and lower-case hex digits; matching ignores the
                // difference.
                this.component_Removed = "139D8403-E74F-41d2-B103-8790C5C7A517";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Text fragment with a literal dot; key names containing "STSInproc.Speech" match.
                this.component_Removed = "STSInproc.Speech";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Written in lower case. /F matching ignores case, so keys that store this text in
                // upper case match as well. The same fragment in upper case is searched later
                // under a different root.
                this.component_Removed = "dcbd6fa8-032f-11d3-b5b1-00c04fc324a1";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the lower-case "dcbd6fa8-…" search.
                this.Remove_Process.WaitForExit();
                // More lower-case GUID fragments; they match stored names in either case.
                this.component_Removed = "1443904b-34e4-40f6-b30f-6beb81267b80";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "d3339fcf-96b5-45fc-b257-97618f632f00";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "4bd5c26a-b267-4c76-9800-b5d31ac24d80";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // This fragment is searched again in a later group of this method.
                this.component_Removed = "20ABAFEE-2077-4BEF-AB6F-52593B8E6CA3";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the "20ABAFEE-…" search.
                this.Remove_Process.WaitForExit();
                this.component_Removed = "4B346BA0-2265-4846-AD95-BC77586A5E82";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // This fragment is searched again in a later group.
                this.component_Removed = "CF864B68-9E8A-46A5-BFD7-9CB50F993311";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "EDF6970E-4557-4BC5-86C2-C7E52A06B27F";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "FDE2DC4F-2D9E-4632-A989-68712CDB4B45";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the "FDE2DC4F-…" search.
                this.Remove_Process.WaitForExit();
                // This fragment is searched again two steps later in the same group.
                this.component_Removed = "A55DC428-CB05-4E31-BBE1-4AC9257101FC";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "22FE8E9E-1B49-45E4-AC1C-5D7EE2ADA429";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Same fragment as two steps earlier. Both searches run in the same group without
                // a wait between them, so the second REG QUERY may list keys the first is still
                // deleting. REG DELETE then fails for those keys and the loop continues. When
                // nothing matches any more, this step deletes nothing.
                this.component_Removed = "A55DC428-CB05-4E31-BBE1-4AC9257101FC";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Repeats a fragment from an earlier group. Only keys that still exist when this
                // REG QUERY runs are listed.
                this.component_Removed = "CF864B68-9E8A-46A5-BFD7-9CB50F993311";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the repeated "CF864B68-…" search.
                this.Remove_Process.WaitForExit();
                // Repeats "EDF6970E-…" from an earlier group; a second pass finds nothing if the
                // first one completed.
                this.component_Removed = "EDF6970E-4557-4BC5-86C2-C7E52A06B27F";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Repeats "20ABAFEE-…" from an earlier group under the same Classes root.
                this.component_Removed = "20ABAFEE-2077-4BEF-AB6F-52593B8E6CA3";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "C64501F6-E6E6-451f-A150-25D0839BC510";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "EB2114C0-CB02-467A-AE4D-2ED171F05E6A";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Waits for the "EB2114C0-…" search. The final group follows, and it is the only
                // group that mixes several registry roots and value deletions.
                this.Remove_Process.WaitForExit();
                // The upper-case form of the fragment searched earlier in lower case. Here it runs
                // against a different root, Microsoft\CTF\TIP, so it removes matching keys in that
                // subtree.
                this.component_Removed = "DCBD6FA8-032F-11D3-B5B1-00C04FC324A1";
                // A narrower root than Classes; only keys below CTF\TIP are searched.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\CTF\\TIP";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // This fragment was searched under Classes earlier. This step searches key names
                // below the Explorer ControlPanel\NameSpace key.
                this.component_Removed = "58E3C745-D971-4081-9034-86E34B30836A";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "sapisvr";
                // The root is in the WR8_Default hive rather than WR8_Software, so this step finds
                // keys only while a hive is present at HKEY_LOCAL_MACHINE\WR8_Default.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Default\\AppEvents\\Schemes\\Apps";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.component_Removed = "13480a22-d79f-4334-9d32-aa239398ad3c";
                // Searches below the WR8_System hive and names ControlSet001 explicitly, so keys
                // under any other numbered control set are not searched.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Here component_Removed is the name of one registry value, not a key-name
                // fragment, and folder_Removed is the key that holds it.
                this.component_Removed = "87C817672267397D_Speech_Recognition_lnk_x86.lnk";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                // Value-deletion pattern: there is no FOR loop and no search. SetACL changes the
                // owner and adds the access entry on the whole InboxApp key, with -rec cont_obj
                // extending both to every subkey, not just the single value. REG DELETE "<key>" /F
                // /V "<name>" then removes only the value with exactly that name and leaves the
                // key and its other values. If the value does not exist, REG DELETE reports an
                // error and the step ends.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F /V \"",
                    this.component_Removed,
                    "\""
                });
                // Starts the removal of the x86-named value.
                this.Remove_Process.Start();
                // The second value name in the same InboxApp key; it differs from the previous one
                // only in its ending.
                this.component_Removed = "87C817672267397D_Speech_Recognition_lnk_amd64.lnk";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F /V \"",
                    this.component_Removed,
                    "\""
                });
                // Starts the removal of the amd64-named value.
                this.Remove_Process.Start();
                // The same fragment searched under Classes earlier, now searched as key names
                // below Internet Explorer\ActiveX Compatibility.
                this.component_Removed = "47206204-5ECA-11D2-960F-00C04F8EE628";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Internet Explorer\\ActiveX Compatibility";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Another fragment already searched under Classes, now matched below ActiveX
                // Compatibility.
                this.component_Removed = "3BEE4890-4FE9-4A37-8C1E-5E7E12791C1F";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Internet Explorer\\ActiveX Compatibility";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // Used first as a value name under NameSpace and then, unchanged, as a key-name
                // fragment under Classes in the next step.
                this.component_Removed = "D17D1D6D-CC3F-4815-8FE3-607E7D5D10B3";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                // Deletes the value named exactly "D17D1D6D-…" from the NameSpace key. /V takes
                // the value name literally, without wildcards. The SetACL calls still act on the
                // whole NameSpace key and its subkeys.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F /V \"",
                    this.component_Removed,
                    "\""
                });
                this.Remove_Process.Start();
                // Only folder_Removed is reassigned. component_Removed still holds "D17D1D6D-…"
                // from the previous step, so this Classes search uses that fragment.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Last Start of the method.
                this.Remove_Process.Start();
                // Waits only for the final Classes search. Commands started in this last group
                // before it are not tracked and may still be running when the method reports
                // progress.
                this.Remove_Process.WaitForExit();
                // Close releases the resources Remove_Process holds for the process it tracks. It
                // does not stop commands still running. The catch path skips it.
                this.Remove_Process.Close();
            }
            catch (Exception)
            {
                // Handles any exception raised while building arguments or starting a process, for
                // example an empty program name in StartInfo or a program that cannot be launched.
                // Steps after the failing one never run, and commands already launched keep going.
                this.RemoverApply_Error();
            }
            // Runs after both the normal path and the catch path, so the caller gets a progress
            // report either way. The value passed is totalCompo, which this method never changes.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
