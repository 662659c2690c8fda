/*
 * Removes six driver name fragments from the image tree under WR8_MountFolder and, when
 * ActivateBootMount is checked, from the second tree under WR8_MountBootFolder. It does this by
 * launching one shell command line per target folder or registry key. Each command lists matching
 * paths with DIR piped to findstr, with WHERE, or with REG QUERY, runs SetACL twice on each match
 * to make the Administrators SID owner with full access, and then deletes it. The shared fields
 * component_Removed and folder_Removed are rewritten before every command is built, and the single
 * Remove_Process instance runs them all, paced only by the WaitForExit calls after selected
 * starts. Any exception stops the remaining commands and goes to RemoverApply_Error, and progress
 * is reported afterwards in either case.
 */
#region

using System;

#endregion

namespace BelraTro
{
    public partial class Form_Remover_Apply
    {
        /// <summary>
        /// Takes no parameters and returns nothing. All its input is form state: the
        /// ProtectVirtualBox, ProtectVMware and ActivateBootMount boxes plus the WR8_MountFolder,
        /// WR8_MountBootFolder and Folder_Apps paths. The work happens in child commands, and only
        /// exceptions raised in this process, such as from Start or WaitForExit, reach the catch. A
        /// command that fails inside the shell, or a SetACL or RD that finds nothing, produces no
        /// exception, so the sequence carries on. The method has no shared state of its own: the
        /// fields it writes are read back only by the Arguments strings built right after each
        /// write.
        /// </summary>
        private void RemoveDrivers_NetworkEthernetIntel()
        {
            // Mounted is only ever compared with ActivateBootMount.Checked further down. Because
            // it holds true, that comparison is the same as testing whether the box is checked:
            // checked gives true == true, unchecked gives false == true, so the boot pass is
            // skipped.
            var Mounted = true;
            // ex and strError are set only inside the catch, from the exception that stopped the
            // sequence. On a run with no exception they stay null until the method returns.
            Exception ex = null;
            string strError = null;
            // A single try covers both passes. An exception at any step therefore skips every
            // later step, including the whole boot-folder pass, and control resumes at the catch
            // and then the progress report.
            try
            {
                // The nete1g pass for the main tree runs only while ProtectVirtualBox is
                // unchecked. With the box checked, control goes straight to the ProtectVMware
                // test, and nothing with that fragment is touched in WR8_MountFolder or under the
                // Winners key.
                if (!ProtectVirtualBox.Checked)
                {
                    // component_Removed and folder_Removed are fields that each Arguments string
                    // reads at the moment it is built, so a new value must be assigned before the
                    // matching assignment to Arguments. A change made after it has no effect on
                    // the command. nete1g stays in effect for the next six commands, and only
                    // folder_Removed changes between them.
                    component_Removed = @"nete1g";
                    folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                    // The cmd line built here runs DIR /A:D /B /S on the folder, which lists every
                    // directory below it as a full path, one per line, and pipes that to findstr
                    // /C:, which keeps lines containing the fragment as a literal substring. The ^
                    // escapes the pipe so FOR runs it inside its quoted command instead of cmd
                    // splitting the line. Example: with WR8_MountFolder D:\Mount the listed root
                    // is D:\Mount\Windows\System32\DriverStore\FileRepository. A line such as
                    // ...\FileRepository\nete1g.inf_amd64_ab12 is kept, and a line without nete1g
                    // is dropped.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" +
                        folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // No wait follows this start, so the winsxs command below is built and started
                    // while this one may still be running. The WaitForExit after the next start
                    // waits only for the process most recently started by Remove_Process.
                    Remove_Process.Start();

                    // The same directory search now runs over all of winsxs. findstr matches
                    // anywhere in the full path and is case-sensitive by default, so a folder
                    // whose name holds nete1g is kept but one holding NETE1G is not. Subfolders of
                    // a kept folder also contain the fragment in their path. They are listed after
                    // their parent and reach the loop after the parent tree is already gone.
                    folder_Removed = @"Windows\winsxs";
                    // In FOR /F, "tokens=* delims= " hands each whole output line to %X, spaces
                    // included, so paths with spaces stay intact because every use of %X is
                    // quoted. A single % is the form FOR takes on a command line; inside a batch
                    // file it would have to be %%X.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" +
                        folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // Starts the winsxs directory sweep. The WaitForExit right after it blocks
                    // this method until that command ends, and it has no timeout, so a child that
                    // never exits holds the method here.
                    Remove_Process.Start();
                    // Waiting here makes the directory removals in winsxs finish before the file
                    // deletes below begin. Files already removed with their folders are then not
                    // listed again by WHERE.
                    Remove_Process.WaitForExit();

                    // From here on, matching moves from directory names to file names. Windows\Inf
                    // is searched recursively for any file whose name contains the fragment.
                    folder_Removed = @"Windows\Inf";
                    // WHERE /r searches the folder tree recursively and prints the full path of
                    // each file whose name matches the wildcard. With "*nete1g*", both
                    // D:\Mount\Windows\Inf\nete1g.inf and a matching .pnf beside it are listed,
                    // and a file named oem5.inf is not. Unlike the findstr test, this wildcard
                    // match ignores case. DEL /F /Q /A:A forces deletion of read-only files, does
                    // not prompt, and selects only files that have the archive attribute, so a
                    // matched file with that attribute cleared is left in place.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Also started without a wait, so the Inf and DriverStore searches may overlap
                    // in time. Neither reads what the other deletes, because the two folders do
                    // not nest.
                    Remove_Process.Start();

                    // The recursive search covers the whole DriverStore, FileRepository included.
                    // Files whose own names hold the fragment, but which sat in folders the
                    // directory pass did not match, are caught here.
                    folder_Removed = @"Windows\System32\DriverStore";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Runs without waiting, and the Manifests command below follows immediately.
                    Remove_Process.Start();

                    // The earlier winsxs pass removed only matching directories. Manifest files in
                    // winsxs\Manifests whose names contain the fragment are plain files, so they
                    // are found here by name and deleted.
                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Starts the Manifests delete. The wait that follows holds the registry step
                    // back until this command ends.
                    Remove_Process.Start();
                    // The file and folder work for this fragment is finished before any registry
                    // key is queried and deleted.
                    Remove_Process.WaitForExit();

                    // This target is a registry path, not a folder. It is not joined to
                    // WR8_MountFolder but passed to REG QUERY as given, so the key
                    // HKLM\WR8_Software has to be present in the registry when the command runs.
                    // If it is absent, REG QUERY prints no key lines and the loop deletes nothing.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // REG QUERY with /S /K /F "*nete1g*" searches the subtree recursively and
                    // compares only key names, case-insensitively, printing each matching key as a
                    // full path. SetACL then runs with -ot reg to take ownership of that key and
                    // grant full access, and REG DELETE /F removes the key and all its subkeys
                    // without a prompt. Example: a key Winners\amd64_nete1g.inf_x matches and is
                    // deleted with its subtree. A deeper key that also holds the fragment is
                    // listed after it and finds nothing left.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Starts the registry sweep for this fragment. The wait below ensures it ends
                    // before component_Removed is changed for the next pass.
                    Remove_Process.Start();
                    // Because each command line is built from the field values at assignment time,
                    // this wait is about ordering on disk and in the registry, not about
                    // protecting the strings. The next pass can safely rewrite the fields at once.
                    Remove_Process.WaitForExit();
                }

                // The net1i pass for the main tree is gated on ProtectVMware the same way nete1g
                // was gated on ProtectVirtualBox. With both boxes checked, this method starts
                // directly at netxe.
                if (!ProtectVMware.Checked)
                {
                    // Same six targets in the same order as the nete1g pass. Only the fragment
                    // differs, so the results and wait points below match that pass step for step.
                    component_Removed = @"net1i";
                    folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                    // Example of the loop body for one listed path P: SetACL sets the owner of P
                    // to S-1-5-32-544, the built-in Administrators group SID, then adds a
                    // full-control entry for it. With -rec cont_obj both changes apply to P and to
                    // every subfolder and file under it. RD /S /Q then removes P's tree. The &
                    // operator runs each of these whatever the previous one returned.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" +
                        folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // Not waited on, like every first directory sweep. The next start overlaps it
                    // until the following WaitForExit.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" +
                        folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    // Waits for the winsxs sweep of net1i before the name-based file deletes
                    // start.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";
                    // A file name that holds net1i anywhere matches "*net1i*", whatever text comes
                    // before or after it.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Starts the Inf delete for net1i without waiting.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\System32\DriverStore";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Starts the DriverStore delete, again without a wait. Only the next start is
                    // followed by WaitForExit.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Holds the net1i registry step until the Manifests delete has ended.
                    Remove_Process.WaitForExit();

                    // Same Winners key as before. Keys whose names contain net1i are matched
                    // case-insensitively, so upper-case variants are removed here too, unlike in
                    // the findstr directory passes.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Closes the gated part of the main pass. Everything from here to the boot
                    // test runs whatever the two protect boxes say.
                    Remove_Process.WaitForExit();
                }

                // netxe has no checkbox guard, so this pass always runs on the main tree once the
                // earlier steps have not thrown. The six commands follow the same order and wait
                // points as above.
                component_Removed = @"netxe";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // With WR8_MountFolder D:\Mount and Folder_Apps D:\Apps, this builds /C FOR /F
                // "tokens=* delims= " %X IN ('DIR /A:D /B /S
                // "D:\Mount\Windows\System32\DriverStore\FileRepository" ^| findstr /C:"netxe"')
                // DO D:\Apps\SetACL.exe -on "%X" ... followed by the second SetACL call and the
                // two RD calls. Each "" in the verbatim string becomes a single quote character in
                // the command.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // Unwaited start of the netxe repository sweep.
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                // The winsxs sweep for netxe ends before its file deletes are built and started.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                // Searches Inf for files named with netxe. Matching .inf and .pnf files that share
                // the fragment are both listed and deleted.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ""*" +
                    component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // Starts the Inf delete for netxe without waiting.
                Remove_Process.Start();

                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ""*" +
                    component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // Starts the DriverStore delete for netxe without waiting.
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ""*" +
                    component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                // Waits for the netxe Manifests delete before its registry keys are touched.
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Only key names are tested. A key whose values mention netxe but whose name does
                // not is left in place.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed + @""" /S /K /F ""*" +
                    component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // netxe is finished in the main tree when this wait returns.
                Remove_Process.WaitForExit();

                // netef is also unguarded and gets the same six commands. No fragment in this
                // method is a substring of another one, so each pass removes only its own matches
                // plus any path that happens to contain the text.
                component_Removed = @"netef";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // The repository folder is listed fresh for this pass. Folders already removed for
                // earlier fragments are no longer seen.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // Unwaited start of the netef repository sweep.
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                // Waits for the netef winsxs sweep.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ""*" +
                    component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // Starts the Inf delete for netef without waiting.
                Remove_Process.Start();

                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ""*" +
                    component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // Starts the DriverStore delete for netef without waiting.
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ""*" +
                    component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                // Waits for the netef Manifests delete.
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed + @""" /S /K /F ""*" +
                    component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // Waits for the netef registry sweep before the fragment changes.
                Remove_Process.WaitForExit();

                // nete1e differs from nete1g only in its last letter. findstr /C: and the
                // "*nete1e*" wildcard both need the whole fragment, so this pass does not touch
                // nete1g paths left behind while ProtectVirtualBox was checked.
                component_Removed = @"nete1e";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // Unwaited start of the nete1e repository sweep.
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                // Waits for the nete1e winsxs sweep.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ""*" +
                    component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // Starts the Inf delete for nete1e without waiting.
                Remove_Process.Start();

                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ""*" +
                    component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // Starts the DriverStore delete for nete1e without waiting.
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ""*" +
                    component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                // Waits for the nete1e Manifests delete.
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed + @""" /S /K /F ""*" +
                    component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // Waits for the nete1e registry sweep.
                Remove_Process.WaitForExit();

                // net1y is the last fragment for the main tree. Its pass ends with the final wait
                // and Close below.
                component_Removed = @"net1y";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // Unwaited start of the net1y repository sweep.
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                // Waits for the net1y winsxs sweep.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ""*" +
                    component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // Starts the Inf delete for net1y without waiting.
                Remove_Process.Start();

                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ""*" +
                    component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // Starts the DriverStore delete for net1y without waiting.
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                    folder_Removed + @""" ""*" +
                    component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                // Waits for the net1y Manifests delete.
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed + @""" /S /K /F ""*" +
                    component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // Waits for the last main-tree command, so no child started by this pass is still
                // running when Close is called.
                Remove_Process.WaitForExit();
                // Close frees the resources held for the last started process. The boot pass below
                // sets new Arguments and starts the same Remove_Process instance again.
                Remove_Process.Close();

                // Runs the boot-folder pass only while ActivateBootMount is checked. This pass has
                // no ProtectVirtualBox or ProtectVMware test, so nete1g and net1i are removed from
                // WR8_MountBootFolder whenever it runs, even when those boxes kept them in the
                // main tree.
                if (ActivateBootMount.Checked == Mounted)
                {
                    // The boot pass uses the same six fragments in the same order. Each fragment
                    // gets nine commands: two directory sweeps, three file sweeps and four
                    // registry sweeps.
                    component_Removed = @"nete1g";
                    // Here the directory sweep starts at all of Windows\System32, not just
                    // FileRepository. Any directory anywhere under System32 whose path contains
                    // the fragment is listed, DriverStore folders included.
                    folder_Removed = @"Windows\System32";
                    // Same pattern as the main pass, but rooted at WR8_MountBootFolder. Example:
                    // with D:\Boot that is D:\Boot\Windows\System32.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // Unwaited start of the System32 directory sweep in the boot tree.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    // Waits for the boot winsxs sweep before the file deletes for nete1g.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";
                    // File deletes in the boot tree follow the same WHERE and DEL /A:A rules as
                    // the main pass. Only matching files with the archive attribute are removed.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Starts the boot Inf delete without waiting.
                    Remove_Process.Start();

                    // The second file sweep also covers all of System32. Any file under it whose
                    // name holds the fragment is deleted, not just files in DriverStore.
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Starts the boot System32 file delete without waiting.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Waits for the boot Manifests delete before the four registry sweeps begin.
                    Remove_Process.WaitForExit();

                    // This key uses the long HKEY_LOCAL_MACHINE root while the others use HKLM;
                    // REG accepts both forms for the same root. It is searched for subkeys named
                    // with the fragment under Setup.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // The four registry starts in a row are not waited on between them, so they
                    // may run at the same time. Only the start before the final WaitForExit in
                    // this group is waited on.
                    Remove_Process.Start();

                    // The boot tree's Winners key sits under WR8_Boot_Software rather than
                    // WR8_Software, so the main pass's Winners deletes do not reach it.
                    folder_Removed =
                        @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Only ControlSet001 is searched. Services keys whose names contain the
                    // fragment are deleted with all their subkeys, while other control sets under
                    // WR8_Boot_System are not queried.
                    folder_Removed =
                        @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // The DriverDatabase search is recursive, so matching key names at any depth
                    // below it are listed and deleted.
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Starts the DriverDatabase sweep, the only one of the four registry commands
                    // that is then waited on.
                    Remove_Process.Start();
                    // Ends the nete1g boot pass. component_Removed can be changed now without any
                    // of its commands still pending.
                    Remove_Process.WaitForExit();

                    // net1i in the boot tree, with no ProtectVMware check. The same nine commands
                    // follow.
                    component_Removed = @"net1i";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // Unwaited start of the System32 directory sweep for net1i.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    // Waits for the boot winsxs sweep for net1i.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Starts the boot Inf delete for net1i without waiting.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Starts the boot System32 file delete for net1i without waiting.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Waits for the boot Manifests delete for net1i.
                    Remove_Process.WaitForExit();

                    // Setup subkeys whose names hold net1i, in any letter case, are deleted along
                    // with their subtrees.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Starts the Setup sweep for net1i without waiting.
                    Remove_Process.Start();

                    folder_Removed =
                        @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Starts the Winners sweep for net1i without waiting.
                    Remove_Process.Start();

                    folder_Removed =
                        @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Starts the Services sweep for net1i without waiting.
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Waits for the DriverDatabase sweep, which ends the net1i boot pass.
                    Remove_Process.WaitForExit();

                    // netxe in the boot tree. Its nine commands mirror the ones above.
                    component_Removed = @"netxe";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // Unwaited start of the System32 directory sweep for netxe.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    // Waits for the boot winsxs sweep for netxe.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Starts the boot Inf delete for netxe without waiting.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Starts the boot System32 file delete for netxe without waiting.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Waits for the boot Manifests delete for netxe.
                    Remove_Process.WaitForExit();

                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Starts the Setup sweep for netxe without waiting.
                    Remove_Process.Start();

                    folder_Removed =
                        @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Starts the Winners sweep for netxe without waiting.
                    Remove_Process.Start();

                    // Example: a key ControlSet001\Services\netxe_svc matches "*netxe*" and is
                    // deleted after SetACL takes ownership of it recursively.
                    folder_Removed =
                        @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Starts the Services sweep for netxe without waiting.
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Waits for the DriverDatabase sweep, which ends the netxe boot pass.
                    Remove_Process.WaitForExit();

                    // netef in the boot tree, with the same nine commands.
                    component_Removed = @"netef";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // Unwaited start of the System32 directory sweep for netef.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    // Waits for the boot winsxs sweep for netef.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Starts the boot Inf delete for netef without waiting.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Starts the boot System32 file delete for netef without waiting.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Waits for the boot Manifests delete for netef.
                    Remove_Process.WaitForExit();

                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Starts the Setup sweep for netef without waiting.
                    Remove_Process.Start();

                    folder_Removed =
                        @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Starts the Winners sweep for netef without waiting.
                    Remove_Process.Start();

                    folder_Removed =
                        @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Starts the Services sweep for netef without waiting.
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Waits for the DriverDatabase sweep, which ends the netef boot pass.
                    Remove_Process.WaitForExit();

                    // net1y in the boot tree. Here it comes before nete1e, while the main pass
                    // handles nete1e first; the fragments do not overlap, so the order does not
                    // change what is matched.
                    component_Removed = @"net1y";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // Unwaited start of the System32 directory sweep for net1y.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    // Waits for the boot winsxs sweep for net1y.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Starts the boot Inf delete for net1y without waiting.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Starts the boot System32 file delete for net1y without waiting.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Waits for the boot Manifests delete for net1y.
                    Remove_Process.WaitForExit();

                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Starts the Setup sweep for net1y without waiting.
                    Remove_Process.Start();

                    folder_Removed =
                        @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Starts the Winners sweep for net1y without waiting.
                    Remove_Process.Start();

                    folder_Removed =
                        @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Starts the Services sweep for net1y without waiting.
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Waits for the DriverDatabase sweep, which ends the net1y boot pass.
                    Remove_Process.WaitForExit();

                    // nete1e is the last boot fragment. After this pass, component_Removed is left
                    // as nete1e and folder_Removed as the DriverDatabase path.
                    component_Removed = @"nete1e";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // Unwaited start of the System32 directory sweep for nete1e.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    // Waits for the boot winsxs sweep for nete1e.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Starts the boot Inf delete for nete1e without waiting.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Starts the boot System32 file delete for nete1e without waiting.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Waits for the boot Manifests delete for nete1e.
                    Remove_Process.WaitForExit();

                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Starts the Setup sweep for nete1e without waiting.
                    Remove_Process.Start();

                    folder_Removed =
                        @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Starts the Winners sweep for nete1e without waiting.
                    Remove_Process.Start();

                    folder_Removed =
                        @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Starts the Services sweep for nete1e without waiting.
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed + @""" /S /K /F ""*" +
                        component_Removed + @"*""') DO " + Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // The final wait of the boot pass. Every child started in this method has been
                    // started by now, and this waits for the last one.
                    Remove_Process.WaitForExit();
                    // Closes Remove_Process after the boot pass. When the boot box is unchecked,
                    // the Close after the main pass is the last call on it here.
                    Remove_Process.Close();
                }
            }
            catch (Exception ex2)
            {
                // Keeps the caught exception in ex. Only the exception object and its message are
                // kept; which command had been reached is not recorded.
                ex = ex2;
                // Wraps the message between two empty verbatim strings, so strError holds exactly
                // ex.Message.
                strError = @"" + ex.Message + @"";
                // Runs after the first exception; none of the commands after the failing step were
                // started.
                RemoverApply_Error();
            }

            // Runs after the try whether it finished or was cut short by an exception, so the
            // worker always receives totalCompo as the progress value from this method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
