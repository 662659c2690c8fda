/*
 * Removes a fixed set of UEFI-related driver folders, files and registry keys from a mounted
 * offline Windows 8.1 image by giving one reused process a series of cmd command lines. The work
 * runs in groups keyed by the search text in component_Removed: first uefi.inf, then two component
 * names searched in winsxs, then EFI, then *.efi. Within each group, folders come first and
 * registry keys last, where the group has them. WaitForExit is called only after some of the
 * starts, so commands started between two waits can run at the same time. The boot-image branch
 * runs the same kind of sequence against its own mount folder and hives. An exception stops all
 * later steps, but the progress report after the try block still goes out.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Methods

        //DRIVERS RELATED METHODS
        #region EFI and UEFI Support Drivers [Windows 8.1]

        private void RemoveDrivers_EFIandUEFISupport()
        {
            // Removes EFI and UEFI boot support from the image mounted at WR8_MountFolder. When
            // ActivateBootMount is checked, it also removes it from the boot image at
            // WR8_MountBootFolder. Each step is one cmd command line run through Remove_Process. A
            // FOR /F loop lists the matching folders, files or registry keys. Each one is handed
            // to SetACL.exe to take ownership and get full access, and is then deleted.

            Exception errorException = null;

            // Set only in the catch block below, from the caught exception's Message. It stays
            // null when every step is set up and started without a .NET exception.
            string errorMessg = null;

            // A single try block covers both images. The first exception thrown while building
            // arguments, starting or waiting on Remove_Process, or closing it, skips every later
            // step, including the whole boot-image branch. Failures inside cmd, SetACL, findstr,
            // WHERE, REG, RD or DEL never reach this block, because no exit code or output of the
            // child processes is read. A step that finds nothing, or fails to delete what it
            // found, therefore passes without notice.
            try
            {
                // component_Removed and folder_Removed are members of the form, not locals. Each
                // assignment here overwrites whatever an earlier caller left, and the last values
                // remain after this method returns. Every command line below is built as a plain
                // string at the moment of its assignment, so the pair of assignments has to come
                // before the string that reads them. Changing either member later does not alter a
                // command that is already built or running.
                component_Removed = "uefi.inf";
                // The path is relative to the image root. For example, with WR8_MountFolder set to
                // C:\Mount, the DIR below gets
                // C:\Mount\Windows\System32\DriverStore\FileRepository. /A:D limits the listing to
                // folders, /S makes it walk every depth, and /B prints each folder as one full
                // path per line with no header or summary. Only those bare lines reach findstr.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

                //Operating System option will have an unique argument.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('DIR " +
                                                        "/A:D " +
                                                        "/B " +
                                                        "/S " +
                                                        "\"" +
                                                        WR8_MountFolder +
                                                        "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "^| " +
                                                        "findstr " +
                                                        "/C:\"" +
                                                        component_Removed +
                                                        "\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" "
                                                        + "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\" " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\"";
                // Starts cmd with the line just built, and /C makes cmd exit once that line ends.
                // FOR /F first runs the quoted inner command, then loops over its stdout lines.
                // With tokens=* and a space as delimiter, each whole line minus its leading spaces
                // goes into %X, so a path such as C:\Mount\My Files\x_uefi.inf stays in one piece.
                // The caret keeps the pipe inside the inner command rather than splitting the
                // outer line. A single %X, not %%X, is the right form because cmd gets this as a
                // command line, not as a batch file.
                Remove_Process.Start();
                
                // This is reassigned right after the FileRepository pass was started without a
                // wait, so that cmd can still be running. The new Arguments only affect the next
                // Start and have no effect on the process already launched. findstr keeps only
                // folder paths that contain uefi.inf and compares case-sensitively, because no /I
                // is given. A hypothetical ...\winsxs\amd64_uefi.inf_1 is kept, while
                // ...\winsxs\amd64_UEFI.INF_1 is not.
                folder_Removed = "Windows\\winsxs";
                //Operating System option will have an unique argument.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('DIR " +
                                                        "/A:D " +
                                                        "/B " +
                                                        "/S " +
                                                        "\"" +
                                                        WR8_MountFolder +
                                                        "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "^| " +
                                                        "findstr " +
                                                        "/C:\"" +
                                                        component_Removed +
                                                        "\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" "
                                                        + "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\" " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\"";
                // Each matching folder gets three commands joined by &. The first SetACL call
                // makes the Administrators group, well-known SID S-1-5-32-544, the owner. The
                // second adds a full-control entry for that group. Then RD /S /Q removes the
                // folder tree without asking. Because & runs the next command whatever the
                // previous one returned, a failed SetACL does not stop the delete. -rec cont_obj
                // carries the owner and access change down to every subfolder and file before RD
                // /S walks the tree.
                Remove_Process.Start();
                // FOR /F takes the full DIR listing before its first iteration, so the listing is
                // a snapshot from before any delete. DIR /S lists a parent before its children,
                // and RD /S on the parent already removes them. The later lines that name those
                // children then give SetACL and RD nothing to work on, and their errors go unread.
                // The body also ends with the same RD /S /Q twice, so after a first RD that
                // succeeds, the second one finds no folder. Only this winsxs process is awaited
                // here.
                Remove_Process.WaitForExit();

                // This switches from deleting folders to deleting files. This step and the next
                // three use WHERE /r, which walks the given folder and all folders below it and
                // prints the full path of every file whose name matches the pattern. The pattern
                // puts uefi.inf between asterisks, so in the Inf folder it matches a file named
                // exactly uefi.inf and any file whose name only contains that text, such as a
                // hypothetical uefi.inf.old.
                folder_Removed = "Windows\\Inf";
                //Operating System option will have an unique argument.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('WHERE " +
                                                        "/r " +
                                                        "\"" +
                                                        WR8_MountFolder +
                                                        "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on \"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" "
                                                        + "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "DEL " +
                                                        "/F " +
                                                        "/Q " +
                                                        "/A:A " +
                                                        "\"%X\"";
                // Each file found gets the same two SetACL calls with -ot file, then DEL /F /Q
                // /A:A. /F lets DEL remove read-only files and /Q stops it asking. /A:A restricts
                // DEL to files that have the archive attribute, so a matching file without that
                // attribute stays in place even though its owner and access were changed. When
                // WHERE finds nothing, its message goes to stderr, FOR /F gets no lines and the
                // body does not run.
                Remove_Process.Start();

                // This is the same WHERE file pass, now rooted at System32\Drivers. Because /r
                // recurses, a file in a folder several levels below Drivers matches just like one
                // directly inside it. The command string is complete before Start, so this
                // assignment has no effect on the Inf pass started just before, even though that
                // pass may still be running.
                folder_Removed = "Windows\\System32\\Drivers";
                //Operating System option will have an unique argument.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('WHERE " +
                                                        "/r " +
                                                        "\"" +
                                                        WR8_MountFolder +
                                                        "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on \"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" "
                                                        + "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "DEL " +
                                                        "/F " +
                                                        "/Q " +
                                                        "/A:A " +
                                                        "\"%X\"";
                // Not awaited. The Inf pass, this Drivers pass and the DriverStore and winsxs file
                // passes started next each run in their own cmd process and can all be running at
                // once. They are only held up at the wait after the winsxs file pass, and that
                // wait tracks only the last of them.
                Remove_Process.Start();

                // WHERE /r over the whole DriverStore also walks FileRepository, whose uefi.inf
                // folders the first pass of this method deletes. That pass was never awaited, so a
                // path can still be listed here and be gone before SetACL or DEL reaches it. In
                // that case those commands fail for that one path and the loop goes on to the next
                // line.
                folder_Removed = "Windows\\System32\\DriverStore";
                //Operating System option will have an unique argument.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('WHERE " +
                                                        "/r " +
                                                        "\"" +
                                                        WR8_MountFolder +
                                                        "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on \"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" "
                                                        + "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "DEL " +
                                                        "/F " +
                                                        "/Q " +
                                                        "/A:A " +
                                                        "\"%X\"";
                // Starts the DriverStore file pass with the same body as the other file passes. On
                // a single file, -rec cont_obj has no children to reach, so only the file's own
                // owner and access entries change before DEL runs.
                Remove_Process.Start();

                // winsxs gets a second, file-level pass. The earlier DIR pass deleted folders
                // whose path contains uefi.inf. This WHERE pass finds files whose own name
                // contains it, wherever they sit, including in folders whose path lacks the text.
                // Files that lived inside the folders already deleted are simply not found any
                // more.
                folder_Removed = "Windows\\winsxs";
                //Operating System option will have an unique argument.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('WHERE " +
                                                        "/r " +
                                                        "\"" +
                                                        WR8_MountFolder +
                                                        "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on \"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" "
                                                        + "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "DEL " +
                                                        "/F " +
                                                        "/Q " +
                                                        "/A:A " +
                                                        "\"%X\"";
                // Starts the last file pass of the uefi.inf group for the main image. This process
                // is the one the wait just below applies to.
                Remove_Process.Start();
                // Waits only for the winsxs file pass. Once Remove_Process starts the next
                // process, the earlier Inf, Drivers and DriverStore processes are no longer
                // tracked here. They can still be running when the registry passes begin, but they
                // touch files only, not the registry keys searched next.
                Remove_Process.WaitForExit();

                // The registry passes work on the image's hives, which have to be loaded under
                // HKLM under names such as WR8_Software. WR8_MountFolder plays no part in this
                // path. REG QUERY /S /K /F with *uefi.inf* searches every depth below Winners but
                // matches key names only, and prints one full key path per matching key. If the
                // key does not exist, REG writes its error to stderr and the loop body does not
                // run.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                //Operating System option will have an unique argument.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('REG " +
                                                        "QUERY " +
                                                        "\"" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "/S " +
                                                        "/K " +
                                                        "/F " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "REG " +
                                                        "DELETE " +
                                                        "\"%X\" " +
                                                        "/F";
                // For registry keys SetACL gets -ot reg instead of file. -rec cont_obj carries the
                // owner and full-control changes into every subkey, and REG DELETE with /F then
                // removes the key and all its subkeys without asking. As with the file steps, the
                // three commands are joined by &, so the delete is tried even when a SetACL call
                // fails.
                Remove_Process.Start();

                // REG QUERY prints each match under the long root name, for example
                // HKEY_LOCAL_MACHINE\WR8_Software\...\Setup\some_uefi.inf_key. That exact text
                // becomes %X for both SetACL and REG DELETE. So the HKLM spelling used in this
                // path and the HKEY_LOCAL_MACHINE spelling used in some later paths produce the
                // same per-key commands.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                //Operating System option will have an unique argument.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('REG " +
                                                        "QUERY " +
                                                        "\"" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "/S " +
                                                        "/K " +
                                                        "/F " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "REG " +
                                                        "DELETE " +
                                                        "\"%X\" " +
                                                        "/F";
                // Started without a wait while the Winners pass may still be running. The two
                // passes search separate keys, Winners and Setup, of the same loaded software
                // hive, and all four registry passes of this group run side by side until the wait
                // after the DriverDatabase pass.
                Remove_Process.Start();

                // The search moves to the system hive loaded as WR8_System and to ControlSet001
                // within it. /K limits the match to key names, so a service key goes only if its
                // own name or a subkey name contains uefi.inf. A value whose name or data holds
                // that text does not cause a match.
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                //Operating System option will have an unique argument.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('REG " +
                                                        "QUERY " +
                                                        "\"" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "/S " +
                                                        "/K " +
                                                        "/F " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "REG " +
                                                        "DELETE " +
                                                        "\"%X\" " +
                                                        "/F";
                // Each matching service key is taken over and deleted together with all its
                // subkeys. REG QUERY /S also lists matching subkeys below a matching key. Once the
                // parent is deleted, those later lines name keys that no longer exist, so their
                // SetACL and REG DELETE calls fail and the loop moves on.
                Remove_Process.Start();

                // DriverDatabase of the same system hive is the last registry location of the
                // uefi.inf group. It is searched like the others, so any subkey at any depth whose
                // name contains uefi.inf is removed.
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                //Operating System option will have an unique argument.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('REG " +
                                                        "QUERY " +
                                                        "\"" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "/S " +
                                                        "/K " +
                                                        "/F " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "REG " +
                                                        "DELETE " +
                                                        "\"%X\" " +
                                                        "/F";
                // Starts the DriverDatabase pass, the last command of the uefi.inf group for the
                // main image.
                Remove_Process.Start();
                // Waits for the DriverDatabase pass before component_Removed changes. Because each
                // command line is a finished string, changing the member while a process runs
                // would not change that process. This wait therefore orders the groups, so the
                // next group starts only after this last pass has ended.
                Remove_Process.WaitForExit();

                //Operating System option will have an unique argument.
                component_Removed = "windows-b..environment-dvd-efi";
                // The next group searches for a component name. component_Removed keeps that value
                // for the three steps that follow. findstr /C: gets the name as one whole search
                // string, dots and hyphens included, and the pass removes every winsxs folder
                // whose path contains it with the same letter case.
                folder_Removed = "Windows\\winsxs";
                // This body differs from the uefi.inf folder passes. It has one SetACL call that
                // carries both -actn setowner and -actn ace, with a single -rec cont_obj and
                // -silent for both actions, followed by the same two RD /S /Q commands. The owner
                // and the full-control entry for S-1-5-32-544 are set in one run of SetACL rather
                // than two.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('DIR " +
                                                        "/A:D " +
                                                        "/B " +
                                                        "/S " +
                                                        "\"" +
                                                        WR8_MountFolder +
                                                        "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "^| " +
                                                        "findstr " +
                                                        "/C:\"" +
                                                        component_Removed +
                                                        "\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\" " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\"";
                // Not awaited. The Manifests file pass starts immediately and can run beside this
                // folder pass.
                Remove_Process.Start();

                // WHERE /r under winsxs\Manifests finds files whose names contain the component
                // name, and they are deleted one by one with DEL /F /Q /A:A. The folder pass above
                // matches folder paths, not file names, so it reaches such files only when a
                // folder in their path also contains the name.
                folder_Removed = "Windows\\winsxs\\Manifests";
                //Operating System option will have an unique argument.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('WHERE " +
                                                        "/r " +
                                                        "\"" +
                                                        WR8_MountFolder +
                                                        "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on \"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" "
                                                        + "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "DEL " +
                                                        "/F " +
                                                        "/Q " +
                                                        "/A:A " +
                                                        "\"%X\"";
                // Starts the Manifests pass. The wait at the end of this group tracks only the
                // Winners pass started next, so this process is not waited on.
                Remove_Process.Start();

                // The Winners key of the main software hive is searched again, now for key names
                // that contain this component name. The path uses the HKEY_LOCAL_MACHINE root
                // spelling, which REG accepts just like HKLM.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                //Operating System option will have an unique argument.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('REG " +
                                                        "QUERY " +
                                                        "\"" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "/S " +
                                                        "/K " +
                                                        "/F " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "REG " +
                                                        "DELETE " +
                                                        "\"%X\" " +
                                                        "/F";
                // Starts the Winners registry pass, the last step of the environment-dvd-efi
                // group.
                Remove_Process.Start();
                // Ends the group before component_Removed switches to the next name. The folder
                // and Manifests passes of this group were not awaited and may still be finishing.
                Remove_Process.WaitForExit();

                //Operating System option will have an unique argument.
                component_Removed = "windows-b..nager-efi.resources";
                // The third group runs the same three steps in the same order as the previous one:
                // winsxs folders, then winsxs\Manifests files, then Winners keys. Only the search
                // text differs.
                folder_Removed = "Windows\\winsxs";
                // This folder pass again uses the single combined SetACL call. findstr compares
                // case-sensitively, so the name has to appear in a folder path with the same
                // letters in the same case. Any folder beneath a matched one also contains the
                // text and is listed, but it is gone by the time its line comes up.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('DIR " +
                                                        "/A:D " +
                                                        "/B " +
                                                        "/S " +
                                                        "\"" +
                                                        WR8_MountFolder +
                                                        "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "^| " +
                                                        "findstr " +
                                                        "/C:\"" +
                                                        component_Removed +
                                                        "\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\" " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\"";
                // Not awaited. The Manifests pass for this name follows right away.
                Remove_Process.Start();

                // The Manifests file pass for the third name. With *name* as the pattern, a file
                // matches whether the name sits at the start, middle or end of its file name, and
                // a file named exactly that text matches too.
                folder_Removed = "Windows\\winsxs\\Manifests";
                //Operating System option will have an unique argument.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('WHERE " +
                                                        "/r " +
                                                        "\"" +
                                                        WR8_MountFolder +
                                                        "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on \"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "DEL " +
                                                        "/F " +
                                                        "/Q " +
                                                        "/A:A " +
                                                        "\"%X\"";
                // Started without a wait, like the other middle steps of a group. It can overlap
                // both the folder pass before it and the Winners pass after it.
                Remove_Process.Start();

                // Removes Winners keys of the main software hive whose names contain this name.
                // Because /K is given, only key names are compared.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                //Operating System option will have an unique argument.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('REG " +
                                                        "QUERY " +
                                                        "\"" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "/S " +
                                                        "/K " +
                                                        "/F " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "REG " +
                                                        "DELETE " +
                                                        "\"%X\" " +
                                                        "/F";
                // Starts the last command of the nager-efi.resources group.
                Remove_Process.Start();
                // Group end. The next step matches on the bare text EFI instead of a component
                // name.
                Remove_Process.WaitForExit();

                //Operating System option will have an unique argument.
                component_Removed = "EFI";
                // This searches only below Windows\Boot. findstr keeps every folder path that
                // contains EFI in upper case anywhere along it. If the image has Windows\Boot\EFI,
                // that folder and every folder under it are listed, and so would a hypothetical
                // Windows\Boot\DVD\EFI be, because only the text counts. A folder named efi in
                // lower case would not match.
                folder_Removed = "Windows\\Boot";
                // FOR /F reads the whole DIR listing first, and a parent comes before its
                // children. The first matching line therefore removes the whole EFI tree with RD
                // /S, and each later line for a folder inside it finds nothing to change or
                // delete. This is the combined single-SetACL form again.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('DIR " +
                                                        "/A:D " +
                                                        "/B " +
                                                        "/S " +
                                                        "\"" +
                                                        WR8_MountFolder +
                                                        "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "^| " +
                                                        "findstr " +
                                                        "/C:\"" +
                                                        component_Removed +
                                                        "\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\" " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\"";
                // Starts the EFI folder pass, the only step in its group, and the wait just below
                // follows it directly.
                Remove_Process.Start();
                // Blocks until the Boot folder pass exits, so the *.efi file passes start only
                // after it has finished.
                Remove_Process.WaitForExit();

                //Operating System option will have an unique argument.
                component_Removed = "*.efi";
                // component_Removed now holds a complete wildcard rather than a bare name. The
                // WHERE commands below quote it as it is, instead of putting asterisks around it
                // as the uefi.inf and component file passes do, so the pattern they receive is
                // exactly *.efi.
                folder_Removed = "Windows\\System32";
                // WHERE /r lists every file with the .efi extension at any depth under System32,
                // for example a hypothetical System32\Boot\sample.efi. Each file is taken over and
                // deleted. This body uses two separate SetACL calls, as the uefi.inf file passes
                // do, and the same DEL /F /Q /A:A.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('WHERE " +
                                                        "/r " +
                                                        "\"" +
                                                        WR8_MountFolder +
                                                        "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "\"" +
                                                        component_Removed +
                                                        "\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "DEL " +
                                                        "/F " +
                                                        "/Q " +
                                                        "/A:A " +
                                                        "\"%X\"";
                // Not awaited. The SysWOW64 pass starts immediately beside it.
                Remove_Process.Start();

                // Runs the same .efi search under SysWOW64. If the image has no such folder, WHERE
                // prints its error to stderr, FOR /F gets no lines and nothing runs for this step.
                folder_Removed = "Windows\\SysWOW64";
                //Operating System option will have an unique argument.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('WHERE " +
                                                        "/r " +
                                                        "\"" +
                                                        WR8_MountFolder +
                                                        "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "\"" +
                                                        component_Removed +
                                                        "\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "DEL " +
                                                        "/F " +
                                                        "/Q " +
                                                        "/A:A " +
                                                        "\"%X\"";
                // Started without waiting. The winsxs .efi pass follows at once, so up to three
                // .efi passes can run together.
                Remove_Process.Start();

                // The last step for the main image matches every .efi file anywhere under winsxs,
                // whatever folder it is in. Files in winsxs folders removed by the earlier
                // component passes are no longer there to be found.
                folder_Removed = "Windows\\winsxs";
                //Operating System option will have an unique argument.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('WHERE " +
                                                        "/r " +
                                                        "\"" +
                                                        WR8_MountFolder +
                                                        "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "\"" +
                                                        component_Removed +
                                                        "\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" "
                                                        + "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "DEL " +
                                                        "/F " +
                                                        "/Q " +
                                                        "/A:A " +
                                                        "\"%X\"";
                // Starts the winsxs .efi pass.
                Remove_Process.Start();
                // Waits for the winsxs .efi pass, the last main-image process, before Close. The
                // System32 and SysWOW64 passes started just before it are not awaited.
                Remove_Process.WaitForExit();

                // Frees the resources tied to the last process started. The boot branch below
                // keeps using the same Remove_Process, giving it new arguments and calling Start
                // again.
                Remove_Process.Close();
                //UEFI modifications here
                if (ActivateBootMount.Checked)
                {
                    // The boot branch runs only when ActivateBootMount is checked. It repeats the
                    // groups against WR8_MountBootFolder and the hives loaded as WR8_Boot_Software
                    // and WR8_Boot_System. component_Removed must be set back to uefi.inf here,
                    // because the main sequence left it holding *.efi.
                    component_Removed = "uefi.inf";
                    // The first boot folder pass searches all of Windows\System32. The main
                    // image's first pass only looked in DriverStore\FileRepository, so here a
                    // folder anywhere below System32 whose path contains uefi.inf is removed.
                    folder_Removed = "Windows\\System32";

                    // This is built like the main image's uefi.inf folder passes, with two SetACL
                    // calls and two RD /S /Q commands. Only the root changes. With
                    // WR8_MountBootFolder set to C:\Boot, for example, DIR lists every folder
                    // under C:\Boot\Windows\System32, and findstr keeps those whose path contains
                    // uefi.inf in that exact case.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('DIR " +
                                                        "/A:D " +
                                                        "/B " +
                                                        "/S " +
                                                        "\"" +
                                                        WR8_MountBootFolder + "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "^| " +
                                                        "findstr " +
                                                        "/C:\"" +
                                                        component_Removed +
                                                        "\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" "
                                                        + "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\" " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\"";
                    // Not awaited. The boot winsxs folder pass starts next and may overlap this
                    // one.
                    Remove_Process.Start();

                    // The boot winsxs folder pass for uefi.inf. It uses the two separate SetACL
                    // calls of the uefi.inf group rather than the combined form used for the
                    // component names.
                    folder_Removed = "Windows\\winsxs";
                    //Operating System option will have an unique argument.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('DIR " +
                                                        "/A:D " +
                                                        "/B " +
                                                        "/S " +
                                                        "\"" +
                                                        WR8_MountBootFolder + "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "^| " +
                                                        "findstr " +
                                                        "/C:\"" +
                                                        component_Removed +
                                                        "\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" "
                                                        + "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\" " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\"";
                    // Starts the boot winsxs folder pass.
                    Remove_Process.Start();
                    // Waits for the boot winsxs folder pass. The System32 folder pass started
                    // before it is not awaited.
                    Remove_Process.WaitForExit();

                    // The boot Inf file pass is the first of three WHERE passes. They run side by
                    // side until the wait after the boot winsxs file pass. Files whose names
                    // contain uefi.inf are deleted if they carry the archive attribute.
                    folder_Removed = "Windows\\Inf";
                    //Operating System option will have an unique argument.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('WHERE " +
                                                        "/r " +
                                                        "\"" +
                                                        WR8_MountBootFolder + "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" "
                                                        + "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "DEL " +
                                                        "/F " +
                                                        "/Q " +
                                                        "/A:A " +
                                                        "\"%X\"";
                    // Starts the boot Inf pass without a wait.
                    Remove_Process.Start();

                    // The boot System32 file pass starts WHERE /r at System32 itself. A single
                    // pass therefore covers Drivers, DriverStore and every other folder below
                    // System32, where the main image used separate Drivers and DriverStore passes.
                    folder_Removed = "Windows\\System32";
                    //Operating System option will have an unique argument.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('WHERE " +
                                                        "/r " +
                                                        "\"" +
                                                        WR8_MountBootFolder + "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" "
                                                        + "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "DEL " +
                                                        "/F " +
                                                        "/Q " +
                                                        "/A:A " +
                                                        "\"%X\"";
                    // Not awaited. The boot System32 pass can overlap both the Inf pass and the
                    // winsxs pass.
                    Remove_Process.Start();

                    // The boot winsxs file pass deletes files whose names contain uefi.inf,
                    // including those in folders the earlier folder pass left because their path
                    // lacked the text.
                    folder_Removed = "Windows\\winsxs";
                    //Operating System option will have an unique argument.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('WHERE " +
                                                        "/r " +
                                                        "\"" +
                                                        WR8_MountBootFolder + "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" "
                                                        + "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "DEL " +
                                                        "/F " +
                                                        "/Q " +
                                                        "/A:A " +
                                                        "\"%X\"";
                    // Starts the boot winsxs file pass, the process the next wait applies to.
                    Remove_Process.Start();
                    // Waits only for the boot winsxs file pass, then the boot registry passes
                    // begin.
                    Remove_Process.WaitForExit();

                    // The boot registry passes read the hives loaded as WR8_Boot_Software and
                    // WR8_Boot_System. Here Setup is searched before Winners, the reverse of the
                    // main image's order. Each pass deletes its own set of keys under a different
                    // parent, so the order does not change which keys are removed.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    //Operating System option will have an unique argument.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('REG " +
                                                        "QUERY " +
                                                        "\"" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "/S " +
                                                        "/K " +
                                                        "/F " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "REG " +
                                                        "DELETE " +
                                                        "\"%X\" " +
                                                        "/F";
                    // Starts the boot Setup pass without a wait.
                    Remove_Process.Start();

                    // Removes keys under Winners of the boot software hive whose names contain
                    // uefi.inf. The HKLM spelling here and the HKEY_LOCAL_MACHINE spelling of the
                    // previous path reach the same root.
                    folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    //Operating System option will have an unique argument.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('REG " +
                                                        "QUERY " +
                                                        "\"" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "/S " +
                                                        "/K " +
                                                        "/F " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "REG " +
                                                        "DELETE " +
                                                        "\"%X\" " +
                                                        "/F";
                    // Not awaited. The Setup and Winners passes of the boot hive can run at the
                    // same time.
                    Remove_Process.Start();

                    // Removes service keys under ControlSet001 of the boot system hive whose names
                    // contain uefi.inf. Subkeys go with them through REG DELETE /F.
                    folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
                    //Operating System option will have an unique argument.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('REG " +
                                                        "QUERY " +
                                                        "\"" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "/S " +
                                                        "/K " +
                                                        "/F " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "REG " +
                                                        "DELETE " +
                                                        "\"%X\" " +
                                                        "/F";
                    // Starts the boot Services pass without a wait.
                    Remove_Process.Start();

                    // The DriverDatabase of the boot system hive is the last uefi.inf location for
                    // the boot image.
                    folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
                    //Operating System option will have an unique argument.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('REG " +
                                                        "QUERY " +
                                                        "\"" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "/S " +
                                                        "/K " +
                                                        "/F " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "REG " +
                                                        "DELETE " +
                                                        "\"%X\" " +
                                                        "/F";
                    // Starts the boot DriverDatabase pass.
                    Remove_Process.Start();
                    // Waits for the boot DriverDatabase pass before component_Removed changes to
                    // the first component name.
                    Remove_Process.WaitForExit();

                    //Operating System option will have an unique argument.
                    component_Removed = "windows-b..environment-dvd-efi";
                    // The boot image gets the same environment-dvd-efi group as the main image:
                    // winsxs folders, then winsxs\Manifests files, then Winners keys. All of it
                    // happens under the boot mount and the boot software hive.
                    folder_Removed = "Windows\\winsxs";
                    // This folder pass uses the combined single SetACL call with both actions.
                    // Folders whose path contains the name in the same case are removed with their
                    // whole tree.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('DIR " +
                                                        "/A:D " +
                                                        "/B " +
                                                        "/S " +
                                                        "\"" +
                                                        WR8_MountBootFolder + "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "^| " +
                                                        "findstr " +
                                                        "/C:\"" +
                                                        component_Removed +
                                                        "\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\" " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\"";
                    // Not awaited. The boot Manifests pass starts immediately.
                    Remove_Process.Start();

                    // Deletes files under the boot image's winsxs\Manifests whose names contain
                    // the component name.
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    //Operating System option will have an unique argument.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('WHERE " +
                                                        "/r " +
                                                        "\"" +
                                                        WR8_MountBootFolder + "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" "
                                                        + "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "DEL " +
                                                        "/F " +
                                                        "/Q " +
                                                        "/A:A " +
                                                        "\"%X\"";
                    // Started without a wait, overlapping the folder pass before it.
                    Remove_Process.Start();

                    // Removes Winners keys of the boot software hive whose names contain the
                    // component name.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    //Operating System option will have an unique argument.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('REG " +
                                                        "QUERY " +
                                                        "\"" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "/S " +
                                                        "/K " +
                                                        "/F " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "REG " +
                                                        "DELETE " +
                                                        "\"%X\" " +
                                                        "/F";
                    // Starts the last command of this boot group.
                    Remove_Process.Start();
                    // Group end for the boot image. The next group searches for the resources
                    // component name.
                    Remove_Process.WaitForExit();

                    //Operating System option will have an unique argument.
                    component_Removed = "windows-b..nager-efi.resources";
                    // This boot group mirrors the main image's third group: the same three steps
                    // in the same order, with only the search text changed.
                    folder_Removed = "Windows\\winsxs";
                    // The folder pass under the boot winsxs uses the combined SetACL call, and
                    // findstr matches case-sensitively.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('DIR " +
                                                        "/A:D " +
                                                        "/B " +
                                                        "/S " +
                                                        "\"" +
                                                        WR8_MountBootFolder + "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "^| " +
                                                        "findstr " +
                                                        "/C:\"" +
                                                        component_Removed +
                                                        "\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\" " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\"";
                    // Not awaited. The Manifests file pass starts next.
                    Remove_Process.Start();

                    // Deletes files under the boot winsxs\Manifests whose names contain this name
                    // anywhere.
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    //Operating System option will have an unique argument.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('WHERE " +
                                                        "/r " +
                                                        "\"" +
                                                        WR8_MountBootFolder + "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" "
                                                        + "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "DEL " +
                                                        "/F " +
                                                        "/Q " +
                                                        "/A:A " +
                                                        "\"%X\"";
                    // Started without a wait.
                    Remove_Process.Start();

                    // Removes Winners keys of the boot software hive whose names contain this
                    // name.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    //Operating System option will have an unique argument.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('REG " +
                                                        "QUERY " +
                                                        "\"" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "/S " +
                                                        "/K " +
                                                        "/F " +
                                                        "\"*" +
                                                        component_Removed +
                                                        "*\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "reg " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "REG " +
                                                        "DELETE " +
                                                        "\"%X\" " +
                                                        "/F";
                    // Starts the last command of this boot group.
                    Remove_Process.Start();
                    // Group end. The next boot step matches the bare text EFI.
                    Remove_Process.WaitForExit();

                    //Operating System option will have an unique argument.
                    component_Removed = "EFI";
                    // Searches only below the boot image's Windows\Boot. Every folder path
                    // containing EFI in upper case is listed, and its whole tree is removed by RD
                    // /S on the first matching line.
                    folder_Removed = "Windows\\Boot";
                    // Same combined-SetACL body as the main image's EFI pass. Lines for folders
                    // inside an already removed tree find nothing.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('DIR " +
                                                        "/A:D " +
                                                        "/B " +
                                                        "/S " +
                                                        "\"" +
                                                        WR8_MountBootFolder + "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "^| " +
                                                        "findstr " +
                                                        "/C:\"" +
                                                        component_Removed +
                                                        "\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\" " +
                                                        "& " +
                                                        "RD " +
                                                        "/S " +
                                                        "/Q " +
                                                        "\"%X\"";
                    // The only step of this group, followed directly by its wait.
                    Remove_Process.Start();
                    // Blocks until the boot EFI folder pass ends, so the *.efi passes start only
                    // after it.
                    Remove_Process.WaitForExit();

                    //Operating System option will have an unique argument.
                    component_Removed = "*.efi";
                    // component_Removed holds *.efi again, and the boot WHERE passes quote it
                    // unchanged, just as the main image's passes do.
                    folder_Removed = "Windows\\System32";
                    // Lists every .efi file at any depth under the boot image's System32 and
                    // deletes each one with the two separate SetACL calls and DEL /F /Q /A:A.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('WHERE " +
                                                        "/r " +
                                                        "\"" +
                                                        WR8_MountBootFolder + "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "\"" +
                                                        component_Removed +
                                                        "\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "DEL " +
                                                        "/F " +
                                                        "/Q " +
                                                        "/A:A " +
                                                        "\"%X\"";
                    // Not awaited. The boot SysWOW64 pass starts at once.
                    Remove_Process.Start();

                    // Runs the .efi search under the boot image's SysWOW64. A boot image without
                    // that folder gives WHERE nothing, and the body does not run.
                    folder_Removed = "Windows\\SysWOW64";
                    //Operating System option will have an unique argument.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('WHERE " +
                                                        "/r " +
                                                        "\"" +
                                                        WR8_MountBootFolder + "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "\"" +
                                                        component_Removed +
                                                        "\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "DEL " +
                                                        "/F " +
                                                        "/Q " +
                                                        "/A:A " +
                                                        "\"%X\"";
                    // Started without waiting, so three boot .efi passes can overlap.
                    Remove_Process.Start();

                    // The last step of the boot branch matches every .efi file anywhere under the
                    // boot winsxs.
                    folder_Removed = "Windows\\winsxs";
                    //Operating System option will have an unique argument.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                        "FOR /F " +
                                                        "\"tokens=* " +
                                                        "delims= \" " +
                                                        "%X " +
                                                        "IN " +
                                                        "('WHERE " +
                                                        "/r " +
                                                        "\"" +
                                                        WR8_MountBootFolder + "\\" +
                                                        folder_Removed +
                                                        "\" " +
                                                        "\"" +
                                                        component_Removed +
                                                        "\"') DO " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "setowner " +
                                                        "-ownr " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        "\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        Folder_Apps +
                                                        "\\SetACL.exe " +
                                                        "-on " +
                                                        "\"%X\" " +
                                                        "-ot " +
                                                        "file " +
                                                        "-actn " +
                                                        "ace " +
                                                        "-ace " +
                                                        "\"n:" +
                                                        "S-1-5-32-544" +
                                                        ";" +
                                                        "p:full\" " +
                                                        "-rec " +
                                                        "cont_obj " +
                                                        "-silent " +
                                                        "& " +
                                                        "DEL " +
                                                        "/F " +
                                                        "/Q " +
                                                        "/A:A " +
                                                        "\"%X\"";
                    // Starts the boot winsxs .efi pass.
                    Remove_Process.Start();
                    // Waits for the boot winsxs .efi pass only. The boot System32 and SysWOW64
                    // passes are not awaited.
                    Remove_Process.WaitForExit();

                    // Frees the resources tied to the last boot-image process.
                    Remove_Process.Close();
                }
            }
            catch (Exception e)
            {
                // Keeps the caught exception. An exception from building arguments, from Start,
                // WaitForExit or Close, or from reading ActivateBootMount lands here, and every
                // step after the failing one is skipped for both images.
                errorException = e;

                // The empty strings on both sides leave the message text unchanged. A null Message
                // would produce an empty string.
                errorMessg = "" + errorException.Message + "";

                // RemoverApply_Error takes no arguments. After it returns, control falls through
                // to the progress report below the try block, which runs after a full run and
                // after a caught failure alike.
                RemoverApply_Error();
            }
            //Dynamic progress bar value.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion 
        #endregion
    }
}
