/*
 * Deletes a fixed list of network driver packages from a mounted offline Windows image, and
 * optionally from a mounted boot image, by launching one shell command per search location through
 * the shared Remove_Process component. For each driver name the method stores the name in
 * component_Removed and a relative folder or a registry key in folder_Removed. It then builds a
 * cmd FOR /F loop that lists matches, using DIR piped to findstr for folders, WHERE /r for files
 * and REG QUERY for keys. For each match the loop runs SetACL twice, to give the Administrators
 * group ownership and full control, before RD, DEL or REG DELETE removes it. Commands in a group
 * are started back to back, and the WaitForExit calls are the only points where the method blocks.
 * Two Checked flags skip the first two names in the main image, a third turns on the boot-image
 * pass, and any .NET exception goes to RemoverApply_Error before totalCompo is reported as
 * progress.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Takes no parameters and returns nothing. Its inputs are form state: the three Checked
        /// flags, the mount folders WR8_MountFolder and WR8_MountBootFolder, and Folder_Apps, the
        /// folder the commands expect to hold SetACL.exe. Results show only as files, folders and
        /// keys that disappear. No exit code or command output is read, so to this method a search
        /// that matched nothing looks the same as one that deleted everything it found.
        /// </summary>
        private void RemoveDrivers_NetworkEthernetIntel()
        {
            // The try covers every Start and WaitForExit below. An exception thrown part way, for
            // example by Process.Start when the configured program cannot be launched, skips every
            // remaining step, the Close calls included. Commands that were already started keep
            // running on their own.
            try
            {
                // Drivers On Offline Windows Image //

                if (!ProtectVirtualBox.Checked)
                {
                    // First name handled, and only when ProtectVirtualBox is not checked.
                    // component_Removed is a shared field that every Arguments line below reads
                    // until it is reassigned, so this value drives six commands: two folder
                    // searches, three file searches and one registry search.
                    component_Removed = "nete1g";
                    // A path relative to the image root with no leading backslash; the Arguments
                    // line adds the separator between WR8_MountFolder and this value itself.
                    folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                    // With WR8_MountFolder = C:\Mount and Folder_Apps = C:\Apps this yields: /C
                    // FOR /F "tokens=* delims= " %X IN ('DIR /A:D /B /S
                    // "C:\Mount\Windows\System32\DriverStore\FileRepository" ^| findstr
                    // /C:"nete1g"') DO C:\Apps\SetACL.exe -on "%X" ... & RD /S /Q "%X" & RD /S /Q
                    // "%X". DIR prints every subfolder as a full path, findstr keeps the lines
                    // that contain the text, and each kept line becomes %X for the whole DO chain.
                    // The caret makes the pipe part of the quoted subcommand instead of piping the
                    // FOR itself.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                         @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed +
                                                         "\"') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" +
                                                         " -on " + @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                         @"""%X""";
                    // No WaitForExit follows, so the WinSxS search below is launched while this
                    // one may still be running. The Arguments value is already a finished string,
                    // so reassigning folder_Removed on the next line does not change the command
                    // just started.
                    Remove_Process.Start();

                    //WinSxS
                    folder_Removed = @"Windows\WinSxS";
                    // Same folder template, now rooted at Windows\WinSxS. findstr /C: matches the
                    // text anywhere in the full printed path and is case-sensitive. A folder such
                    // as C:\Mount\Windows\WinSxS\amd64_nete1g_x is therefore selected, and so is
                    // every subfolder beneath it, which DIR /S prints after its parent.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                         @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed +
                                                         "\"') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" +
                                                         " -on " + @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                         @"""%X""";
                    // Each Start binds the component to the newly launched command, so the
                    // WaitForExit right after it refers to this WinSxS command.
                    Remove_Process.Start();
                    // First blocking point for nete1g. It waits for the WinSxS command only; the
                    // FileRepository command started before it has no wait of its own.
                    Remove_Process.WaitForExit();

                    // Inf
                    folder_Removed = @"Windows\Inf";
                    // File-search template. With C:\Mount the loop source becomes ('WHERE /r
                    // "C:\Mount\Windows\Inf" "*nete1g*"'), which prints the full path of every
                    // file under Windows\Inf whose name contains nete1g, such as
                    // C:\Mount\Windows\Inf\nete1g.inf or a file with the same base name and a .pnf
                    // extension. Unlike the findstr match, WHERE compares only the file name, not
                    // the folders above it, and ignores case. Each printed path gets SetACL with
                    // -ot file, then DEL.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Started without a wait; the DriverStore file search is built and launched
                    // right after it.
                    Remove_Process.Start();

                    // DriverStore
                    folder_Removed = @"Windows\System32\DriverStore";
                    // WHERE /r walks the whole DriverStore tree, FileRepository included. A file
                    // is selected here only if its own name contains the text; lying inside a
                    // matching folder is not enough.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // No wait here either, so the Inf, DriverStore and Manifests file commands can
                    // all be running at once.
                    Remove_Process.Start();

                    // Manifests
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // Searched with the file template, so only files whose names contain the text
                    // are deleted, for example
                    // C:\Mount\Windows\WinSxS\Manifests\amd64_nete1g_x.manifest. A folder with a
                    // matching name is not selected by this pass.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Starts the Manifests pass for nete1g.
                    Remove_Process.Start();
                    // Second blocking point for nete1g. It waits for the Manifests command; the
                    // Inf and DriverStore commands started before it are not waited on
                    // individually.
                    Remove_Process.WaitForExit();

                    // Registry
                    folder_Removed =
                        @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Registry template. folder_Removed now holds a full key path, so it is used
                    // without WR8_MountFolder in front. The loop source ('REG QUERY
                    // "HKLM\WR8_Software\...\Winners" /S /K /F "*nete1g*"') lists every key below
                    // Winners, at any depth, whose name matches, one full key path per line. Each
                    // line goes to SetACL with -ot reg, then REG DELETE "%X" /F removes that key
                    // and its subkeys without a prompt. Keys are found only if something is
                    // present at HKLM\WR8_Software when this runs.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Starts the registry pass for nete1g.
                    Remove_Process.Start();
                    // The nete1g registry command has exited by the time the net1i commands below
                    // are set up and started.
                    Remove_Process.WaitForExit();
                }

                // VMware
                if (!ProtectVMware.Checked)
                {
                    // Second name, handled only when ProtectVMware is not checked. This test does
                    // not depend on ProtectVirtualBox, so either of the first two groups can run
                    // without the other. The six commands below repeat the nete1g sequence with
                    // net1i as the search text.
                    component_Removed = "net1i";
                    // Reset because the previous group may have left folder_Removed holding the
                    // Winners key path; without this line the DIR template would join
                    // WR8_MountFolder to a registry path.
                    folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                    // With C:\Mount the listed root is
                    // C:\Mount\Windows\System32\DriverStore\FileRepository and findstr keeps lines
                    // that contain net1i. Since findstr looks for a plain substring, folders whose
                    // paths contain net1i followed by more characters, such as net1i1 or net1iX,
                    // are selected too.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                         @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed +
                                                         "\"') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" +
                                                         " -on " + @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                         @"""%X""";
                    // Started without a wait, as the FileRepository pass is in every group.
                    Remove_Process.Start();

                    // WinSxS
                    folder_Removed = @"Windows\WinSxS";
                    // WinSxS folder search for net1i. Each selected folder first gets the
                    // Administrators group (well-known SID S-1-5-32-544) as owner of the folder
                    // and everything under it (-rec cont_obj). A second SetACL call then adds an
                    // entry granting that group full control. Ownership comes first because an
                    // owner can always rewrite the permissions of what it owns, which lets the
                    // second call succeed.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                         @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed +
                                                         "\"') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" +
                                                         " -on " + @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                         @"""%X""";
                    // Starts the WinSxS folder pass for net1i.
                    Remove_Process.Start();
                    // Waits for the net1i WinSxS command before the Inf file search is set up.
                    Remove_Process.WaitForExit();

                    // Inf
                    folder_Removed = @"Windows\Inf";
                    // Inf file search for net1i; a file such as C:\Mount\Windows\Inf\net1i_a.inf
                    // matches *net1i*. DEL /F also removes read-only files, /Q skips confirmation,
                    // and /A:A limits deletion to files with the archive attribute set. A matching
                    // file without that attribute stays in place even though SetACL has already
                    // changed its owner and permissions.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Started without a wait; the DriverStore file pass follows at once.
                    Remove_Process.Start();

                    // Driverstore
                    folder_Removed = @"Windows\System32\DriverStore";
                    // DriverStore file search for net1i. When no file matches, WHERE writes
                    // nothing to standard output, so the loop body never runs and neither SetACL
                    // nor DEL is called for this location.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Starts the DriverStore file pass for net1i.
                    Remove_Process.Start();

                    // Manifests
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // Manifests file search for net1i; only file names are tested, e.g.
                    // x86_net1i_y.manifest matches, while a folder of the same name would not.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Starts the Manifests pass for net1i.
                    Remove_Process.Start();
                    // Waits for the Manifests command before the registry pass for net1i is built.
                    Remove_Process.WaitForExit();

                    // Registry
                    folder_Removed =
                        @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Winners key search for net1i. /K limits the match to key names, so values or
                    // data containing net1i are not listed. REG QUERY /F ignores case here because
                    // /C is not given, unlike the case-sensitive findstr used in the folder
                    // passes.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Starts the registry pass for net1i.
                    Remove_Process.Start();
                    // Last wait of the optional groups; the unconditional names start after it.
                    Remove_Process.WaitForExit();
                }

                // From here on, names are processed without any Checked test, so netxe, netef,
                // nete1e and net1y are searched in the main image whenever execution reaches this
                // point. Each uses the same six commands with waits after the WinSxS, Manifests
                // and registry passes.
                component_Removed = "netxe";
                // Reset from whatever the previous group left in the field to the FileRepository
                // path, as every group does before its first DIR command.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // FileRepository search for netxe. In the loop options, tokens=* keeps the whole
                // line as %X and the single-space delimiter only trims leading spaces, so a folder
                // path with spaces inside it is passed whole. The quotes around %X in each later
                // command keep such a path as one argument.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed +
                                                     "\"') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" +
                                                     " -on " + @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                     " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                     @"""%X""";
                // Launched without a wait.
                Remove_Process.Start();

                //WinSxS
                folder_Removed = @"Windows\WinSxS";
                // WinSxS folder search for netxe. %X has a single percent sign because the loop
                // runs directly from the /C command line; the same loop inside a batch file would
                // need %%X.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed +
                                                     "\"') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" +
                                                     " -on " + @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                     " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                     @"""%X""";
                // Starts the WinSxS pass for netxe.
                Remove_Process.Start();
                // Waits for the netxe WinSxS command before the file passes are set up.
                Remove_Process.WaitForExit();

                // Inf
                folder_Removed = @"Windows\Inf";
                // Inf search for netxe. Quotes and stars around the text give the pattern
                // "*netxe*", so WHERE matches it at any position in a file name: oem_netxe.inf
                // matches as well as netxe.inf.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                     " %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed +
                                                     "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " +
                                                     Folder_Apps + "\\SetACL.exe" + " -on " +
                                                     @"""%X""" + " -ot file -actn ace -ace " +
                                                     @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                     " & DEL /F /Q /A:A " + @"""%X""";
                // Started without a wait.
                Remove_Process.Start();

                // DriverStore
                folder_Removed = @"Windows\System32\DriverStore";
                // DriverStore search for netxe, using the same file template as the Inf pass with
                // a different root folder.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                     " %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed +
                                                     "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " +
                                                     Folder_Apps + "\\SetACL.exe" + " -on " +
                                                     @"""%X""" + " -ot file -actn ace -ace " +
                                                     @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                     " & DEL /F /Q /A:A " + @"""%X""";
                // Started without a wait; the Manifests pass follows.
                Remove_Process.Start();

                // Manifests
                folder_Removed = @"Windows\WinSxS\Manifests";
                // Manifests search for netxe.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                     " %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed +
                                                     "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " +
                                                     Folder_Apps + "\\SetACL.exe" + " -on " +
                                                     @"""%X""" + " -ot file -actn ace -ace " +
                                                     @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                     " & DEL /F /Q /A:A " + @"""%X""";
                // Starts the Manifests pass for netxe.
                Remove_Process.Start();
                // Waits for the netxe Manifests command before the key search.
                Remove_Process.WaitForExit();

                // Registry
                folder_Removed =
                    @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Winners key search for netxe. With -ot reg and -rec cont_obj, the matched key
                // and all its subkeys get Administrators as owner and a full-control entry before
                // REG DELETE /F removes the whole subtree without asking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                     " %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\" " + "/S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot reg -actn setowner -ownr " +
                                                     @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " +
                                                     Folder_Apps + "\\SetACL.exe" + " -on " +
                                                     @"""%X""" + " -ot reg -actn ace -ace " +
                                                     @"""n:S-1-5-32-544;p:full""" +
                                                     " -rec cont_obj -silent" +
                                                     " & REG DELETE " +
                                                     @"""%X""" + " /F";
                // Starts the registry pass for netxe.
                Remove_Process.Start();
                // Waits for the netxe registry command.
                Remove_Process.WaitForExit();

                // netef group: the same six commands in the same order and with the same waits as
                // the netxe group.
                component_Removed = "netef";
                // Reset from the Winners key path to the FileRepository path.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // FileRepository search for netef. @"\" is a verbatim string holding one
                // backslash, which joins WR8_MountFolder and folder_Removed, so C:\Mount gives the
                // root C:\Mount\Windows\System32\DriverStore\FileRepository.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed +
                                                     "\"') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" +
                                                     " -on " + @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                     " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                     @"""%X""";
                // Started without a wait.
                Remove_Process.Start();

                //WinSxS
                folder_Removed = @"Windows\WinSxS";
                // WinSxS search for netef. findstr /C: treats the text as one literal string, so
                // it is neither read as a regular expression nor split at spaces into alternative
                // words.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed +
                                                     "\"') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" +
                                                     " -on " + @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                     " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                     @"""%X""";
                // Starts the WinSxS pass for netef.
                Remove_Process.Start();
                // Waits for the netef WinSxS command before the file passes.
                Remove_Process.WaitForExit();

                // Inf
                folder_Removed = @"Windows\Inf";
                // Inf file search for netef; each hit gets owner, permissions and DEL, in that
                // order.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                     " %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed +
                                                     "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " +
                                                     Folder_Apps + "\\SetACL.exe" + " -on " +
                                                     @"""%X""" + " -ot file -actn ace -ace " +
                                                     @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                     " & DEL /F /Q /A:A " + @"""%X""";
                // Started without a wait.
                Remove_Process.Start();

                // DriverStore
                folder_Removed = @"Windows\System32\DriverStore";
                // DriverStore search for netef. -silent on both SetACL calls suppresses their
                // console output; the method reads none of it anyway.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                     " %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed +
                                                     "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " +
                                                     Folder_Apps + "\\SetACL.exe" + " -on " +
                                                     @"""%X""" + " -ot file -actn ace -ace " +
                                                     @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                     " & DEL /F /Q /A:A " + @"""%X""";
                // Started without a wait.
                Remove_Process.Start();

                // Manifests
                folder_Removed = @"Windows\WinSxS\Manifests";
                // Manifests search for netef.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                     " %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed +
                                                     "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " +
                                                     Folder_Apps + "\\SetACL.exe" + " -on " +
                                                     @"""%X""" + " -ot file -actn ace -ace " +
                                                     @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                     " & DEL /F /Q /A:A " + @"""%X""";
                // Starts the Manifests pass for netef.
                Remove_Process.Start();
                // Waits for the netef Manifests command before the key search.
                Remove_Process.WaitForExit();

                // Registry
                folder_Removed =
                    @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Winners key search for netef. Despite its name, folder_Removed holds a registry
                // key here, and the registry template uses it without the mount folder.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                     " %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\" " + "/S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot reg -actn setowner -ownr " +
                                                     @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " +
                                                     Folder_Apps + "\\SetACL.exe" + " -on " +
                                                     @"""%X""" + " -ot reg -actn ace -ace " +
                                                     @"""n:S-1-5-32-544;p:full""" +
                                                     " -rec cont_obj -silent" +
                                                     " & REG DELETE " +
                                                     @"""%X""" + " /F";
                // Starts the registry pass for netef.
                Remove_Process.Start();
                // Waits for the netef registry command.
                Remove_Process.WaitForExit();

                // nete1e group, unconditional. Its text differs from nete1g by one character;
                // since findstr and WHERE look for the whole string, neither search selects the
                // other's items unless a path or name contains both strings.
                component_Removed = "nete1e";
                // Reset to the FileRepository path for the nete1e folder search.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // FileRepository search for nete1e. Each matched folder gets two RD /S /Q
                // commands: /S removes the folder with all its contents and /Q suppresses the
                // confirmation that /S would otherwise ask for.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed +
                                                     "\"') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" +
                                                     " -on " + @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                     " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                     @"""%X""";
                // Started without a wait.
                Remove_Process.Start();

                //WinSxS
                folder_Removed = @"Windows\WinSxS";
                // WinSxS search for nete1e. The commands after DO are chained with a single &,
                // which runs each one whatever the previous one returned, so the RD commands are
                // attempted even when a SetACL call fails.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed +
                                                     "\"') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" +
                                                     " -on " + @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                     " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                     @"""%X""";
                // Starts the WinSxS pass for nete1e.
                Remove_Process.Start();
                // Waits for the nete1e WinSxS command before the file passes.
                Remove_Process.WaitForExit();

                // Inf
                folder_Removed = @"Windows\Inf";
                // Inf file search for nete1e, e.g. *nete1e* selects
                // C:\Mount\Windows\Inf\nete1e.inf.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                     " %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed +
                                                     "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " +
                                                     Folder_Apps + "\\SetACL.exe" + " -on " +
                                                     @"""%X""" + " -ot file -actn ace -ace " +
                                                     @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                     " & DEL /F /Q /A:A " + @"""%X""";
                // Started without a wait.
                Remove_Process.Start();

                // DriverStore
                folder_Removed = @"Windows\System32\DriverStore";
                // DriverStore file search for nete1e.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                     " %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed +
                                                     "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " +
                                                     Folder_Apps + "\\SetACL.exe" + " -on " +
                                                     @"""%X""" + " -ot file -actn ace -ace " +
                                                     @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                     " & DEL /F /Q /A:A " + @"""%X""";
                // Started without a wait.
                Remove_Process.Start();

                // Manifests
                folder_Removed = @"Windows\WinSxS\Manifests";
                // Manifests file search for nete1e.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                     " %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed +
                                                     "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " +
                                                     Folder_Apps + "\\SetACL.exe" + " -on " +
                                                     @"""%X""" + " -ot file -actn ace -ace " +
                                                     @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                     " & DEL /F /Q /A:A " + @"""%X""";
                // Starts the Manifests pass for nete1e.
                Remove_Process.Start();
                // Waits for the nete1e Manifests command.
                Remove_Process.WaitForExit();

                // Registry
                folder_Removed =
                    @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Winners key search for nete1e.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                     " %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\" " + "/S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot reg -actn setowner -ownr " +
                                                     @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " +
                                                     Folder_Apps + "\\SetACL.exe" + " -on " +
                                                     @"""%X""" + " -ot reg -actn ace -ace " +
                                                     @"""n:S-1-5-32-544;p:full""" +
                                                     " -rec cont_obj -silent" +
                                                     " & REG DELETE " +
                                                     @"""%X""" + " /F";
                // Starts the registry pass for nete1e.
                Remove_Process.Start();
                // Waits for the nete1e registry command.
                Remove_Process.WaitForExit();

                // Last name processed in the main image.
                component_Removed = "net1y";
                // Reset to the FileRepository path for net1y.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // FileRepository search for net1y. Because findstr matches a substring of the full
                // path, folders whose names merely contain net1y are selected as well as ones that
                // start with it.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed +
                                                     "\"') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" +
                                                     " -on " + @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                     " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                     @"""%X""";
                // Started without a wait.
                Remove_Process.Start();

                //WinSxS
                folder_Removed = @"Windows\WinSxS";
                // WinSxS folder search for net1y.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed +
                                                     "\"') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" +
                                                     " -on " + @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                     " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                     @"""%X""";
                // Starts the WinSxS pass for net1y.
                Remove_Process.Start();
                // Waits for the net1y WinSxS command.
                Remove_Process.WaitForExit();

                // Inf
                folder_Removed = @"Windows\Inf";
                // Inf file search for net1y.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                     " %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed +
                                                     "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " +
                                                     Folder_Apps + "\\SetACL.exe" + " -on " +
                                                     @"""%X""" + " -ot file -actn ace -ace " +
                                                     @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                     " & DEL /F /Q /A:A " + @"""%X""";
                // Started without a wait.
                Remove_Process.Start();

                // DriverStore
                folder_Removed = @"Windows\System32\DriverStore";
                // DriverStore file search for net1y.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                     " %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed +
                                                     "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " +
                                                     Folder_Apps + "\\SetACL.exe" + " -on " +
                                                     @"""%X""" + " -ot file -actn ace -ace " +
                                                     @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                     " & DEL /F /Q /A:A " + @"""%X""";
                // Started without a wait.
                Remove_Process.Start();

                // Manifests
                folder_Removed = @"Windows\WinSxS\Manifests";
                // Manifests file search for net1y.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                     " %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed +
                                                     "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " +
                                                     Folder_Apps + "\\SetACL.exe" + " -on " +
                                                     @"""%X""" + " -ot file -actn ace -ace " +
                                                     @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                     " & DEL /F /Q /A:A " + @"""%X""";
                // Starts the Manifests pass for net1y.
                Remove_Process.Start();
                // Waits for the net1y Manifests command.
                Remove_Process.WaitForExit();

                // Registry
                folder_Removed =
                    @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Winners key search for net1y, the last registry search of the main image.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                     " %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\" " + "/S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + @"""%X""" +
                                                     " -ot reg -actn setowner -ownr " +
                                                     @"""n:S-1-5-32-544""" +
                                                     " -rec cont_obj -silent" + " & " +
                                                     Folder_Apps + "\\SetACL.exe" + " -on " +
                                                     @"""%X""" + " -ot reg -actn ace -ace " +
                                                     @"""n:S-1-5-32-544;p:full""" +
                                                     " -rec cont_obj -silent" +
                                                     " & REG DELETE " +
                                                     @"""%X""" + " /F";
                // Last command of the main-image pass.
                Remove_Process.Start();
                // Waits for the net1y registry command, the last one started for the main image.
                Remove_Process.WaitForExit();
                // Releases the resources the component holds for the last launched command. The
                // boot block below starts further commands through the same component.
                Remove_Process.Close();

                // Boot-image pass, run only when ActivateBootMount is checked. It searches under
                // WR8_MountBootFolder and the WR8_Boot_* keys and never reads ProtectVirtualBox or
                // ProtectVMware, so nete1g and net1i are processed here in every case. Its steps
                // per name differ from the main image: the folder search starts at all of
                // Windows\System32, System32 gets its own file search, and four registry trees are
                // searched.
                if (ActivateBootMount.Checked == true)
                {
                    // Drivers On Offline Boot Windows Image //

                    component_Removed = "nete1g";
                    // The folder search root is the whole Windows\System32 tree, not only
                    // FileRepository, so any folder under System32 whose path contains the text is
                    // selected, DriverStore\FileRepository included.
                    folder_Removed = @"Windows\System32";
                    // With WR8_MountBootFolder = C:\Boot the loop source is ('DIR /A:D /B /S
                    // "C:\Boot\Windows\System32" ^| findstr /C:"nete1g"'). Each hit gets the same
                    // ownership, permission and double-RD chain as in the main image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" +
                                                         WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                         component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe" +
                                                         " -on " + @"""%X""" + " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                         @"""%X""";
                    // Started without a wait; the WinSxS search of the boot image follows.
                    Remove_Process.Start();

                    // WinSxS
                    folder_Removed = @"Windows\WinSxS";
                    // WinSxS folder search in the boot image for nete1g.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" +
                                                         WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                         component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe" +
                                                         " -on " + @"""%X""" + " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                         @"""%X""";
                    // Starts the boot WinSxS pass for nete1g.
                    Remove_Process.Start();
                    // Waits for the boot WinSxS command before the file passes.
                    Remove_Process.WaitForExit();

                    // Inf
                    folder_Removed = @"Windows\Inf";
                    // Inf file search in the boot image, e.g. C:\Boot\Windows\Inf\nete1g.inf.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountBootFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Started without a wait.
                    Remove_Process.Start();

                    // System32
                    folder_Removed = @"Windows\System32";
                    // File search across all of System32 in the boot image. Any file whose name
                    // contains nete1g matches, for example one named nete1g.sys under
                    // System32\drivers. DriverStore files are covered too, so this pass replaces
                    // the separate DriverStore search of the main image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountBootFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Started without a wait.
                    Remove_Process.Start();

                    // Manifests
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // Manifests file search in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountBootFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Starts the boot Manifests pass for nete1g.
                    Remove_Process.Start();
                    // Waits for the boot Manifests command before the four key searches.
                    Remove_Process.WaitForExit();

                    // HKLM\Setup
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    // This path uses the long root name HKEY_LOCAL_MACHINE while the other key
                    // paths use HKLM; REG accepts both, and REG QUERY prints its matches with the
                    // long form in either case. Keys below Setup whose names contain nete1g are
                    // listed, taken over and deleted.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // The four registry commands are started one after another without waits; only
                    // the DriverDatabase one is waited for.
                    Remove_Process.Start();

                    //  HKLM\SxS
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Winners key search in the boot image's software keys.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Started without a wait.
                    Remove_Process.Start();

                    // HKLM\ControlSet
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    // Lists keys under HKLM\WR8_Boot_System\ControlSet001\Services whose names
                    // contain nete1g and deletes each with its subkeys. Only ControlSet001 is
                    // searched.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Started without a wait.
                    Remove_Process.Start();

                    // HKLM\Database
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    // /S lets the search reach nested keys, so matches at any depth below
                    // DriverDatabase are listed and each is deleted with its own subtree.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Last registry command for nete1g in the boot image.
                    Remove_Process.Start();
                    // Waits for the DriverDatabase command before the next name starts.
                    Remove_Process.WaitForExit();

                    // net1i in the boot image; processed regardless of ProtectVMware.
                    component_Removed = "net1i";
                    // Reset from the DriverDatabase key path back to the System32 folder path.
                    folder_Removed = @"Windows\System32";
                    // System32 folder search for net1i in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" +
                                                         WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                         component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe" +
                                                         " -on " + @"""%X""" + " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                         @"""%X""";
                    // Started without a wait.
                    Remove_Process.Start();

                    // WinSxS
                    folder_Removed = @"Windows\WinSxS";
                    // WinSxS folder search for net1i in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" +
                                                         WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                         component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe" +
                                                         " -on " + @"""%X""" + " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                         @"""%X""";
                    // Starts the boot WinSxS pass for net1i.
                    Remove_Process.Start();
                    // Waits for the boot WinSxS command for net1i.
                    Remove_Process.WaitForExit();

                    // Inf
                    folder_Removed = @"Windows\Inf";
                    // Inf file search for net1i in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountBootFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Started without a wait.
                    Remove_Process.Start();

                    // System32
                    folder_Removed = @"Windows\System32";
                    // System32 file search for net1i; WHERE tests names case-insensitively, so
                    // NET1I.SYS and net1i.sys are both selected.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountBootFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Started without a wait.
                    Remove_Process.Start();

                    // Manifests
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // Manifests file search for net1i in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountBootFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Starts the boot Manifests pass for net1i.
                    Remove_Process.Start();
                    // Waits for the boot Manifests command for net1i.
                    Remove_Process.WaitForExit();

                    // HKLM\Setup
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    // Setup key search for net1i in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Started without a wait.
                    Remove_Process.Start();

                    //  HKLM\SxS
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Winners key search for net1i in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Started without a wait.
                    Remove_Process.Start();

                    // HKLM\ControlSet
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    // Services key search for net1i in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Started without a wait.
                    Remove_Process.Start();

                    // HKLM\Database
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    // DriverDatabase key search for net1i.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Last registry command for net1i in the boot image.
                    Remove_Process.Start();
                    // Waits for the net1i DriverDatabase command.
                    Remove_Process.WaitForExit();

                    // netxe in the boot image. The boot order of names (nete1g, net1i, netxe,
                    // netef, net1y, nete1e) differs from the main image, where nete1e comes before
                    // net1y.
                    component_Removed = "netxe";
                    // Reset to the System32 folder path.
                    folder_Removed = @"Windows\System32";
                    // System32 folder search for netxe in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" +
                                                         WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                         component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe" +
                                                         " -on " + @"""%X""" + " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                         @"""%X""";
                    // Started without a wait.
                    Remove_Process.Start();

                    // WinSxS
                    folder_Removed = @"Windows\WinSxS";
                    // WinSxS folder search for netxe in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" +
                                                         WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                         component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe" +
                                                         " -on " + @"""%X""" + " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                         @"""%X""";
                    // Starts the boot WinSxS pass for netxe.
                    Remove_Process.Start();
                    // Waits for the boot WinSxS command for netxe.
                    Remove_Process.WaitForExit();

                    // Inf
                    folder_Removed = @"Windows\Inf";
                    // Inf file search for netxe in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountBootFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Started without a wait.
                    Remove_Process.Start();

                    // System32
                    folder_Removed = @"Windows\System32";
                    // System32 file search for netxe in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountBootFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Started without a wait.
                    Remove_Process.Start();

                    // Manifests
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // Manifests file search for netxe in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountBootFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Starts the boot Manifests pass for netxe.
                    Remove_Process.Start();
                    // Waits for the boot Manifests command for netxe.
                    Remove_Process.WaitForExit();

                    // HKLM\Setup
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    // Setup key search for netxe.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Started without a wait.
                    Remove_Process.Start();

                    //  HKLM\SxS
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Winners key search for netxe in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Started without a wait.
                    Remove_Process.Start();

                    // HKLM\ControlSet
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    // Services key search for netxe.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Started without a wait.
                    Remove_Process.Start();

                    // HKLM\Database
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    // DriverDatabase key search for netxe.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Last registry command for netxe in the boot image.
                    Remove_Process.Start();
                    // Waits for the netxe DriverDatabase command.
                    Remove_Process.WaitForExit();

                    // netef in the boot image.
                    component_Removed = "netef";
                    // Reset to the System32 folder path.
                    folder_Removed = @"Windows\System32";
                    // System32 folder search for netef in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" +
                                                         WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                         component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe" +
                                                         " -on " + @"""%X""" + " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                         @"""%X""";
                    // Started without a wait.
                    Remove_Process.Start();

                    // WinSxS
                    folder_Removed = @"Windows\WinSxS";
                    // WinSxS folder search for netef in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" +
                                                         WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                         component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe" +
                                                         " -on " + @"""%X""" + " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" + " & RD /S /Q " +
                                                         @"""%X""";
                    // Starts the boot WinSxS pass for netef.
                    Remove_Process.Start();
                    // Waits for the boot WinSxS command for netef.
                    Remove_Process.WaitForExit();

                    // Inf
                    folder_Removed = @"Windows\Inf";
                    // Inf file search for netef in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountBootFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Started without a wait.
                    Remove_Process.Start();

                    // System32
                    folder_Removed = @"Windows\System32";
                    // System32 file search for netef in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountBootFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Started without a wait.
                    Remove_Process.Start();

                    // Manifests
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // Manifests file search for netef in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountBootFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " + @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Starts the boot Manifests pass for netef.
                    Remove_Process.Start();
                    // Waits for the boot Manifests command for netef.
                    Remove_Process.WaitForExit();

                    // HKLM\Setup
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    // Setup key search for netef.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Started without a wait.
                    Remove_Process.Start();

                    //  HKLM\SxS
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Winners key search for netef in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Started without a wait.
                    Remove_Process.Start();

                    // HKLM\ControlSet
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    // Services key search for netef.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Started without a wait.
                    Remove_Process.Start();

                    // HKLM\Database
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    // DriverDatabase key search for netef.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Last registry command for netef in the boot image.
                    Remove_Process.Start();
                    // Waits for the netef DriverDatabase command.
                    Remove_Process.WaitForExit();

                    // net1y in the boot image, fifth of the six boot names.
                    component_Removed = "net1y";
                    // Reset to the System32 folder path.
                    folder_Removed = @"Windows\System32";
                    // System32 folder search for net1y in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" +
                                                         WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                         component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe" +
                                                         " -on " + @"""%X""" + " -ot file -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" + " -rec cont_obj -silent" + " & " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" + " & RD /S /Q " +
                                                         @"""%X""" + " & RD /S /Q " + @"""%X""";
                    // Started without a wait.
                    Remove_Process.Start();

                    //WinSxS
                    folder_Removed = @"Windows\WinSxS";
                    // WinSxS folder search for net1y in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" +
                                                         WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                         component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe" +
                                                         " -on " + @"""%X""" + " -ot file -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" + " -rec cont_obj -silent" + " & " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" + " -rec cont_obj -silent" + " & RD /S /Q " +
                                                         @"""%X""" + " & RD /S /Q " + @"""%X""";
                    // Starts the boot WinSxS pass for net1y.
                    Remove_Process.Start();
                    // Waits for the boot WinSxS command for net1y.
                    Remove_Process.WaitForExit();

                    // Inf
                    folder_Removed = @"Windows\Inf";
                    // Inf file search for net1y in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountBootFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" + " -rec cont_obj -silent" +
                                                         " & " + Folder_Apps + "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + @"""%X""";
                    // Started without a wait.
                    Remove_Process.Start();

                    // System32
                    folder_Removed = @"Windows\System32";
                    // System32 file search for net1y in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountBootFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" + " -rec cont_obj -silent" +
                                                         " & " + Folder_Apps + "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + @"""%X""";
                    // Started without a wait.
                    Remove_Process.Start();

                    // Manifests
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // Manifests file search for net1y in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountBootFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" + " -rec cont_obj -silent" +
                                                         " & " + Folder_Apps + "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + @"""%X""";
                    // Starts the boot Manifests pass for net1y.
                    Remove_Process.Start();
                    // Waits for the boot Manifests command for net1y.
                    Remove_Process.WaitForExit();

                    // HKLM\Setup
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    // Setup key search for net1y.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Started without a wait.
                    Remove_Process.Start();

                    //  HKLM\SxS
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Winners key search for net1y in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Started without a wait.
                    Remove_Process.Start();

                    // HKLM\ControlSet
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    // Services key search for net1y.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Started without a wait.
                    Remove_Process.Start();

                    // HKLM\Database
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    // DriverDatabase key search for net1y.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Last registry command for net1y in the boot image.
                    Remove_Process.Start();
                    // Waits for the net1y DriverDatabase command.
                    Remove_Process.WaitForExit();

                    // nete1e, the last name processed in the boot image.
                    component_Removed = "nete1e";
                    // Reset to the System32 folder path.
                    folder_Removed = @"Windows\System32";
                    // System32 folder search for nete1e in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" +
                                                         WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                         component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe" +
                                                         " -on " + @"""%X""" + " -ot file -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" +
                                                         " & RD /S /Q " + @"""%X""";
                    // Started without a wait.
                    Remove_Process.Start();

                    // WinSxS
                    folder_Removed = @"Windows\WinSxS";
                    // WinSxS folder search for nete1e in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN ('DIR /A:D /B /S \"" +
                                                         WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                         component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe" +
                                                         " -on " + @"""%X""" + " -ot file -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn ace -ace " + @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" + " & RD /S /Q " + @"""%X""" +
                                                         " & RD /S /Q " + @"""%X""";
                    // Starts the boot WinSxS pass for nete1e.
                    Remove_Process.Start();
                    // Waits for the boot WinSxS command for nete1e.
                    Remove_Process.WaitForExit();

                    // Inf
                    folder_Removed = @"Windows\Inf";
                    // Inf file search for nete1e in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountBootFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Started without a wait.
                    Remove_Process.Start();

                    // System32
                    folder_Removed = @"Windows\System32";
                    // System32 file search for nete1e in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountBootFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Started without a wait.
                    Remove_Process.Start();

                    // Manifests
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // Manifests file search for nete1e in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('WHERE /r \"" + WR8_MountBootFolder +
                                                         @"\" + folder_Removed +
                                                         "\" " + "\"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot file -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot file -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & DEL /F /Q /A:A " + @"""%X""";
                    // Starts the boot Manifests pass for nete1e.
                    Remove_Process.Start();
                    // Waits for the boot Manifests command for nete1e.
                    Remove_Process.WaitForExit();

                    // HKLM\Setup
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    // Setup key search for nete1e.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Started without a wait.
                    Remove_Process.Start();

                    //  HKLM\SxS
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Winners key search for nete1e in the boot image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Started without a wait.
                    Remove_Process.Start();

                    // HKLM\ControlSet
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    // Services key search for nete1e.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Started without a wait.
                    Remove_Process.Start();

                    // HKLM\Database
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    // DriverDatabase key search for nete1e, the last command the method builds.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ +
                                                         " %X IN ('REG QUERY \"" + folder_Removed +
                                                         "\" " + "/S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe" + " -on " + @"""%X""" +
                                                         " -ot reg -actn setowner -ownr " +
                                                         @"""n:S-1-5-32-544""" +
                                                         " -rec cont_obj -silent" + " & " +
                                                         Folder_Apps + "\\SetACL.exe" + " -on " +
                                                         @"""%X""" + " -ot reg -actn ace -ace " +
                                                         @"""n:S-1-5-32-544;p:full""" +
                                                         " -rec cont_obj -silent" +
                                                         " & REG DELETE " +
                                                         @"""%X""" + " /F";
                    // Last command of the boot-image pass.
                    Remove_Process.Start();
                    // Waits for the final DriverDatabase command; after this the method starts no
                    // more commands.
                    Remove_Process.WaitForExit();
                    // Releases the component's resources for the last boot-image command; this
                    // Close is reached only when ActivateBootMount is checked.
                    Remove_Process.Close();
                }
            }
            catch (Exception)
            {
                // Handles any exception thrown in the try; nothing is rethrown, so execution
                // continues to the progress report.
                RemoverApply_Error();
            }
            // Reached on both the normal and the exception path. It reports totalCompo as the
            // progress value, which this method reads but never changes.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
