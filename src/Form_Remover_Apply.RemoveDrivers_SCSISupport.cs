/*
 * Strips a fixed set of SCSI-related driver components from a mounted offline Windows image and
 * from its registry by running fifty cmd jobs one after another through the shared Remove_Process.
 * For each of five name fragments, the same ten jobs run in the same order. Two jobs delete
 * matching folders, four delete matching files under the mount folder, and four delete matching
 * registry keys under HKLM\WR8_Software and HKLM\WR8_System. Before each delete, the items found
 * are handed to SetACL so the Administrators group owns them and has full control. The fields
 * component_Removed and folder_Removed hold the current name and location, and each command string
 * is built from them just before it is started. Progress is reported once at the end whether or
 * not a step threw.
 */
using System;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs synchronously and blocks until every job has finished, so it belongs on a worker
        /// thread, the one behind bGW_RemoverApply, rather than the UI thread. Remove_Process must
        /// already be set up to run the command interpreter, because every Arguments value here is
        /// cmd syntax starting with /C. The two paths WR8_MountFolder and Folder_Apps must be set
        /// before the call.
        /// </summary>
        private void RemoveDrivers_SCSISupport()
        {
            // Both locals live only inside this method. They are filled solely in the catch block,
            // and nothing after it reads them.
            Exception ex = null;
            string errorMessage = null;
            // A single try covers all fifty jobs, so an exception from any Start or WaitForExit
            // call skips every later job, including the other components. Failures inside cmd,
            // such as a SetACL or DEL error, do not throw and do not stop the sequence.
            try
            {
                // component_Removed is a member of the form and is shared by every command below.
                // Each block reads it at the moment its string is built, so the name must be
                // assigned before the folder blocks of its group. The field keeps its last value,
                // "scsiport", after the method returns.
                component_Removed = "scsidev";
                // This path is relative. It is joined as WR8_MountFolder + "\" + folder_Removed,
                // so it points inside the mounted image and not at the running system.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // The FOR /F loop runs the quoted command to completion and then treats each
                // output line as one item; "tokens=* delims= " keeps the whole line, spaces
                // included, in %X. With WR8_MountFolder "C:\M" the inner command is DIR /A:D /B /S
                // "C:\M\Windows\System32\DriverStore\FileRepository" | findstr /C:"scsidev", where
                // ^ keeps the pipe inside the FOR. The single % in %X works because this runs from
                // a cmd /C line and not from a batch file. For each line the loop runs SetACL
                // twice, then RD, with & running each part even when the previous one fails.
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Start reads StartInfo at the moment of the call and launches a new cmd. Changing
                // Arguments afterwards does not affect the process already running. The wait
                // that follows lets this job end before the next one starts.
                Remove_Process.Start();
                // The exit code is never read. A search that finds nothing leaves the DO part
                // unrun and counts the same as a successful delete.
                Remove_Process.WaitForExit();
                // DIR /S lists every folder below WinSxS at any depth. findstr then keeps any line
                // whose full printed path contains the name, mount folder included. So a folder
                // nested inside a matching folder is also listed, and by the time its turn comes
                // the parent's RD /S may already have removed it.
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Uses the same template as the FileRepository job. Only folder_Removed differs,
                // and Arguments is rebuilt because the earlier string was built from the older
                // folder value.
                Remove_Process.Start();
                // WaitForExit blocks on the process started last, which is the WinSxS folder
                // job, and that marks the end of the folder phase for this component. There is no
                // timeout, so a cmd that never ends keeps this method waiting.
                Remove_Process.WaitForExit();
                // From here the search moves from whole folders to single files. WHERE /r matches
                // the wildcard against file names only, so a folder name containing the fragment
                // does not match in these jobs.
                folder_Removed = "Windows\\Inf";
                // WHERE /r "<mount>\Windows\Inf" "*scsidev*" prints the full path of each matching
                // file at any depth. When nothing matches, WHERE writes only to stderr, so the FOR
                // loop gets no lines and runs nothing. SetACL is called with -ot file, and DEL /F
                // /Q /A:A then removes the file quietly, even if read-only, but DEL's /A:A selects
                // only files that have the archive attribute set.
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the Inf job for the first component. The string it runs was built just
                // above from the current folder_Removed.
                Remove_Process.Start();
                // The wait keeps this job and the next apart. Both use the same Process object,
                // and the next job sets Arguments before starting.
                Remove_Process.WaitForExit();
                // The same file pattern is used here as for Inf. The recursive WHERE also searches
                // any subfolders under Drivers.
                folder_Removed = "Windows\\System32\\Drivers";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the Drivers job with the wildcard "*scsidev*", so any file whose name
                // contains the fragment anywhere is deleted, not only exact driver names.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // DriverStore contains FileRepository, so this recursive search also walks any
                // matching folder from the first phase that still exists when it runs. Both the
                // FileRepository and the WinSxS folder jobs were awaited.
                folder_Removed = "Windows\\System32\\DriverStore";
                // Uses the file template. Any matching file left in the FileRepository tree after
                // the first job is caught by this broader pass.
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // This is the fourth file-phase job for the first component. Its target is the
                // whole DriverStore tree.
                Remove_Process.Start();
                // The wait ensures that all deletions in DriverStore are done before the Manifests
                // search lists files.
                Remove_Process.WaitForExit();
                // WinSxS\Manifests is searched again for files here. The earlier WinSxS job
                // matched only folder names, so matching manifest files could survive that pass.
                folder_Removed = "Windows\\WinSxS\\Manifests";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the last file job for "scsidev", the one over WinSxS\Manifests.
                Remove_Process.Start();
                // This ends the file phase. As before, each job, the Manifests one last, is
                // awaited before the registry phase begins.
                Remove_Process.WaitForExit();
                // Registry paths are not joined with WR8_MountFolder. They name keys under
                // HKLM\WR8_Software and HKLM\WR8_System directly. If those keys do not exist, REG
                // QUERY prints no key lines and this job deletes nothing.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY with /S searches every subkey, /K matches key names only and not
                // values or data, and /F "*scsidev*" uses wildcards, so a key whose name contains
                // the fragment anywhere below Winners is selected. Each printed line is passed to
                // SetACL with -ot reg, and then REG DELETE /F removes that key and everything
                // under it without prompting.
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the Winners registry job. Because REG DELETE removes whole subtrees,
                // later lines from the same query that lie under an already deleted key just fail.
                Remove_Process.Start();
                // The wait ensures this job ends before the Setup job starts. All registry jobs
                // run one at a time, in the same order as the file jobs.
                Remove_Process.WaitForExit();
                // This is the same registry template aimed at the Setup branch of the WR8_Software
                // hive.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the Setup registry search for the first component.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Only the Services branch of ControlSet001 is searched for the first four
                // components. For "scsiport" the whole ControlSet001 is searched.
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the Services search. Any key under Services whose name contains the
                // fragment is deleted together with its subkeys.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // DriverDatabase is the last of the four registry locations searched for each
                // component.
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // This is the final job for "scsidev". The next one begins only after it exits.
                Remove_Process.Start();
                // After this wait, all ten jobs for the first component are done, and the shared
                // fields are reassigned for the next one.
                Remove_Process.WaitForExit();
                // The second component repeats the same ten jobs. folder_Removed must be set back
                // to FileRepository on the next line; otherwise the folder template would be built
                // with the last registry path.
                component_Removed = "c_scsiadapter";
                // Returning to FileRepository matters because the next string is the
                // folder-deleting template, and it joins this value with WR8_MountFolder.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Starts the folder search for "c_scsiadapter" in FileRepository. findstr /C:
                // treats the fragment as a literal and, without /I, matches it case-sensitively.
                Remove_Process.Start();
                // Waits for the FileRepository folder job to end before the WinSxS search starts.
                Remove_Process.WaitForExit();
                // This is the second folder job for this component.
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Starts the WinSxS folder search. With thousands of folders in WinSxS this job
                // can take a long time, and WaitForExit has no timeout.
                Remove_Process.Start();
                // Waits until the WinSxS job for "c_scsiadapter" has finished.
                Remove_Process.WaitForExit();
                // The four file jobs for the second component follow in the same order as before:
                // Inf, Drivers, DriverStore, Manifests.
                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the Inf file search for "*c_scsiadapter*".
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Drivers file search for the second component.
                folder_Removed = "Windows\\System32\\Drivers";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the Drivers job. The deleted files are those inside the mounted image,
                // not those of the running system.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the DriverStore file pass for the second component.
                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the DriverStore file job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the Manifests file pass for the second component.
                folder_Removed = "Windows\\WinSxS\\Manifests";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the last file job for "c_scsiadapter".
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The registry phase for the second component uses the same four keys as for the
                // first.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the Winners key search for "*c_scsiadapter*".
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Setup branch search for the second component.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the Setup key job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Services branch search for the second component.
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the Services key job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // DriverDatabase search, the last job for the second component.
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the final registry job for "c_scsiadapter".
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This fragment is used as given. It is literal text for findstr /C:, while WHERE
                // and REG wrap it in * wildcards, and in those patterns its dots are plain
                // characters.
                component_Removed = "windows.s..rt_driver.resources";
                // Reset to FileRepository to start the third component's folder jobs.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Starts the FileRepository folder search for the third fragment.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // WinSxS folder search for the third fragment.
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Starts the WinSxS folder job for the third fragment.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // File jobs for the third fragment begin with Inf.
                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the Inf file job with the pattern "*" + fragment + "*".
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Drivers file search for the third fragment.
                folder_Removed = "Windows\\System32\\Drivers";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the Drivers file job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // DriverStore file search for the third fragment.
                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the DriverStore file job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Manifests file search for the third fragment.
                folder_Removed = "Windows\\WinSxS\\Manifests";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the last file job for the third fragment.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The registry phase for the third fragment begins at the Winners key.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the Winners registry job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Setup branch search for the third fragment.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the Setup registry job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Services branch search for the third fragment.
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the Services registry job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // DriverDatabase search for the third fragment.
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the last job for the third fragment.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the fourth fragment. As with the third, its text is literal for findstr,
                // and only the added * are wildcards for WHERE and REG.
                component_Removed = "windows.s..se.scsi_port_driver";
                // Reset to FileRepository for the fourth fragment's folder jobs.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Starts the FileRepository folder job for the fourth fragment.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // WinSxS folder search for the fourth fragment.
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Starts the WinSxS folder job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Inf file search for the fourth fragment.
                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the Inf file job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Drivers file search for the fourth fragment.
                folder_Removed = "Windows\\System32\\Drivers";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the Drivers file job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // DriverStore file search for the fourth fragment.
                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the DriverStore file job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Manifests file search for the fourth fragment.
                folder_Removed = "Windows\\WinSxS\\Manifests";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the last file job for the fourth fragment.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The registry phase for the fourth fragment begins at Winners.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the Winners registry job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Setup branch search for the fourth fragment.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the Setup registry job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Services branch search for the fourth fragment.
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the Services registry job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // DriverDatabase search for the fourth fragment.
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the last job for the fourth fragment.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the last of the five fragments. It is short, so the wildcard and findstr
                // searches may also match longer names that contain it, including any name that
                // also contains one of the earlier fragments.
                component_Removed = "scsiport";
                // Reset to FileRepository for the folder jobs of "scsiport".
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Starts the FileRepository folder search for "scsiport".
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // WinSxS folder search for "scsiport".
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Starts the WinSxS folder job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Inf file search for "*scsiport*".
                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the Inf file job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Drivers file search for "*scsiport*".
                folder_Removed = "Windows\\System32\\Drivers";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the Drivers file job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // DriverStore file search for "*scsiport*".
                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the DriverStore file job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Manifests file search for "*scsiport*".
                folder_Removed = "Windows\\WinSxS\\Manifests";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                // Starts the last file job for "scsiport".
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The registry phase for "scsiport" begins at Winners.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the Winners registry job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Setup branch search for "scsiport".
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the Setup registry job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Unlike the other four fragments, this search starts at ControlSet001 itself. Any
                // key under any branch of that control set whose name contains "scsiport" is
                // deleted, Services included.
                folder_Removed = "HKLM\\WR8_System\\ControlSet001";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the ControlSet001-wide search. The wait that follows keeps it apart from
                // the DriverDatabase job.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // DriverDatabase search, the last of all fifty jobs.
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                // Starts the final job of the method.
                Remove_Process.Start();
                // Once this returns, every job has ended, so no cmd started here is still running.
                Remove_Process.WaitForExit();
                // Close runs only when all fifty jobs got through without an exception. It frees
                // the resources the Process object holds for the last process it started. On the
                // catch path it is not reached.
                Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                // The caught exception is kept in the local ex only so that its Message can be
                // read below.
                ex = ex2;
                // Copies the current errorMessage before it is overwritten; at this point that
                // value is still the one set at declaration.
                object text = errorMessage;
                // errorMessage is still null here, and string.Concat treats null as empty. The result is
                // therefore just ex.Message.
                errorMessage = string.Concat(new object[]
                {
                    text,
                    ex.Message,
                    ""
                });
                // Takes no arguments, so it receives neither ex nor errorMessage from this method.
                // Any remaining jobs are not run after it returns.
                RemoverApply_Error();
            }
            // Runs after both the normal path and the catch, so the worker reports totalCompo even
            // when some jobs never ran. totalCompo is not changed here.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
