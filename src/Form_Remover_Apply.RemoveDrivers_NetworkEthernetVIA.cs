/*
 * Strips two network driver names, netvf and then netvg, out of an offline Windows image mounted
 * under WR8_MountFolder, and also out of a second image under WR8_MountBootFolder when
 * ActivateBootMount is checked. Every step puts new command-shell text in
 * Remove_Process.StartInfo.Arguments, starts the process and waits for it. The fields
 * component_Removed and folder_Removed carry the current name and search root into each command
 * string. Each command lists matching folders, files or registry keys, makes the Administrators
 * group their owner with full access through SetACL.exe, then deletes them. Progress is reported
 * to the background worker at the end, even after an error.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs 16 removal passes on the main image, 8 for each name, and 18 more on the boot image
        /// when that checkbox is set. The passes run strictly one after another. The method returns
        /// nothing, and it never inspects what any command printed or returned. The only result is
        /// what the commands deleted and the single progress report at the end.
        /// </summary>
        private void RemoveDrivers_NetworkEthernetVIA()
        {
            // Only exceptions raised in this process are caught here, such as Start failing to
            // launch the program. A command that fails inside the shell, or a path that matches
            // nothing, just ends that pass quietly and the next pass starts.
            try
            {
                // Every later command string reads this field when it is built. Each string is
                // built right after the field is set, so changing the name only affects commands
                // built after the change. The string goes into a findstr literal, a WHERE wildcard
                // and a REG QUERY filter with no escaping, so it must not contain quotes or
                // spaces.
                this.component_Removed = "netvf";
                // The value is relative and has no leading backslash, because the file commands
                // join it as mount folder + "\" + folder_Removed.
                this.folder_Removed = "Windows\\WinSxS";

                // Takeown & SetACL & Delete Folder | Component Store Deleted Driver Folder//
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // The command lists every folder under the root with DIR /A:D /B /S, one full path
                // per line, and the escaped ^| pipes that list into findstr /C:, which keeps lines
                // containing the name as a literal substring. tokens=* with an empty delims puts
                // each whole line, spaces included, into %X. With a mount folder of D:\Mnt, a hit
                // might be D:\Mnt\Windows\WinSxS\x_netvf_y. Subfolders of that hit also match,
                // because their full paths contain it. FOR /F reads all the output before the loop
                // starts, so those later entries point at folders already removed, and their RD
                // just fails.
                this.Remove_Process.Start();
                // Waiting here keeps the passes strictly ordered, so the WinSxS file search below
                // starts only after these folders are gone and no longer finds the files that were
                // inside them.
                this.Remove_Process.WaitForExit();

                // Takeown & SetACL & Delete Files (Wildcard) | Component Store Deleted Driver Files //
                this.folder_Removed = "Windows\\WinSxS";
                // WHERE /r walks the whole tree under the root and prints the full path of each
                // file whose name matches *name*. Unlike the findstr pass, it matches the file
                // name only, not the folders above it. The ownership and access changes come first
                // because an offline image's component store files may be locked to other owners.
                // DEL /A:A only selects files that have the archive attribute set, so a matching
                // file without that attribute is left in place.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                // Both component-store passes are complete here, each waited on in turn.
                this.Remove_Process.WaitForExit();

                // Takeown & SetACL & Delete Folder | Driver Store Deleted Driver Folder//
                this.folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // This is the same folder pass as the WinSxS one, but over the driver store's
                // package folders, so whole driver packages whose folder path contains the name
                // are removed as directories.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Takeown & SetACL & Delete Files (Wildcard) | Driver Store Deleted INF Driver Files //
                this.folder_Removed = "Windows\\Inf";
                // This only searches under Windows\Inf. It catches files with the name in their
                // file name, for example an .inf and its matching .pnf, which the folder passes
                // cannot reach.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Takeown & SetACL & Delete INF Driver File | Driver Store Deleted INF Driver File //
                this.folder_Removed = "Windows\\System32\\DriverStore";
                // The whole DriverStore tree is searched here, FileRepository included. Because
                // the FileRepository folder pass ran first, this pass mainly finds matching files
                // that sit outside those removed folders.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Takeown & SetACL & Delete Registry Keys | Update Repository Mapping //
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                // The registry passes leave out the mount folder, since the path is a full
                // registry key. The pass only finds something if a hive is present at
                // HKLM\WR8_Software when it runs; otherwise REG QUERY finds nothing and the loop
                // deletes nothing. /S searches every subkey and /K matches the filter against key
                // names only, never values or data. -ot reg tells SetACL.exe to treat %X as a
                // registry key, and REG DELETE /F removes each key found with its subkeys, without
                // asking.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Takeown & SetACL & Delete Registry Keys | Update Repository Mapping //
                this.folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                // This uses ControlSet001 of the image's system hive, not CurrentControlSet.
                // Service keys whose names contain the current name are deleted from that control
                // set only.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Takeown & SetACL & Delete Registry Keys | Update Repository Mapping //
                this.folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                // This is the last of the eight main-image passes for the current name. It clears
                // matching keys under the system hive's DriverDatabase.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();

                // Only after this wait has the current name been fully processed, so changing
                // component_Removed below cannot affect a running command.
                this.Remove_Process.WaitForExit();


                // The second name repeats the eight main-image passes exactly, and in the same
                // order. Both fields are overwritten first, so nothing from the netvf passes
                // carries over into these command strings.
                this.component_Removed = "netvg";
                this.folder_Removed = "Windows\\WinSxS";

                // Takeown & SetACL & Delete Folder | Component Store Deleted Driver Folder//
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                // As in the first round, the folder pass has to finish before the WinSxS file
                // search starts, so files inside deleted folders aren't searched again.
                this.Remove_Process.WaitForExit();

                // Takeown & SetACL & Delete Files (Wildcard) | Component Store Deleted Driver Files //
                this.folder_Removed = "Windows\\WinSxS";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                // The next folder pass over FileRepository starts only after this one has
                // finished.
                this.Remove_Process.WaitForExit();

                // Takeown & SetACL & Delete Folder | Driver Store Deleted Driver Folder//
                this.folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Takeown & SetACL & Delete Files (Wildcard) | Driver Store Deleted INF Driver Files //
                this.folder_Removed = "Windows\\Inf";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Takeown & SetACL & Delete INF Driver File | Driver Store Deleted INF Driver File //
                this.folder_Removed = "Windows\\System32\\DriverStore";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                // This pass has finished before the registry passes start, so all file-system
                // removals for netvg happen before any of its registry keys are touched.
                this.Remove_Process.WaitForExit();

                // Takeown & SetACL & Delete Registry Keys | Update Repository Mapping //
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Takeown & SetACL & Delete Registry Keys | Update Repository Mapping //
                this.folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Takeown & SetACL & Delete Registry Keys | Update Repository Mapping //
                this.folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();

                // This is the last main-image wait, and it is the point the boot-image branch
                // starts from.
                this.Remove_Process.WaitForExit();

                // This releases the process resources held from the main-image passes. If the
                // checkbox is off, this is the last use of Remove_Process in the method. Otherwise
                // the block below sets new arguments on the same object and starts it again.
                this.Remove_Process.Close();

                // Everything in this block works on WR8_MountBootFolder instead of
                // WR8_MountFolder, and on hives loaded under WR8_Boot_ names. The set of passes
                // differs from the main image. Here System32, WinSxS\Manifests and
                // SideBySide\Winners are searched, while FileRepository and the full DriverStore
                // are not searched as separate roots.
                if (ActivateBootMount.Checked == true)
                {
                    // The name has to be set back to netvf, because the main passes left it at
                    // netvg. Without this line the boot image would only be cleaned for the second
                    // name.
                    this.component_Removed = "netvf";
                    this.folder_Removed = "Windows\\System32";

                    // Takeown & SetACL & Delete Folder //
                    // Boot | Drivers from Windows\System32 folder //
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // The search root is the whole System32 tree, so any folder anywhere under it
                    // whose full path contains the name is removed, DriverStore\FileRepository
                    // included.
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Takeown & SetACL & Delete Folder //
                    // Boot | Component Store Deleted Driver Files //
                    this.folder_Removed = "Windows\\WinSxS";
                    // This deletes matching WinSxS directories only. Files whose own names contain
                    // the name but whose folders don't match are left to the wildcard pass on
                    // Manifests further down.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Takeown & SetACL & Delete files (WildCard) //
                    // Boot | Driver Store Deleted INF Driver Files //
                    this.folder_Removed = "Windows\\Inf";
                    // This is the same Inf wildcard pass as on the main image, but it runs against
                    // the boot image's Windows\Inf.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Takeown & SetACL & Delete files (WildCard) //
                    // Boot | Drivers from Windows\System32 folder //
                    this.folder_Removed = "Windows\\System32";
                    // The System32 folder pass has already finished, so this WHERE search only
                    // finds matching files that were outside the removed folders, for example .sys
                    // files directly in System32\drivers.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Takeown & SetACL & Delete files (WildCard) //
                    // Boot | Component Store Deleted Manifest Files //
                    this.folder_Removed = "Windows\\WinSxS\\Manifests";
                    // Manifests is inside WinSxS, but the folder pass above only removes
                    // directories. This pass removes matching manifest files by file name, and
                    // only if they have the archive attribute set, because of /A:A.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();

                    this.Remove_Process.WaitForExit();

                    // Takeown & SetACL & Delete Registry Keys | Update Repository Mapping //
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    // This path uses the long HKEY_LOCAL_MACHINE root where the other keys say
                    // HKLM. REG and SetACL.exe accept both spellings, so it targets the same
                    // WR8_Boot_Software hive.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Takeown & SetACL & Delete Registry Keys | Update Repository Mapping //
                    this.folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // Under SideBySide\Winners, any key whose name contains the current name is
                    // deleted with all of its subkeys. This pass runs only on the boot image.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Takeown & SetACL & Delete Registry Keys | Update Repository Mapping //
                    this.folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
                    // As on the main image, this clears matching service keys in ControlSet001 of
                    // the boot system hive.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Takeown & SetACL & Delete Registry Keys | Update Repository Mapping //
                    this.folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();

                    // The boot image is now clean of netvf, and this wait keeps the next field
                    // change from happening while that command is still running.
                    this.Remove_Process.WaitForExit();


                    // This resets both fields to the second name and the first root, then repeats
                    // the nine boot-image passes in the same order.
                    this.component_Removed = "netvg";
                    this.folder_Removed = "Windows\\System32";

                    // Takeown & SetACL & Delete Folder //
                    // Boot | Drivers from Windows\System32 folder //
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Takeown & SetACL & Delete Folder //
                    // Boot | Component Store Deleted Driver Files //
                    this.folder_Removed = "Windows\\WinSxS";
                    // Like the netvf round, this deletes only WinSxS directories whose path
                    // contains the name. Files matching by name alone are handled by the Manifests
                    // wildcard pass below.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Takeown & SetACL & Delete files (WildCard) //
                    // Boot | Driver Store Deleted INF Driver Files //
                    this.folder_Removed = "Windows\\Inf";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Takeown & SetACL & Delete files (WildCard) //
                    // Boot | Drivers from Windows\System32 folder //
                    this.folder_Removed = "Windows\\System32";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Takeown & SetACL & Delete files (WildCard) //
                    // Boot | Component Store Deleted Manifest Files //
                    this.folder_Removed = "Windows\\WinSxS\\Manifests";
                    // This deletes matching manifest files for netvg, with the same
                    // archive-attribute limit as the netvf pass.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();

                    this.Remove_Process.WaitForExit();

                    // Takeown & SetACL & Delete Registry Keys | Update Repository Mapping //
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Takeown & SetACL & Delete Registry Keys | Update Repository Mapping //
                    this.folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Takeown & SetACL & Delete Registry Keys | Update Repository Mapping //
                    this.folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Takeown & SetACL & Delete Registry Keys | Update Repository Mapping //
                    this.folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
                    // This is the last of the 18 boot-image passes. It removes DriverDatabase keys
                    // from the boot system hive whose names contain netvg.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();

                    this.Remove_Process.WaitForExit();
                    // This closes the process a second time, after the boot passes, so its
                    // resources are released before progress is reported.
                    this.Remove_Process.Close();
                }
            }
            catch (Exception)
            {
                // An exception stops every pass after the one that threw, and passes already done
                // are not undone. The images can therefore be left with only some of the names,
                // folders or keys removed. After this handler, control falls through to
                // ReportProgress, so totalCompo is reported whether the removal finished or not.
                RemoverApply_Error();
            }

            // Report Progress //
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }


    }

}
