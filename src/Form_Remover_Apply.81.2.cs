/*
 * Strips seven driver components from a Windows image mounted under WR8_MountFolder by running a
 * fixed sequence of shell commands through the shared Remove_Process. For each name placed in
 * component_Removed, six passes run in the same order. The first two delete matching folders under
 * DriverStore\FileRepository and winsxs. The next three delete matching files under Inf,
 * DriverStore and winsxs\Manifests, and the last deletes matching keys under the
 * SideBySide\Winners registry key. Before deleting each hit, a pass uses SetACL.exe from
 * Folder_Apps to make the Administrators group (S-1-5-32-544) its owner and grant that group full
 * control. After the passes, or after an exception is handled, the method reports totalCompo as
 * progress.
 */
using System;
using System.Windows.Forms;

namespace BelraTro {
    public partial class Form_Remover_Apply : Form {

        /// <summary>
        /// Runs forty-two removal passes, six for each of seven component names, all through the
        /// one Remove_Process instance. Only StartInfo.Arguments changes between runs, so whatever
        /// executable and window settings StartInfo already carries apply to every pass. The fields
        /// component_Removed and folder_Removed are overwritten as it goes, and they keep their
        /// last values ("netwew" and the registry key path) when it returns. Exit codes are never
        /// read, so a command that fails inside the shell is silent; only exceptions from the .NET
        /// calls reach the catch.
        /// </summary>
        private void RemoveDrivers_NetworkWirelessIntel() {
            // ex and ex2 hold the caught exception and its message. Both are set only in the catch
            // and stay null when every pass completes.
            Exception ex;
            string ex2 = null;
            ex = null;
            try {
                // component_Removed is the text every pass searches for until it is reassigned for
                // the next group. For folders it may appear anywhere in the full path. For files
                // and registry keys it is wrapped in asterisks, so it may sit anywhere in the
                // name.
                component_Removed = "netwlv";
                // folder_Removed is relative to the image root. With WR8_MountFolder set to
                // C:\Mount, this pass scans C:\Mount\Windows\System32\DriverStore\FileRepository.
                // A backslash is always inserted between the two, so a trailing backslash on
                // WR8_MountFolder would give a doubled separator.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // Folder pass: DIR /A:D /B /S prints the full path of every subfolder,
                // recursively, one per line. findstr /C: keeps the lines containing the name as a
                // literal string, case-sensitive because no /I is given. The pipe is written ^| so
                // that it belongs to the command inside FOR's quotes instead of splitting the
                // outer line. FOR /F with tokens=* takes each line whole, spaces included, as %X.
                // FOR /F gathers all of that output before the first iteration, so deleting a
                // folder does not alter the list being walked. In these verbatim strings each ""
                // yields one quote character.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                                @"""') DO " +
                                @"""" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn " +
                                @"setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn " +
                                @"ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                // The string was built when it was assigned, so reassigning folder_Removed below
                // does not change this command. WaitForExit ends this pass before the next Start.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The same folder pass over all of winsxs. DIR /S descends into every level, so
                // any folder whose full path holds the name is taken, however deep it sits. A
                // child of a matching folder also matches, but its parent is listed and removed
                // first, so the child's commands meet a path that no longer exists.
                folder_Removed = "Windows\\winsxs";
                // Each hit gets two SetACL calls joined by &. setowner makes S-1-5-32-544, the
                // well-known Administrators SID, the owner, and ace then adds a full-control entry
                // for it. -rec cont_obj applies both to the folder, its subfolders and the files
                // in them. Because & runs the next command whatever the previous one returned, RD
                // /S /Q still runs if SetACL fails, and the second RD runs even after the first
                // succeeds.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                                @"""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                                @"-rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" " +
                                @"-rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                // Like the pass before it, this one is waited on. The file passes below start
                // only after the winsxs folder pass has finished.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // From here the passes delete single files rather than folders; Windows\Inf is
                // searched together with all its subfolders.
                folder_Removed = "Windows\\Inf";
                // File pass: WHERE /r walks the folder recursively and prints the full path of
                // each file matching *name*. With netwlv the pattern is *netwlv*, so any file name
                // containing that text matches. When nothing matches, WHERE writes its message to
                // standard error, which FOR /F does not read, so the loop body runs zero times.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // DriverStore contains FileRepository, whose matching folders the first pass of
                // this group already removed. This recursive scan therefore reaches the remaining
                // files, including a matching file that sits inside a FileRepository folder whose
                // own path lacked the name.
                folder_Removed = "Windows\\System32\\DriverStore";
                // DEL /F also deletes read-only files, /Q suppresses prompts, and /A:A limits
                // deletion to files whose archive attribute is set. A matching file without that
                // attribute stays in place even after SetACL has changed its owner and ACL.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // As in every pass, the shell's exit status is discarded after WaitForExit. A DEL
                // that fails, for example on a file in use, leaves no trace in this method and
                // does not stop later passes.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // winsxs\Manifests lies inside the winsxs tree, whose matching folders the second
                // pass removed. This pass takes files whose own names carry the text; the folder
                // pass matched only folder paths, so it leaves those files behind.
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry pass: folder_Removed now holds a full key path rather than a path
                // relative to the image, and WR8_MountFolder is not used. If the WR8_Software key
                // is absent when this runs, REG QUERY writes its error to standard error and the
                // loop does nothing.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S /K /F "*name*" searches key names only, recursively, using the name
                // as a wildcard pattern, and prints each matching key's full path as %X. SetACL
                // switches to -ot reg, so ownership and the full-control entry are set on the key
                // and its subkeys. REG DELETE /F then removes the key without asking.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                                folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps +
                                @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                // This is the last pass for netwlv. No later code in this method revisits a
                // component, so anything these six passes miss stays in the image.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Second component. folder_Removed must be reset here because it still holds the
                // registry key path from the previous pass; left unchanged, the folder command
                // would pass that key path to DIR under the mount folder.
                component_Removed = "netwne";
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // This matches the first FileRepository command except for component_Removed. With
                // netwne, a folder such as ...\FileRepository\netwne64.inf_abc matches because
                // findstr finds the text anywhere in the line.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                                @"""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn " +
                                @"setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn " +
                                @"ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                // Start throws if the process cannot be launched. That jumps straight to the catch
                // and skips every remaining pass, including those for later components.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                                @"""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                                @"-rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" " +
                                @"-rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Files are matched by name here, so any file under Inf whose name contains netwne
                // is removed, whichever subfolder it sits in.
                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The Winners key is searched again from its top for each component. Keys removed
                // by earlier registry passes are simply no longer listed.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                                folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps +
                                @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Third component, netwen; the six passes below differ from the first group only
                // in this value.
                component_Removed = "netwen";
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                                @"""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn " +
                                @"setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn " +
                                @"ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // With netwen, a winsxs folder whose name only contains the text partway through
                // still matches, because findstr /C: looks for it anywhere in the full path, not
                // just at the start.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                                @"""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                                @"-rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" " +
                                @"-rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // For netwen the WHERE pattern becomes *netwen*, so both netwen.inf and a name
                // like xnetwen.pnf would match.
                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                                folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps +
                                @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Fourth component, netwns. SetACL is called as Folder_Apps plus \SetACL.exe in
                // quotes, so a Folder_Apps path containing spaces still works. If SetACL.exe is
                // missing there, each hit still reaches RD or DEL, only without the ownership and
                // ACL change.
                component_Removed = "netwns";
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                                @"""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn " +
                                @"setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn " +
                                @"ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                                @"""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                                @"-rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" " +
                                @"-rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry pass for netwns: any key under Winners whose name contains netwns, at
                // any depth, is listed and deleted.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                                folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps +
                                @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Fifth component, netwsn. It has the same letters as netwns in a different order;
                // findstr /C: and the *...* patterns match the exact sequence, so neither group's
                // passes pick up the other's items.
                component_Removed = "netwsn";
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                                @"""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn " +
                                @"setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn " +
                                @"ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                                @"""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                                @"-rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" " +
                                @"-rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                                folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps +
                                @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Sixth component, netwsw. Every group rescans the same trees from the top, so the
                // method makes six full recursive walks per component, forty-two in all. Its run
                // time grows with the size of winsxs and DriverStore.
                component_Removed = "netwsw";
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                                @"""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn " +
                                @"setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn " +
                                @"ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                                @"""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                                @"-rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" " +
                                @"-rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Registry pass for netwsw. REG DELETE removes a key together with its subkeys, so
                // a matching subkey listed after a matching parent no longer exists when its turn
                // comes.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                                folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps +
                                @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Seventh and last component, netwew; these values remain in component_Removed and
                // folder_Removed after the method returns.
                component_Removed = "netwew";
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                                @"""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn " +
                                @"setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn " +
                                @"ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                                @"""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                                @"-rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" " +
                                @"-rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                                @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file " +
                                @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" " +
                                @"-ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                                folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ +
                                Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps +
                                @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close frees the process resources. It runs only when every pass has returned
                // normally, because an exception skips straight to the catch.
                Remove_Process.Close();
            } catch (Exception ex1) {
                // The exception is kept in ex, and ex2 receives its message. Concatenation with
                // empty strings turns a null Message into an empty string rather than null.
                ex = ex1;
                ex2 = "" + ex.Message + "";
                // RemoverApply_Error is called with no arguments, so this method passes it nothing
                // about which component or pass failed. The passes after the failing one do not
                // run.
                RemoverApply_Error();
            }
            // Reached on both paths, after the last pass or after the catch, unless
            // RemoverApply_Error itself throws. It reports totalCompo rather than a count of
            // deleted items, so the value does not depend on how many hits any pass found.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
