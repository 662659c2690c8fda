/*
 * Removes one group of keyboard-layout components from a Windows image mounted under
 * WR8_MountFolder by running a long series of shell commands through the shared Remove_Process,
 * each one built, started and awaited before the next is built. The work runs in three stages:
 * component-store folders, manifest files and servicing registry keys whose names contain a
 * prefix; four named layout libraries in System32 and SysWOW64; and layout keys plus matching
 * DosKeybCodes and Nls\Locale values in both ControlSet001 and ControlSet002. Before each
 * deletion, SetACL makes the well-known Administrators SID, S-1-5-32-544, the owner and grants it
 * full control, so protected image files and keys can be removed. The fields folder_Removed and
 * component_Removed carry the current target from one step to the next, and Folder_Apps points at
 * the folder that holds SetACL.exe. One progress report is sent at the end, whether the passes
 * finished or an exception stopped them.
 */
#region Libraries
using System;

using System.DirectoryServices;
using System.Windows.Forms;

#endregion Libraries

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Remove Keyboard Languages Bulgarian
        /// <summary>
        /// Runs every removal pass in a fixed order inside a single try block, so the first
        /// exception thrown on the .NET side skips all remaining passes and goes to
        /// RemoverApply_Error. A command that fails inside the shell, such as a DEL on a missing
        /// file or a REG DELETE on a missing key, throws nothing here, because no exit code or
        /// output is read, and the method moves on to the next pass.
        /// </summary>
        private void RemoveKeyboards_bgBG()
        {

            #region Error Handling
            // Holds the caught exception so its message can be copied into eMessage. Both stay
            // null when every pass runs without an exception.
            Exception e = null;
            string eMessage = null;
            #endregion

            // Only exceptions raised on the .NET side, for example when Process.Start cannot
            // launch the program set in StartInfo, reach the catch below. What happens inside each
            // launched shell does not.
            try
            {

                #region Stop Part

                // Used as a prefix by the first four passes. findstr matches it as a plain
                // substring, and WHERE and REG QUERY match it inside * wildcards. A folder, file
                // or key is therefore caught whenever its name contains 0402_ anywhere, not only
                // at the start.
                component_Removed = @"0402_";

                // Relative to the image root. The DIR command joins it to WR8_MountFolder with a
                // backslash, so a mount root of C:\Mount gives C:\Mount\Windows\winsxs as the tree
                // to search.
                folder_Removed = @"Windows\winsxs";
                // /C makes cmd.exe run one command line and then exit. FOR /F runs the
                // single-quoted command and hands each output line, whole, to %X, because tokens=*
                // keeps the full line. DIR /A:D /B /S lists every subdirectory as a full path. The
                // pipe is written ^| so that it belongs to the inner DIR and findstr command and
                // does not split the outer FOR line. For each matched directory, SetACL sets owner
                // and full control recursively, and then RD /S /Q removes the tree. The &
                // separators run each part whether or not the one before it succeeded.
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    @"FOR /F " + '"' + @"tokens=* delims= " + '"' +
                    @" %X IN (" +
                    @"'" +
                    @"DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @"""" +
                    @" ^| findstr /C:" + '"' + component_Removed + '"' +
                    @"') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"file" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" RD /S /Q " + '"' + @"%X" + '"' +
                    @" &" +
                    @" RD /S /Q " + '"' + @"%X" + '"';

                // Each Start launches a new cmd.exe process from the current StartInfo.
                // WaitForExit blocks the calling thread until that shell and the commands it ran
                // in sequence have finished, so the next pass never starts on a half-deleted tree.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Manifests lies inside winsxs, but the folder pass above removes only directories
                // whose own names contain the prefix. Manifest files with the prefix in their
                // names are still present at this point, and this file-level pass finds them.
                folder_Removed = @"Windows\winsxs\Manifests";
                // WHERE /r searches the Manifests tree for files matching *0402_* and prints the
                // full path of each one. Here ownership and the access entry are set in two
                // separate SetACL runs rather than in one run with two actions. DEL /F /Q /A:A
                // then deletes each file without a prompt, forces read-only files, and selects
                // only files that have the archive attribute set.
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    @"FOR /F " + '"' + @"tokens=* delims= " + '"' +
                    @" %X IN (" +
                    @"'" +
                    @"WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @"""" +
                    @" " + '"' + @"*" + component_Removed + @"*" + '"' +
                    @"') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"file" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"file" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" DEL /F /Q /A:A " + '"' + @"%X" + '"';

                // Awaited so that the registry passes start only after every matched manifest file
                // has been handled.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // A registry path, not a folder, so it is not joined to WR8_MountFolder. It
                // reaches the image's data only while a hive is loaded under
                // HKEY_LOCAL_MACHINE\WR8_Software. If the key is absent, REG QUERY writes its
                // error to standard error, which FOR /F does not read, and the loop body never
                // runs.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                // REG QUERY with /S /K /F searches every subkey below PackageDetect and prints the
                // full path of each key whose name matches *0402_*. The key path is wrapped in
                // double quotes inside the single-quoted inner command, so Component Based
                // Servicing stays one argument despite its spaces. SetACL gets -ot reg so it
                // treats %X as a registry key, and REG DELETE /F removes the matched key and its
                // whole subtree without asking.
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    @"FOR /F " + '"' + @"tokens=* delims= " + '"' +
                    @" %X IN (" +
                    @"'" +
                    @"REG QUERY " + '"' + folder_Removed + '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' +
                    @"') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + @"%X" + @"""" +
                    @" /F";

                // Waiting here keeps the registry passes strictly one after another, so the
                // Winners search below runs only after every PackageDetect match has been
                // processed.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same search and deletion as the PackageDetect pass, with the same prefix,
                // applied to the SideBySide\Winners tree.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // %X is quoted in both SetACL calls and in REG DELETE because matched key paths
                // can contain spaces. Without the quotes, each word would reach the tool as a
                // separate argument.
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    @"FOR /F " + '"' + @"tokens=* delims= " + '"' +
                    @" %X IN (" +
                    @"'" +
                    @"REG QUERY " + '"' + folder_Removed + '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' +
                    @"') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + @"%X" + @"""" +
                    @" /F";

                Remove_Process.Start();

                // WaitForExit waits only for the process most recently started through
                // Remove_Process, here the SideBySide\Winners pass. The winsxs, Manifests and
                // PackageDetect passes above are each awaited right after they start, so none is
                // still running when the next group begins.
                Remove_Process.WaitForExit();

                #endregion

                #region Stop Part binary components of WR8_Mount

                // From here on, component_Removed holds an exact file name instead of a prefix.
                // WHERE receives it without wildcards, so a file is removed only when its whole
                // name matches.
                component_Removed = @"KBDBU.DLL";

                // Each library name is searched twice, first under System32 and then under
                // SysWOW64, and each search is recursive. Copies in any subfolder of those trees
                // are matched as well.
                folder_Removed = @"Windows\System32";
                // Same shape as the manifest pass: WHERE /r lists the matches, two SetACL runs
                // take ownership and grant full control, and DEL deletes the file. With a root of
                // C:\Mount, the search covers C:\Mount\Windows\System32 for KBDBU.DLL.
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    @"FOR /F " + '"' + @"tokens=* delims= " + '"' +
                    @" %X IN (" +
                    @"'" +
                    @"WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @"""" +
                    @" " + '"' + component_Removed + '"' +
                    @"') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"file" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"file" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" DEL /F /Q /A:A " + '"' + @"%X" + '"';

                // The System32 pass is awaited before the SysWOW64 pass for the same name starts.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // component_Removed is not touched between the System32 and SysWOW64 passes, so
                // both passes delete exactly the same file name, here KBDBU.DLL.
                folder_Removed = @"Windows\SysWOW64";
                // Rebuilt in full instead of editing the previous string. The new folder_Removed
                // value only takes effect when the Arguments assignment reads it.
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    @"FOR /F " + '"' + @"tokens=* delims= " + '"' +
                    @" %X IN (" +
                    @"'" +
                    @"WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @"""" +
                    @" " + '"' + component_Removed + '"' +
                    @"') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"file" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"file" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" DEL /F /Q /A:A " + '"' + @"%X" + '"';

                Remove_Process.Start();

                // Waits for the SysWOW64 pass of KBDBU.DLL before the next library name is set.
                Remove_Process.WaitForExit();

                // Second library. The string is concatenated once, at the Arguments assignment,
                // from the fields' values at that moment. Both component_Removed and
                // folder_Removed must therefore hold their new values before that assignment, and
                // changing them later does not alter a command already built.
                component_Removed = @"KBDBGPH.DLL";

                // Reset to System32 because the previous pass left folder_Removed pointing at
                // SysWOW64.
                folder_Removed = @"Windows\System32";
                // Built from the current pair of fields, this searches the System32 tree for
                // KBDBGPH.DLL.
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    @"FOR /F " + '"' + @"tokens=* delims= " + '"' +
                    @" %X IN (" +
                    @"'" +
                    @"WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @"""" +
                    @" " + '"' + component_Removed + '"' +
                    @"') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"file" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"file" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" DEL /F /Q /A:A " + '"' + @"%X" + '"';

                // Finished before the SysWOW64 copy of the same name is searched.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same KBDBGPH.DLL name, now in the SysWOW64 tree.
                folder_Removed = @"Windows\SysWOW64";
                // Same command text as the System32 pass; only the folder segment differs.
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    @"FOR /F " + '"' + @"tokens=* delims= " + '"' +
                    @" %X IN (" +
                    @"'" +
                    @"WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @"""" +
                    @" " + '"' + component_Removed + '"' +
                    @"') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"file" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"file" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" DEL /F /Q /A:A " + '"' + @"%X" + '"';

                Remove_Process.Start();

                // Must finish before component_Removed switches to the third library name, or the
                // next pass's removals could overlap with this one.
                Remove_Process.WaitForExit();

                // Third library. Its pair of passes repeats the System32-then-SysWOW64 order.
                component_Removed = @"KBDBULG.DLL";

                // Reset from SysWOW64, left by the KBDBGPH.DLL pass, back to System32.
                folder_Removed = @"Windows\System32";
                // Searches the System32 tree for KBDBULG.DLL, using the same ownership, access and
                // delete steps as the libraries before it.
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    @"FOR /F " + '"' + @"tokens=* delims= " + '"' +
                    @" %X IN (" +
                    @"'" +
                    @"WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @"""" +
                    @" " + '"' + component_Removed + '"' +
                    @"') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"file" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"file" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" DEL /F /Q /A:A " + '"' + @"%X" + '"';

                Remove_Process.Start();
                // Completes the System32 removal of KBDBULG.DLL before the SysWOW64 search starts.
                Remove_Process.WaitForExit();

                // SysWOW64 pass for KBDBULG.DLL.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    @"FOR /F " + '"' + @"tokens=* delims= " + '"' +
                    @" %X IN (" +
                    @"'" +
                    @"WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @"""" +
                    @" " + '"' + component_Removed + '"' +
                    @"') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"file" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"file" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" DEL /F /Q /A:A " + '"' + @"%X" + '"';

                Remove_Process.Start();

                // Must finish before the fourth name is set.
                Remove_Process.WaitForExit();

                // Fourth and last library. After its SysWOW64 pass, no file removals remain, and
                // the method switches to registry work in the system hive.
                component_Removed = @"KBDBGPH1.DLL";

                // System32 pass for KBDBGPH1.DLL. Because WHERE gets no wildcards, this name is
                // matched on its own and is not confused with KBDBGPH.DLL, which was handled
                // earlier.
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    @"FOR /F " + '"' + @"tokens=* delims= " + '"' +
                    @" %X IN (" +
                    @"'" +
                    @"WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @"""" +
                    @" " + '"' + component_Removed + '"' +
                    @"') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"file" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"file" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" DEL /F /Q /A:A " + '"' + @"%X" + '"';

                Remove_Process.Start();
                // Awaited before the SysWOW64 search for the same name.
                Remove_Process.WaitForExit();

                // SysWOW64 pass for KBDBGPH1.DLL.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    @"FOR /F " + '"' + @"tokens=* delims= " + '"' +
                    @" %X IN (" +
                    @"'" +
                    @"WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @"""" +
                    @" " + '"' + component_Removed + '"' +
                    @"') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"file" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + @"%X" + @"""" +
                    @" -ot " + @"file" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" DEL /F /Q /A:A " + '"' + @"%X" + '"';

                Remove_Process.Start();

                // The last file removal must end before the registry passes start, since they all
                // share Remove_Process.
                Remove_Process.WaitForExit();

                #endregion

                #region Remove Keyboard System Configuration - Controlset001
                // Registry cleanup starts with the whole key named 00000402 under Keyboard
                // Layouts. These keys are addressed directly, with no FOR /F search, so SetACL and
                // REG DELETE act on the fixed path in folder_Removed. That path reaches the image
                // only while its system hive is loaded under HKEY_LOCAL_MACHINE\WR8_System.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000402";
                // Both SetACL calls use -rec cont_obj, so every subkey and value below the layout
                // key gets the new owner and the full-control entry before REG DELETE /F removes
                // the whole key tree.
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F";
                Remove_Process.Start();
                // A missing key makes REG DELETE fail inside the shell only. The method still goes
                // on to the next step, because the exit code is never read.
                Remove_Process.WaitForExit();
                #endregion

                #region Remove Keyboard System Configuration - Controlset002
                // The same key deletion is repeated for ControlSet002, so each of the two control
                // sets in the image loses the key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00000402";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F";
                Remove_Process.Start();

                // Awaited before folder_Removed switches to DosKeybCodes.
                Remove_Process.WaitForExit();

                // DosKeybCodes holds values named after layouts rather than subkeys, so only one
                // value is removed here. REG DELETE gets /V to delete that value and keep the key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                // component_Removed changes role here, from a file name to a registry value name.
                // It must be set before the arguments are built, and it stays in force for the two
                // Nls\Locale passes that follow, which delete a value with the same name.
                component_Removed = "00000402";
                // Ownership and full control are applied to the whole DosKeybCodes key,
                // recursively, even though only the value named by component_Removed is deleted.
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // ControlSet002 copy of the same value. component_Removed still holds 00000402
                // because nothing has changed it since it was set.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Nls\Locale is also cleaned one value at a time. Its value name comes from the
                // unchanged component_Removed, so this pass depends on the assignment made before
                // the DosKeybCodes pass.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                // Same command as the DosKeybCodes passes, with only the key path different. The
                // trailing /V again limits the deletion to one value.
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // ControlSet002 copy of the Locale value deletion, still using 00000402.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();

                // Completes the first layout group: two whole-key deletions, then two DosKeybCodes
                // values and two Locale values.
                Remove_Process.WaitForExit();
                #endregion

                #region Remove Keyboard Language - Controlset001
                // Second layout key, 00010402, deleted as a whole key. The key-level passes do not
                // read component_Removed, so it still holds the previous value here without any
                // effect.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00010402";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion

                #region Remove Keyboard Language - Controlset002
                // ControlSet002 copy of the 00010402 key deletion.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00010402";
                Remove_Process.StartInfo.Arguments =
                     @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // DosKeybCodes again, now for the second layout.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                // Switched to the new layout name only after both whole-key deletions, since those
                // commands never use it. The next four passes delete values named 00010402.
                component_Removed = "00010402";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // ControlSet002 copy of the 00010402 DosKeybCodes value deletion.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Deletes the Locale value with the same name as the layout key, 00010402, under
                // ControlSet001.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // ControlSet002 copy of the same Locale value.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Third layout, 00020402. It repeats the same six passes as the layouts before it:
                // two key deletions, two DosKeybCodes values and two Locale values, in each case
                // ControlSet001 first.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00020402";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion

                #region Remove Keyboard Language - Controlset002
                // ControlSet002 copy of the 00020402 key deletion.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00020402";
                Remove_Process.StartInfo.Arguments =
                     @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Value-level pass for the third layout, in DosKeybCodes.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                // Set here, after both key deletions, so that the DosKeybCodes and Locale passes
                // below delete values named 00020402.
                component_Removed = "00020402";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // ControlSet002 copy of the 00020402 DosKeybCodes value deletion.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Locale value 00020402, ControlSet001.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Locale value 00020402, ControlSet002.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Fourth layout, 00030402, with the same six-pass order. The whole key under
                // ControlSet001 comes first.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00030402";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion

                #region Remove Keyboard Language - Controlset002
                // ControlSet002 copy of the 00030402 key deletion.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00030402";
                Remove_Process.StartInfo.Arguments =
                     @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                // Switches the value name to 00030402 for the following DosKeybCodes and Locale
                // passes.
                component_Removed = "00030402";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // ControlSet002 copy of the DosKeybCodes value 00030402.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Locale value 00030402, ControlSet001.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Locale value 00030402, ControlSet002.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Fifth and last layout, 00040402. Its whole key is deleted under ControlSet001.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00040402";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion

                #region Remove Keyboard Language - Controlset002
                // ControlSet002 copy of the 00040402 key deletion.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00040402";
                Remove_Process.StartInfo.Arguments =
                     @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                // Last change of the value name. The remaining four passes delete values named
                // 00040402.
                component_Removed = "00040402";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // ControlSet002 copy of the DosKeybCodes value 00040402.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Locale value 00040402, ControlSet001.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Locale value 00040402, ControlSet002, the final registry pass.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments =
                    @"/C " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" " +
                    Folder_Apps +
                    @"\SetACL.exe -on " +
                    @"""" + folder_Removed + @"""" +
                    @" -ot " + @"reg" +
                    @" -actn " + @"ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' +
                    @" -rec cont_obj" +
                    @" -silent &" +
                    @" REG DELETE " + @"""" + folder_Removed + @"""" +
                    @" /F" +
                    @" /V " + '"' + component_Removed + '"';
                Remove_Process.Start();

                // The last pass must end before Close, which releases the resources held for the
                // most recently started process.
                Remove_Process.WaitForExit();
                #endregion

                // Runs only when every pass completes without an exception, because a throw jumps
                // straight to the catch and skips this line.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // Reached only by a .NET exception, never by a failed shell command. The exception
                // is kept in e before RemoverApply_Error is called.
                e = ex;
                // Joining empty strings leaves the text unchanged, so eMessage equals e.Message. A
                // null message would become an empty string.
                eMessage = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Runs after the try and the catch, so progress is reported with totalCompo whether
            // every pass succeeded or one of them threw. The value sent is the field as it stands,
            // not a count worked out in this method.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }
        #endregion
    }
}
