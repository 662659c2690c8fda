/*
 * Deletes directories, files and registry keys whose paths or names contain each of a fixed set of
 * strings. It works first in the offline image under WR8_MountFolder and then, if
 * ActivateBootMount is checked, in the one under WR8_MountBootFolder. For each pass it sets
 * component_Removed and folder_Removed and builds a cmd /C line that lists matches and, per match,
 * takes ownership, grants full control and deletes. It then runs that line on the shared
 * Remove_Process and waits. Passes run strictly in sequence, so each sees only what earlier ones
 * left. An exception skips the remaining passes and calls RemoverApply_Error; totalCompo is then
 * reported to bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;
namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Wraps the Folder_Apps field in double quotes so the tool folder is not split at its
        /// spaces. Callers append \SetACL.exe after the closing quote. With Folder_Apps set to
        /// C:\My Tools, the command text becomes "C:\My Tools"\SetACL.exe, which cmd reads as one
        /// path because a quoted run and an unquoted run with no space between them form a single
        /// token.
        /// </summary>
        private string QuotedAppsFolder()
        {
            // Nothing inside Folder_Apps is escaped, so the result is one well-formed quoted path
            // only while Folder_Apps itself contains no double quote.
            return "\"" + Folder_Apps + "\"";
        }

        /// <summary>
        /// Runs 118 shell passes in a fixed order. The main image gets eight per string: WinSxS
        /// folders, WinSxS files, FileRepository folders, Inf files, DriverStore files, then three
        /// registry roots. The boot image gets nine per string. Within one string, folders go
        /// before files and files before keys, so a file pass only meets files whose folders did
        /// not match. Nothing reads the shells' exit codes or output; only an exception raised on
        /// the .NET side reaches the catch.
        /// </summary>
        private void RemoveDrivers_NetworkEthernetBroadcom()
        {
            // The application folder is quoted so a path with spaces stays one token for cmd.
            string Folder_Apps = QuotedAppsFolder();
            // Compared with ActivateBootMount.Checked further down; because it is true, the
            // boot-image part runs exactly when that box is checked.
            bool enabled = true;
            // ex and exta stay null on the success path; only the catch assigns them.
            Exception ex = null;
            string exta = null;
            // One try spans every pass of both images, so an exception from any Start or
            // WaitForExit, or from reading the checkbox, lands in the single catch below.
            try
            {
                // --------------------------------
                // REMOVE NETWORKING DRIVERS #1
                // --------------------------------
                component_Removed = "net44";

                // WinSxS
                folder_Removed = @"Windows\WinSxS";
                // Folder pass. DIR /A:D /B /S prints the full path of every directory under the
                // target, one per line, hidden ones included. findstr /C: keeps the lines that
                // contain the component string as a literal, case-sensitive substring of that
                // whole path. FOR /F with tokens=* hands each kept line to %X with only leading
                // spaces removed, so paths with inner spaces arrive whole. The single % is the
                // form cmd /C expects outside a batch file, and ^| keeps the pipe inside the
                // listed command instead of ending the FOR.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // For each hit the DO part chains commands with &, so each one runs even when the
                // one before it fails. SetACL makes S-1-5-32-544, the well-known built-in
                // Administrators SID, owner of %X and, through -rec cont_obj, of everything below
                // it. A second SetACL grants that group full control, then RD /S /Q removes the
                // tree without a prompt. Ownership comes first because an object's owner may
                // always rewrite its access list.
                Remove_Process.Start();
                // WaitForExit has no timeout: it blocks until the shell and its whole FOR loop
                // end. The file pass below therefore only ever sees what this folder pass left in
                // place.
                Remove_Process.WaitForExit();
                // WinSxS is searched a second time, now for files whose own names carry the
                // string.
                folder_Removed = @"Windows\WinSxS";
                // File pass. WHERE /r walks the tree and prints the full path of each file whose
                // name matches *net44*; the pattern is tested against the file name only, not the
                // folder path as in the folder pass. Because matching folders are already gone,
                // the hits here are files with the string in their own name that sit in folders
                // whose paths did not match.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // Starting again binds Remove_Process to this new shell. The folder pass started
                // above has already ended, because it was awaited.
                Remove_Process.Start();
                // DEL /F also removes read-only files and /Q skips confirmation. /A:A restricts
                // DEL to files that have the archive attribute set, so a matching file with that
                // attribute cleared is listed and re-permissioned but not deleted.
                Remove_Process.WaitForExit();

                // DriverStore
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // Folder pass on DriverStore\FileRepository. Removing a matching directory takes
                // every file inside it, so FileRepository has no file pass of its own; the
                // DriverStore file pass further down walks it.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Worked example: with WR8_MountFolder C:\Mount, DIR lists everything under
                // C:\Mount\Windows\System32\DriverStore\FileRepository. A line such as
                // ...\FileRepository\a_net44_b passes findstr, and so does every subdirectory
                // beneath it, since their paths contain the same text. The mount path must not
                // itself contain the string, or every directory under it would match.
                Remove_Process.Start();
                // FOR /F collects the whole listing before running any DO part, so subfolders of
                // an already removed folder are still visited. Their SetACL and RD calls fail on
                // the missing path, and & carries on with the next line.
                Remove_Process.WaitForExit();

                // Windows\Inf gets only a file pass; a directory there whose name carries the
                // string is not removed, though matching files inside it are.
                folder_Removed = @"Windows\Inf";
                // Example: WHERE /r tests *net44* against each file name, so a file such as
                // C:\Mount\Windows\Inf\net44.inf would be listed, while a file that merely sits
                // inside a folder named net44 would not.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // For a single file, -rec cont_obj has no children to walk, so each SetACL call
                // touches only the one path in %X.
                Remove_Process.Start();
                // Without this wait, the next Start would launch the DriverStore shell while this
                // one was still deleting, because Start does not wait for a previous process on
                // the same object.
                Remove_Process.WaitForExit();

                // The DriverStore file pass covers the whole DriverStore, including
                // FileRepository. It can therefore reach the same files as the folder pass above,
                // which has already ended, so only what it left behind is found.
                folder_Removed = @"Windows\System32\DriverStore";
                // The string is wrapped as *net44*, so WHERE treats it as a wildcard match
                // anywhere in the file name rather than as an exact name.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // The Arguments string is built from component_Removed and folder_Removed at the
                // moment of assignment. Changing either field after that assignment would not
                // change the shell started here.
                Remove_Process.Start();
                // After this wait no file pass for net44 remains in the main image; only the
                // registry passes follow for this string.
                Remove_Process.WaitForExit();

                // Registry
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                // Registry pass. REG QUERY /S walks every subkey of the given path, and /K with /F
                // "*net44*" limits the output to keys whose own name matches. Each printed key
                // path becomes %X. The path is absolute under HKLM and does not use
                // WR8_MountFolder, so it only resolves while a hive is loaded under
                // HKLM\WR8_Software.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // SetACL runs with -ot reg here, so ownership and the full-control entry are set
                // on the key and, through -rec cont_obj, on its subkeys. REG DELETE /F then
                // removes the key and everything beneath it without a prompt.
                Remove_Process.Start();
                // REG QUERY /S prints a parent key before its subkeys, so once the parent is
                // deleted, later lines for its children name keys that are gone. Those calls fail,
                // and the loop moves on.
                Remove_Process.WaitForExit();
                // Services is searched only under ControlSet001, so a matching service key under
                // any other control set in that hive stays in place.
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                // Example: a key HKLM\WR8_System\ControlSet001\Services\net44 would match *net44*,
                // as would a key at any depth below Services whose own name contains net44; it is
                // removed together with all its values and subkeys.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // If HKLM\WR8_System is not loaded, REG QUERY writes its error to stderr. FOR /F
                // reads only stdout, so it gets no lines and nothing is changed, and no exception
                // reaches this code.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // DriverDatabase is the last of the three registry roots searched for each string
                // in the main image.
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // /K makes REG test the pattern against key names only; value names and value data
                // are not searched, so a value that mentions net44 under an unmatched key stays.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This ends the eight passes for net44; the same eight run next for netk57, with
                // only component_Removed changed.
                Remove_Process.WaitForExit();

                // --------------------------------
                // REMOVE NETWORKING DRIVERS #2
                // --------------------------------
                component_Removed = "netk57";

                // WinSxS
                folder_Removed = @"Windows\WinSxS";
                // The netk57 block repeats the eight steps with a new component_Removed. Because
                // netk57 is a substring of netk57x, this block also removes folders, files and
                // keys named with netk57x. That leaves the later netk57x block only what was not
                // deleted here.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // When nothing matches, FOR /F receives no lines and runs no DO part, so the shell
                // exits at once and the method moves straight to the next pass.
                Remove_Process.Start();
                // Every wait is unbounded, so a shell that never ends keeps this method here
                // indefinitely. /Q on RD and DEL and /F on REG DELETE keep those commands from
                // waiting for an answer.
                Remove_Process.WaitForExit();
                // folder_Removed is assigned again even though its value is unchanged; each pass
                // sets both fields it reads, so passes can be reordered without inheriting a stale
                // path.
                folder_Removed = @"Windows\WinSxS";
                // Example: a WinSxS file named x_netk57x_y matches *netk57*, so it is removed in
                // this block rather than in the netk57x one.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // Both WinSxS passes for netk57 have ended here; DriverStore work begins with the
                // folder pass.
                Remove_Process.WaitForExit();

                // DriverStore
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // FileRepository folder pass for netk57. findstr is case-sensitive, so a directory
                // whose path spells the string only in another letter case is not listed here.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // After this wait the repository holds no directory whose path still contains
                // netk57, unless SetACL or RD failed. The DriverStore file pass then only meets
                // files outside such directories.
                Remove_Process.WaitForExit();

                // The search root is always WR8_MountFolder joined to folder_Removed with one
                // backslash. For example, C:\Mount and Windows\Inf give C:\Mount\Windows\Inf.
                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // Each Start launches a new shell with the Arguments just assigned.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                // DriverStore file pass for netk57. It walks all of System32\DriverStore,
                // including FileRepository and any other subfolders.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // Files for netk57 are finished; the registry passes below do not depend on them
                // and run against the loaded hives.
                Remove_Process.WaitForExit();

                // Registry
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                // Software hive pass for netk57. Every key at any depth under Setup whose name
                // contains netk57 is listed and deleted.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // An exception from Start, such as a missing executable, would surface here and
                // jump to the catch with the netk57 registry work unfinished.
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                // Services pass for netk57; a service key named with netk57x also matches *netk57*
                // and goes here.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Each & in the DO part runs regardless of the previous result, so a failed SetACL
                // does not prevent the REG DELETE attempt on the same key.
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // DriverDatabase pass for netk57, the last registry root for this string.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This closes the netk57 block; no state besides the two string fields and the
                // image contents carries over into the next block.
                Remove_Process.WaitForExit();

                // --------------------------------
                // REMOVE NETWORKING DRIVERS #3
                // --------------------------------
                component_Removed = "netb57v";

                // WinSxS
                folder_Removed = @"Windows\WinSxS";
                // netb57v block. Because netb57v is a prefix of netb57vx, findstr, WHERE *netb57v*
                // and REG /F *netb57v* all also match names containing netb57vx. Such items go in
                // this block.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Example: a WinSxS directory ...\x_netb57vx_y contains netb57v, so findstr keeps
                // its line and RD removes it in this pass.
                Remove_Process.Start();
                // Waiting here means the WHERE listing below starts only after RD has finished in
                // WinSxS.
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\WinSxS";
                // WinSxS file pass for netb57v.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // The wait ensures the FileRepository folder pass starts from a WinSxS tree that
                // is no longer changing.
                Remove_Process.WaitForExit();

                // DriverStore
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // FileRepository folder pass for netb57v; it removes whole directories, including
                // all the files they hold.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // Folder removal for netb57v is complete in both WinSxS and FileRepository.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                // Inf file pass for netb57v, searched recursively from Windows\Inf.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // Windows\Inf has no folder pass, so only matching file names there are handled.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                // DriverStore file pass for netb57v; it can reach files in FileRepository whose
                // folders did not match.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // Each file found has its owner and access list set before DEL runs, so files that
                // only the system could change can still be deleted.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                // Software Setup pass for netb57v; keys named with netb57vx match too.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // The key path passes through FOR /F unchanged except for leading spaces, and %X
                // is quoted in each command, so key names with spaces stay whole.
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                // Services pass for netb57v.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Registry deletions take effect in the loaded hive; nothing in this method
                // unloads or saves it.
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // DriverDatabase pass for netb57v.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // The netb57v block is done. Anything named with netb57vx was already a match
                // here, which shapes what the next block can still find.
                Remove_Process.WaitForExit();

                // --------------------------------
                // REMOVE NETWORKING DRIVERS #4
                // --------------------------------
                component_Removed = "netb57vx";

                // WinSxS
                folder_Removed = @"Windows\WinSxS";
                // netb57vx block. Every name containing netb57vx also contains netb57v, so the
                // previous block already matched all of them. This block can only find items whose
                // deletion failed there, such as a file without the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // If the previous block removed everything, this folder pass lists nothing and the
                // shell ends immediately.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\WinSxS";
                // WinSxS file pass for netb57vx.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // The wait keeps this pass and the next strictly ordered on the shared
                // Remove_Process.
                Remove_Process.WaitForExit();

                // DriverStore
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // FileRepository folder pass for netb57vx.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // FileRepository folder work for netb57vx is done.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                // Inf file pass for netb57vx; the commands are joined with the same text as the
                // other Inf passes, only the line breaks in the source differ.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // The Inf pass for netb57vx has ended before the DriverStore pass starts.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                // DriverStore file pass for netb57vx.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // File work for netb57vx is done in the main image.
                Remove_Process.WaitForExit();

                // Registry
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                // Software Setup pass for netb57vx.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Registry passes use no mount folder; they address HKLM paths directly.
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                // Services pass for netb57vx.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // The Services pass must finish before DriverDatabase is queried, since the next
                // shell is started on the same object.
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // DriverDatabase pass for netb57vx.
                Remove_Process.StartInfo.Arguments = "/C " +
                     "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // End of the netb57vx block.
                Remove_Process.WaitForExit();

                // --------------------------------
                // REMOVE NETWORKING DRIVERS #5
                // --------------------------------
                component_Removed = "netk57x";

                // WinSxS
                folder_Removed = @"Windows\WinSxS";
                // netk57x block. As with netb57vx, every match here also contains netk57, which
                // the second block already handled, so only leftovers from that block remain to be
                // found.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Example: with C:\Mount, a directory line C:\Mount\Windows\WinSxS\a_netk57x_b
                // would already have passed findstr for netk57; it appears here only if that
                // earlier RD failed.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\WinSxS";
                // WinSxS file pass for netk57x.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // The WinSxS passes for netk57x are complete.
                Remove_Process.WaitForExit();

                // DriverStore
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // FileRepository folder pass for netk57x.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // The FileRepository folder pass has ended before the Inf pass begins.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                // Inf file pass for netk57x.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // The Inf pass for netk57x is complete.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                // DriverStore file pass for netk57x.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // File work for netk57x is finished; the registry passes follow.
                Remove_Process.WaitForExit();

                // Registry
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                // Software Setup pass for netk57x.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // The wait is required before the Services pass below starts on the same object.
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                // Services pass for netk57x.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // The Services pass must end before DriverDatabase is queried.
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // DriverDatabase pass for netk57x.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // End of the netk57x block; the remaining strings have no substring relation with
                // the earlier ones or with each other.
                Remove_Process.WaitForExit();

                // --------------------------------
                // REMOVE NETWORKING DRIVERS #6
                // --------------------------------
                component_Removed = "netbvbd";

                // WinSxS
                folder_Removed = @"Windows\WinSxS";
                // netbvbd block. No other string in the main image contains netbvbd or is
                // contained in it, so this block is the only place these items are matched.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // SetACL takes ownership of a matched directory and of its whole tree before RD
                // runs, so folders owned by the system can still be removed.
                Remove_Process.Start();
                // The wait keeps the WinSxS folder and file passes for netbvbd in order.
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\WinSxS";
                // WinSxS file pass for netbvbd.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // WinSxS work for netbvbd is complete.
                Remove_Process.WaitForExit();

                // DriverStore
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // FileRepository folder pass for netbvbd.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // The FileRepository folder pass for netbvbd has ended.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                // Inf file pass for netbvbd.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // The Inf pass for netbvbd has ended.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                // DriverStore file pass for netbvbd.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // File work for netbvbd is complete in the main image.
                Remove_Process.WaitForExit();

                // Registry
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                // Software Setup pass for netbvbd.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // The Software Setup pass must end before the Services pass starts.
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                // Services pass for netbvbd.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // The wait keeps the Services and DriverDatabase passes sequential.
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // DriverDatabase pass for netbvbd.
                Remove_Process.StartInfo.Arguments = "/C " +
                     "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // End of the netbvbd block.
                Remove_Process.WaitForExit();

                // --------------------------------
                // REMOVE NETWORKING DRIVERS #7
                // --------------------------------
                component_Removed = "netbxnd";

                // WinSxS
                folder_Removed = @"Windows\WinSxS";
                // netbxnd block, again matched only here among the main-image strings.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // The folder listing covers every directory under WinSxS, however deep, because of
                // DIR /S.
                Remove_Process.Start();
                // The wait ensures the WinSxS folder pass for netbxnd has ended before the file
                // pass starts.
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\WinSxS";
                // WinSxS file pass for netbxnd.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // The WinSxS file pass for netbxnd has ended.
                Remove_Process.WaitForExit();

                // DriverStore
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // FileRepository folder pass for netbxnd.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // The FileRepository folder pass for netbxnd has ended.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                // Inf file pass for netbxnd.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // The Inf pass for netbxnd has ended.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                // DriverStore file pass for netbxnd.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // File work for netbxnd is complete.
                Remove_Process.WaitForExit();

                // Registry
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                // Software Setup pass for netbxnd.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // The Software Setup pass must end before the next registry pass.
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                // Services pass for netbxnd.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // The Services pass for netbxnd has ended.
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // DriverDatabase pass for netbxnd.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // End of the netbxnd block.
                Remove_Process.WaitForExit();

                // --------------------------------
                // REMOVE NETWORKING DRIVERS #8
                // --------------------------------
                component_Removed = "netevbd";

                // WinSxS
                folder_Removed = @"Windows\WinSxS";
                // netevbd block, the last of the eight main-image strings. After its
                // DriverDatabase pass the object is closed before any boot-image work.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Worked example: with C:\Mount and netevbd, each line of the DIR output that
                // contains netevbd is run through the two SetACL calls and RD in turn before the
                // next line is read from the buffered listing.
                Remove_Process.Start();
                // The wait ensures the WinSxS folder pass for netevbd has ended.
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\WinSxS";
                // WinSxS file pass for netevbd.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // WinSxS work for netevbd is complete.
                Remove_Process.WaitForExit();

                // DriverStore
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // FileRepository folder pass for netevbd; the extra line breaks around + do not
                // change the text built.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // The FileRepository folder pass for netevbd has ended.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                // Inf file pass for netevbd.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // The Inf pass for netevbd has ended.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                // DriverStore file pass for netevbd, the last file pass of the main image.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // All main-image file work is done; only registry passes for netevbd remain before
                // Close.
                Remove_Process.WaitForExit();

                // Registry
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                // Software Setup pass for netevbd.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // The Software Setup pass for netevbd has ended.
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                // Services pass for netevbd.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // The Services pass for netevbd has ended.
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // DriverDatabase pass for netevbd, the last main-image pass.
                Remove_Process.StartInfo.Arguments = "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This waits for the last DriverDatabase pass. Every earlier shell was awaited
                // too, so none is still running when Close releases the object.
                Remove_Process.WaitForExit();

                // STOP!
                Remove_Process.Close();

                // --------------------------------
                // REMOVE NETWORKING DRIVERS #FINAL
                // --------------------------------
                if (ActivateBootMount.Checked == enabled)
                {
                    // The boot part starts over at net44 against WR8_MountBootFolder and the
                    // WR8_Boot_ hives, with nine passes per string. It handles six strings: net44,
                    // netk57, netb57v, netbvbd, netbxnd and netevbd. Remove_Process was closed
                    // just above and is driven here again by assigning new Arguments and calling
                    // Start.
                    component_Removed = "net44";

                    // WinSxS (Boot)
                    folder_Removed = @"Windows\System32";
                    // The first boot folder pass covers all of Windows\System32. That tree
                    // includes System32\DriverStore, so matching package folders there go in this
                    // step, whereas the main image targets DriverStore\FileRepository by itself.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // Unlike the main image, folders under System32 in general are matched here,
                    // not only those under DriverStore.
                    Remove_Process.Start();
                    // The wait ensures the System32 folder pass has ended before WinSxS is listed.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS";
                    // WinSxS folder pass in the boot image; the mount root is WR8_MountBootFolder,
                    // not WR8_MountFolder.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    // After this wait the boot WinSxS holds no directory whose path contains
                    // net44, unless a step failed.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";
                    // Inf file pass in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // The boot Inf pass has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\System32";
                    // System32 file pass in the boot image. It reaches files in DriverStore and
                    // every other System32 subfolder whose own name contains the string.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // The System32 file pass must end before the Manifests pass starts.
                    Remove_Process.WaitForExit();

                    // Manifests lies inside WinSxS, and its folder pass was awaited above. This
                    // file pass therefore runs on what that pass and the System32 passes left.
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // In the boot image only WinSxS\Manifests gets a file pass, so matching files
                    // elsewhere in WinSxS are removed only when their folder path matched.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // File work for net44 in the boot image is complete.
                    Remove_Process.WaitForExit();

                    // Registry (Boot)
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    // REG accepts HKEY_LOCAL_MACHINE and HKLM as the same root, so this path and
                    // the HKLM ones below address one registry root. Nothing is listed unless a
                    // hive is loaded under WR8_Boot_Software.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // Example: a key under ...\CurrentVersion\Setup whose name contains net44, at
                    // any depth, is listed, taken over and deleted with its subkeys.
                    Remove_Process.Start();
                    // The boot Setup pass has ended.
                    Remove_Process.WaitForExit();
                    // SideBySide\Winners is searched only in the boot image; the main image has no
                    // pass for it.
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // /S /K /F list every key below Winners whose own name contains the string.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // The Winners pass has ended.
                    Remove_Process.WaitForExit();
                    // Services pass against the boot system hive, again limited to ControlSet001.
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // Start and the wait below keep this pass strictly after the Winners pass.
                    Remove_Process.Start();
                    // The boot Services pass has ended.
                    Remove_Process.WaitForExit();
                    // DriverDatabase pass against the boot system hive, the ninth pass for net44.
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // End of the boot-image net44 block.
                    Remove_Process.WaitForExit();

                    // -------------------------------------
                    // REMOVE NETWORKING DRIVERS #FINAL #2
                    // -------------------------------------
                    component_Removed = "netk57";

                    // WinSxS (Boot)
                    folder_Removed = @"Windows\System32";
                    // Boot netk57 block. Since netk57 is a substring of netk57x, this block also
                    // reaches netk57x names in the boot image, which has no block of its own for
                    // that string.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    // The boot System32 folder pass for netk57 has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS";
                    // Boot WinSxS folder pass for netk57.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    // The boot WinSxS folder pass has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";
                    // Boot Inf file pass for netk57.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // The boot Inf pass has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\System32";
                    // Boot System32 file pass for netk57.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // The boot System32 file pass has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // Boot Manifests file pass for netk57.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // File work for netk57 in the boot image is complete.
                    Remove_Process.WaitForExit();

                    // Registry (Boot)
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    // Boot Setup pass for netk57.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // The boot Setup pass has ended.
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Boot Winners pass for netk57.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // The boot Winners pass has ended.
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    // Boot Services pass for netk57.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // The boot Services pass has ended.
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    // Boot DriverDatabase pass for netk57.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // End of the boot netk57 block.
                    Remove_Process.WaitForExit();

                    // ------------------------------------
                    // REMOVE NETWORKING DRIVERS #FINAL #3
                    // ------------------------------------
                    component_Removed = "netb57v";

                    // WinSxS (Boot)
                    folder_Removed = @"Windows\System32";
                    // Boot netb57v block. Its patterns also match netb57vx names, so items
                    // carrying that string are removed from the boot image here.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    // The boot System32 folder pass for netb57v has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS";
                    // Boot WinSxS folder pass for netb57v.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    // The boot WinSxS folder pass has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";
                    // Boot Inf file pass for netb57v.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // The boot Inf pass has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\System32";
                    // Boot System32 file pass for netb57v.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // The boot System32 file pass has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // Boot Manifests file pass for netb57v.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // File work for netb57v in the boot image is complete.
                    Remove_Process.WaitForExit();

                    // Registry (Boot)
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    // Boot Setup pass for netb57v; the split + on separate lines builds the same
                    // text as in the other blocks.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // The boot Setup pass has ended.
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Boot Winners pass for netb57v.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // The boot Winners pass has ended.
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    // Boot Services pass for netb57v.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // The boot Services pass has ended.
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    // Boot DriverDatabase pass for netb57v.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // End of the boot netb57v block.
                    Remove_Process.WaitForExit();

                    // --------------------------------------
                    // REMOVE NETWORKING DRIVERS #FINAL #4
                    // --------------------------------------
                    component_Removed = "netbvbd";

                    // WinSxS (Boot)
                    folder_Removed = @"Windows\System32";
                    // Boot netbvbd block, with the same nine passes as the other boot blocks.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    // The boot System32 folder pass for netbvbd has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS";
                    // Boot WinSxS folder pass for netbvbd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    // The boot WinSxS folder pass has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";
                    // Boot Inf file pass for netbvbd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // The boot Inf pass has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\System32";
                    // Boot System32 file pass for netbvbd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // The boot System32 file pass has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // Boot Manifests file pass for netbvbd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // File work for netbvbd in the boot image is complete.
                    Remove_Process.WaitForExit();

                    // Registry (Boot)
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    // Boot Setup pass for netbvbd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // The boot Setup pass has ended.
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Boot Winners pass for netbvbd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // The boot Winners pass has ended.
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    // Boot Services pass for netbvbd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // The boot Services pass has ended.
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    // Boot DriverDatabase pass for netbvbd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // End of the boot netbvbd block.
                    Remove_Process.WaitForExit();

                    // --------------------------------------
                    // REMOVE NETWORKING DRIVERS #FINAL #5
                    // --------------------------------------
                    component_Removed = "netbxnd";

                    // WinSxS (Boot)
                    folder_Removed = @"Windows\System32";
                    // Boot netbxnd block.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    // The boot System32 folder pass for netbxnd has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS";
                    // Boot WinSxS folder pass for netbxnd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    // The boot WinSxS folder pass has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";
                    // Boot Inf file pass for netbxnd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // The boot Inf pass has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\System32";
                    // Boot System32 file pass for netbxnd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // The boot System32 file pass has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // Boot Manifests file pass for netbxnd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // File work for netbxnd in the boot image is complete.
                    Remove_Process.WaitForExit();

                    // Registry (Boot)
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    // Boot Setup pass for netbxnd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // The boot Setup pass has ended.
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Boot Winners pass for netbxnd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // The boot Winners pass has ended.
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    // Boot Services pass for netbxnd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // The boot Services pass has ended.
                    Remove_Process.WaitForExit();
                    // DriverDatabase in the boot system hive is the last registry root searched
                    // for netbxnd.
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    // Boot DriverDatabase pass for netbxnd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // End of the boot netbxnd block.
                    Remove_Process.WaitForExit();

                    // --------------------------------------
                    // REMOVE NETWORKING DRIVERS #FINAL #6
                    // --------------------------------------
                    component_Removed = "netevbd";

                    // WinSxS (Boot)
                    folder_Removed = @"Windows\System32";
                    // Boot netevbd block, the last of the six boot strings; its final pass is
                    // followed by Close.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    // The boot System32 folder pass for netevbd has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS";
                    // Boot WinSxS folder pass for netevbd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    // The boot WinSxS folder pass has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";
                    // Boot Inf file pass for netevbd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // The boot Inf pass has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\System32";
                    // Boot System32 file pass for netevbd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // The boot System32 file pass has ended.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // Boot Manifests file pass for netevbd, the last file pass in the method.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // All boot-image file work is done; only registry passes remain.
                    Remove_Process.WaitForExit();

                    // Registry (Boot)
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    // Boot Setup pass for netevbd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // The boot Setup pass has ended.
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Boot Winners pass for netevbd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // The boot Winners pass has ended.
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    // Boot Services pass for netevbd.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // The boot Services pass has ended.
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    // Boot DriverDatabase pass for netevbd, the final shell this method starts.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                        + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // This waits for the last boot DriverDatabase pass. Every earlier shell was
                    // awaited too, so none is still running when the object is closed.
                    Remove_Process.WaitForExit();

                    // full stop!
                    Remove_Process.Close();
                }
            }
            catch (Exception ex1)
            {
                // Control reaches here from whichever step threw, and every pass after it is
                // skipped. Both images share this one handler. Start throws, for example, when the
                // configured executable cannot be found, and WaitForExit throws when no process is
                // associated with the object.
                ex = ex1;
                // exta keeps the message text alone, without the exception type or stack trace.
                exta = "" + ex.Message + "";
                // Throwing ends the remaining steps of this method. Shells started by earlier steps
                // have ended; only one whose wait threw may still be running.
                RemoverApply_Error();
            }
            // Runs after the try and after the catch, so progress is reported once whether the
            // passes finished or stopped early. The value is totalCompo as given, and it is the
            // only progress reported during all passes. If RemoverApply_Error itself throws, this
            // line is not reached.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
