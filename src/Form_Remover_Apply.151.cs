/*
 * Removes theme content (cursor sets, an icon library, lockscreen images and screensavers) from
 * the Windows image mounted at WR8_MountFolder, with one private method for each removable item.
 * Most methods set the shared fields component_Removed and folder_Removed and then call a cleanup
 * helper. Each helper call therefore runs with whatever pair was assigned just before it, so the
 * order of the assignments matters. The lockscreen method instead builds command-shell argument
 * strings for the shared Remove_Process, runs SetACL and Resource Hacker from Folder_Apps, and
 * waits for each run to end before building the next. Every method catches any exception, calls
 * RemoverApply_Error, and then reports totalCompo through bGW_RemoverApply, whether or not it
 * failed.
 */
namespace BelraTro
{
#region Using Directives
    using System;
    using System.IO;
    using System.Windows.Forms;
#endregion

    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes eleven magnified cursor files, each searched for first under Windows\Cursors and
        /// then under Windows\winsxs, and finally removes the scheme entry named Magnified. The
        /// steps run strictly in order, so a failure on one cursor leaves every later cursor and
        /// the scheme entry untouched.
        /// </summary>
        private void RemoveThemes_CursorsMagnified()
        {
            // The caught exception and its message are kept in these locals, which exist only for
            // the length of this call.
            Exception exception = null;
            string errormess = null;
            try
            {
                ///////////////////////////////////////////////////////////
                // Cursors / Remove / Windows Standard (magnified)
                ///////////////////////////////////////////////////////////
                // Animations = lappstrt.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "lappstrt.cur";
                // Each cursor file takes two helper calls. component_Removed holds the file name,
                // and folder_Removed switches between the two search roots, which are written
                // without any drive or mount prefix.
                folder_Removed = @"Windows\Cursors";
                // Runs with component_Removed = lappstrt.cur and folder_Removed = Windows\Cursors.
                // The winsxs pass below reuses the same file name, so the name has to be assigned
                // before both folder assignments.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                // Second pass for the same name, this time over the component store folder. If it
                // throws, no later cursor in this method is attempted, because control jumps
                // straight to the catch block.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Help Select = larrow.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "larrow.cur";
                // component_Removed changes first and folder_Removed second, which repeats the
                // two-pass pattern. If only folder_Removed were changed, the previous file name
                // would be searched again.
                folder_Removed = @"Windows\Cursors";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                // Only folder_Removed changed on the line above, so this pass still looks for
                // larrow.cur.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Precision Select = lcross.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "lcross.cur";
                folder_Removed = @"Windows\Cursors";
                // Same Cursors-then-winsxs pair, now for lcross.cur.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Text Select = libeam.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "libeam.cur";
                folder_Removed = @"Windows\Cursors";
                // Passes for libeam.cur. The file names in this method all begin with l, unlike
                // the _l suffix used by the extra large set further down.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Move = lmove.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "lmove.cur";
                folder_Removed = @"Windows\Cursors";
                // Passes for lmove.cur, again Cursors before winsxs.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Diagonal Northeast/Southwest = lnesw.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "lnesw.cur";
                folder_Removed = @"Windows\Cursors";
                // Passes for lnesw.cur. Its mirror-image cursor lnwse.cur is handled separately
                // further down.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Unavailable = lnodrop.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "lnodrop.cur";
                folder_Removed = @"Windows\Cursors";
                // Passes for lnodrop.cur.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Vertical Resize = lns.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "lns.cur";
                folder_Removed = @"Windows\Cursors";
                // Passes for lns.cur. Its horizontal counterpart lwe.cur is handled in the last
                // pair.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Diagonal Northwest/Southeast = lnwse.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "lnwse.cur";
                folder_Removed = @"Windows\Cursors";
                // Passes for lnwse.cur.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Busy = lwait.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "lwait.cur";
                folder_Removed = @"Windows\Cursors";
                // Passes for lwait.cur.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Horizontal Resize = lwe.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "lwe.cur";
                folder_Removed = @"Windows\Cursors";
                // Last file pair in this method. After its winsxs pass, only the registry step
                // remains.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // =========== Remove_Cursors_Magnified End
                ///////////////////////////////////////////////////////////
                component_Removed = "Magnified";
                // For the registry step the roles of the two fields shift. folder_Removed carries
                // the Cursors\Schemes key under HKEY_LOCAL_MACHINE\WR8_Software, and
                // component_Removed carries the scheme name Magnified. Registry_Cleanup_Value
                // therefore runs with a key path and a value name rather than a folder and a file.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Control Panel\Cursors\Schemes";
                // Reached only when all twenty-two file passes above completed without throwing.
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                // Any failure in the try block ends the remaining steps of this method. The
                // message text is captured, and RemoverApply_Error then takes over the error
                // handling.
                exception = ex;
                errormess = "" + exception.Message + "";
                // After the error handler returns, execution falls through to the progress report
                // below, so a failed item still reports progress.
                RemoverApply_Error();
            }
            // Report the total progress
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the single cursor file _m.cur from the same two roots, then the scheme value
        /// named Windows Standard (large). It follows the same field-then-helper pattern as the
        /// magnified method, with one file instead of eleven.
        /// </summary>
        private void RemoveThemes_CursorsStandardL()
        {
            // Locals used only by the catch block of this method.
            Exception exception = null;
            string errormess = null;
            try
            {
                ///////////////////////////////////////////////////////////
                // Cursors / Remove / Windows Standard (large)
                ///////////////////////////////////////////////////////////
                // Normal Mode = _m.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "_m.cur";
                // The file name was assigned just above. This assignment picks the first of the
                // two search roots.
                folder_Removed = @"Windows\Cursors";
                // Runs with _m.cur and Windows\Cursors.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                // Runs with _m.cur and Windows\winsxs.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // =========== Remove_Cursors_StandardLarge End
                ///////////////////////////////////////////////////////////
                component_Removed = "Windows Standard (large)";
                // As in the magnified method, the key path goes into folder_Removed. The value
                // name assigned just above is the scheme text Windows Standard (large), spaces and
                // parentheses included.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Control Panel\Cursors\Schemes";
                // Reached only if both file passes succeeded.
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                // On failure, the scheme value is left in place, and control continues to the
                // progress report after the error handler.
                exception = ex;
                errormess = "" + exception.Message + "";
                RemoverApply_Error();
            }
            // Report the total progress
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the fourteen extra large cursor files whose names end in _l.cur, each from
        /// Windows\Cursors and then from Windows\winsxs. It then removes the scheme value named
        /// Windows Standard (extra large). That makes twenty-eight file passes followed by one
        /// registry step, all in a fixed order.
        /// </summary>
        private void RemoveThemes_CursorsStandardXL()
        {
            // Locals used only by the catch block of this method.
            Exception exception = null;
            string errormess = null;
            try
            {
                ///////////////////////////////////////////////////////////
                // Cursors / Remove / Windows Standard (extra large)
                ///////////////////////////////////////////////////////////
                // Normal Mode = arrow_l.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "arrow_l.cur";
                // Starts the first pair with arrow_l.cur. Each later pair reassigns the file name
                // before the Cursors root.
                folder_Removed = @"Windows\Cursors";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                // winsxs pass for arrow_l.cur.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Text Select = beam_l.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "beam_l.cur";
                folder_Removed = @"Windows\Cursors";
                // Pair for beam_l.cur.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Busy = busy_l.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "busy_l.cur";
                folder_Removed = @"Windows\Cursors";
                // Pair for busy_l.cur.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Precision Select = cross_l.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "cross_l.cur";
                folder_Removed = @"Windows\Cursors";
                // Pair for cross_l.cur.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Help Select = help_l.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "help_l.cur";
                folder_Removed = @"Windows\Cursors";
                // Pair for help_l.cur.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Move = move_l.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "move_l.cur";
                folder_Removed = @"Windows\Cursors";
                // Pair for move_l.cur.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Unavailable = no_l.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "no_l.cur";
                folder_Removed = @"Windows\Cursors";
                // Pair for no_l.cur.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Handwriting = pen_l.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "pen_l.cur";
                folder_Removed = @"Windows\Cursors";
                // Pair for pen_l.cur. This set includes a handwriting cursor that the magnified
                // set above does not have.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Diagonal Northwest/Southeast = size1_l.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "size1_l.cur";
                folder_Removed = @"Windows\Cursors";
                // The size1_l to size4_l cursors are handled one after another, with the same two
                // roots each time.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Diagonal Northeast/Southwest = size2_l.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "size2_l.cur";
                folder_Removed = @"Windows\Cursors";
                // Pair for size2_l.cur.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Horizontal Resize = size3_l.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "size3_l.cur";
                folder_Removed = @"Windows\Cursors";
                // Pair for size3_l.cur.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Vertical Resize = size4_l.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "size4_l.cur";
                folder_Removed = @"Windows\Cursors";
                // Pair for size4_l.cur.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Alternate Select = up_l.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "up_l.cur";
                folder_Removed = @"Windows\Cursors";
                // Pair for up_l.cur.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // Working In Background = wait_l.cur
                ///////////////////////////////////////////////////////////
                component_Removed = "wait_l.cur";
                folder_Removed = @"Windows\Cursors";
                // Last file pair, for wait_l.cur. Both of its passes must succeed before the
                // registry step can run.
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\winsxs";
                Files_Cleanup_Recursive();
                ///////////////////////////////////////////////////////////
                // =========== Remove_Cursors_StandardXL End
                ///////////////////////////////////////////////////////////
                component_Removed = "Windows Standard (extra large)";
                // Key path for the registry step, with the scheme text assigned just above as the
                // value name.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Control Panel\Cursors\Schemes";
                // Removes the scheme value only after all fourteen files have been processed
                // without an exception.
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                // Any exception skips the rest of the list. Progress is still reported below.
                exception = ex;
                errormess = "" + exception.Message + "";
                RemoverApply_Error();
            }
            // Report the total progress
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes moricons.dll in three steps: the component manifests matching windows-moricons,
        /// then the file in System32, then the file in SysWOW64. Unlike the cursor methods,
        /// folder_Removed here holds the full relative path including the file name, for example
        /// Windows\System32\moricons.dll, and Files_Cleanup is used rather than the recursive
        /// variant.
        /// </summary>
        private void RemoveThemes_IconsMoreIcons()
        {
            // Locals used only by the catch block of this method.
            Exception exception = null;
            string errormess = null;
            try
            {
                ///////////////////////////////////////////////////////////
                // Icons / Remove / More Icons
                ///////////////////////////////////////////////////////////
                // More 8 Icons = moricons.dll
                ///////////////////////////////////////////////////////////
                component_Removed = @"windows-moricons";
                // At this call only component_Removed has been set by this method, and it holds a
                // component-style name rather than a file name. folder_Removed still holds
                // whatever value was last assigned to it.
                Manifests_Cleanup();
                ///////////////////////////////////////////////////////////
                component_Removed = @"moricons.dll";
                // The path is built after component_Removed has been reassigned, so it ends in
                // moricons.dll. Swapping these two lines would build the path from
                // windows-moricons instead.
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                // Runs with the System32 path built just above.
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                // The same file name under SysWOW64. The path is rebuilt from component_Removed,
                // which still holds moricons.dll.
                Files_Cleanup();
            }
            catch (Exception ex)
            {
                // A failure stops at the step that threw, and RemoverApply_Error runs before the
                // progress report.
                exception = ex;
                errormess = "" + exception.Message + "";
                RemoverApply_Error();
            }
            // Report the total progress
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Deletes the default lockscreen image files by name pattern. When the image holds almost
        /// no packaged-app files, it also strips 21 IMAGE resources from Windows.UI.Immersive.dll
        /// in System32 and, if that folder exists, in SysWOW64. Each external step runs through the
        /// shared Remove_Process with a freshly assigned Arguments string followed by WaitForExit,
        /// so each command finishes before the next one is built. Remove_Process is closed at the
        /// end of the try block.
        /// </summary>
        private void RemoveThemes_LockscreenPictures()
        {
            // Writer, FileInfo and path for the Resource Hacker script of the System32 pass. The
            // three 64 locals below mirror them for the SysWOW64 pass.
            StreamWriter ResHacker_32_LockscreenPictures = null;
            FileInfo ResHacker_32_LockscreenPictures_log = null;
            string ResHacker_32_LockscreenPictures_Path = null;
            StreamWriter ResHacker_64_LockscreenPictures = null;
            FileInfo ResHacker_64_LockscreenPictures_log = null;
            string ResHacker_64_LockscreenPictures_Path = null;
            // Locals used only by the catch block of this method.
            Exception exception = null;
            string errormess = null;
            try
            {
                ///////////////////////////////////////////////////////////
                // Lockscreen Pictures / Remove / Default = img10
                ///////////////////////////////////////////////////////////
                component_Removed = @"img10";
                // In this method the two fields are not handed to a helper. They feed the shell
                // string below. Because the search uses a trailing wildcard, img10* in WinSxS also
                // matches names such as img100 or img105, so this single pass reaches more than
                // one image.
                folder_Removed = @"Windows\WinSxS";
                // Builds one shell line. FOR /F walks each path printed by WHERE /r, which
                // searches <mount>\Windows\WinSxS recursively for img10*. For each path %X, SetACL
                // first makes the well-known built-in Administrators SID the owner, then adds a
                // full-control entry for it, and DEL /F /Q /A:A removes the file. tokens=* with
                // empty delims keeps each path whole even when it contains spaces. A single %
                // works because this runs as a /C command line, not as a batch file.
                Remove_Process.StartInfo.Arguments = "" +
                "/C " +
                @"FOR /F ""tokens=* delims= "" %X " +
                @"IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') " +
                @"DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& DEL /F /Q /A:A ""%X""";
                // Starts the process with the Arguments assigned above.
                Remove_Process.Start();
                // Blocks until the whole FOR loop has finished, so the next Arguments assignment
                // never overlaps a command that is still running on the shared process object.
                Remove_Process.WaitForExit();
                ///////////////////////////////////////////////////////////
                // Lockscreen Pictures / Remove / Default = img101
                ///////////////////////////////////////////////////////////
                component_Removed = @"img101";
                // The five remaining patterns search Windows\Web instead of WinSxS. For img101 the
                // search expands to WHERE /r "<mount>\Windows\Web" "img101*".
                folder_Removed = @"Windows\Web";
                // Same owner, ACL and delete chain as above. Only the folder and the pattern
                // differ.
                Remove_Process.StartInfo.Arguments = "" +
                "/C " +
                @"FOR /F ""tokens=* delims= "" %X " +
                @"IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') " +
                @"DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                // Waits for the img101 pass before the img102 string is built.
                Remove_Process.WaitForExit();
                ///////////////////////////////////////////////////////////
                // Lockscreen Pictures / Remove / Default = img102
                ///////////////////////////////////////////////////////////
                component_Removed = @"img102";
                // From here to img105, each block changes only the name. The folder assignment is
                // repeated each time even though its value stays the same.
                folder_Removed = @"Windows\Web";
                Remove_Process.StartInfo.Arguments = "" +
                "/C " +
                @"FOR /F ""tokens=* delims= "" %X " +
                @"IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') " +
                @"DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& DEL /F /Q /A:A ""%X""";
                // Runs the img102 pass.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                ///////////////////////////////////////////////////////////
                // Lockscreen Pictures / Remove / Default = img103
                ///////////////////////////////////////////////////////////
                component_Removed = @"img103";
                folder_Removed = @"Windows\Web";
                Remove_Process.StartInfo.Arguments = "" +
                "/C " +
                @"FOR /F ""tokens=* delims= "" %X " +
                @"IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') " +
                @"DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& DEL /F /Q /A:A ""%X""";
                // Runs the img103 pass.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                ///////////////////////////////////////////////////////////
                // Lockscreen Pictures / Remove / Default = img104
                ///////////////////////////////////////////////////////////
                component_Removed = @"img104";
                folder_Removed = @"Windows\Web";
                Remove_Process.StartInfo.Arguments = "" +
                "/C " +
                @"FOR /F ""tokens=* delims= "" %X " +
                @"IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') " +
                @"DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& DEL /F /Q /A:A ""%X""";
                // Runs the img104 pass.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                ///////////////////////////////////////////////////////////
                // Lockscreen Pictures / Remove / Default = img105
                ///////////////////////////////////////////////////////////
                component_Removed = @"img105";
                folder_Removed = @"Windows\Web";
                Remove_Process.StartInfo.Arguments = "" +
                "/C " +
                @"FOR /F ""tokens=* delims= "" %X " +
                @"IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') " +
                @"DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent " +
                @"& " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                @"& DEL /F /Q /A:A ""%X""";
                // Runs the img105 pass, the last pattern deletion. Any exception in these passes
                // skips the resource edit entirely.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                ///////////////////////////////////////////////////////////
                // Lockscreen Pictures / Remove / Embedded Pictures
                ///////////////////////////////////////////////////////////
                if (Directory.Exists(WR8_MountFolder + @"\Program Files\WindowsApps"))
                {
                    // Counts every file below Program Files\WindowsApps across all subfolders. On
                    // a populated image this is a full recursive enumeration, and an access error
                    // raised while enumerating lands in the catch block.
                    int filesUWPs;
                    filesUWPs = Directory.GetFiles(WR8_MountFolder + @"\Program Files\WindowsApps", "*.*", SearchOption.AllDirectories).Length;
                    // The resource edit runs only when the count is 0 or 1. With two or more files
                    // the DLLs are left unchanged, and execution goes straight on to closing
                    // Remove_Process.
                    if (filesUWPs < 2)
                    {
                        // SOLUTION: Use Resource Hacker and SetACL.exe
                        ///////////////////////////////////////////////////////////
                        // Resource Hacker - 32-bit
                        ///////////////////////////////////////////////////////////
                        Remove_Process.StartInfo.Arguments = "" +
                        @"/C " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\Windows\System32\Windows.UI.Immersive.dll"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                        @"& REN """ + WR8_MountFolder + @"\Windows\System32\Windows.UI.Immersive.dll"" Windows.UI.Immersive_.dll";
                        // The Arguments set just before this start take ownership of
                        // System32\Windows.UI.Immersive.dll, grant full control, and rename it to
                        // Windows.UI.Immersive_.dll. The rename frees the original name, so
                        // Resource Hacker can read the underscore copy and save its edited output
                        // under the original name.
                        Remove_Process.Start();
                        // The rename must finish before the script below refers to the underscore
                        // file name.
                        Remove_Process.WaitForExit();
                        ///////////////////////////////////////////////////////////
                        ResHacker_32_LockscreenPictures_Path = Folder_Apps + @"\" + @"Temp_32.txt";
                        // The script file lives in Folder_Apps as Temp_32.txt. FileInfo.ToString
                        // returns the path given to its constructor, which is why the object
                        // itself is concatenated into the Log= line and into the command line
                        // further down.
                        ResHacker_32_LockscreenPictures_log = new FileInfo(ResHacker_32_LockscreenPictures_Path);
                        if (ResHacker_32_LockscreenPictures_log != null)
                        {
                            // CreateText creates Temp_32.txt or overwrites it, so a script left
                            // over from an earlier run is replaced rather than appended to.
                            ResHacker_32_LockscreenPictures = ResHacker_32_LockscreenPictures_log.CreateText();
                            ResHacker_32_LockscreenPictures.WriteLine("[FILENAMES]");
                            // Exe names the renamed input file.
                            ResHacker_32_LockscreenPictures.WriteLine("Exe=" + WR8_MountFolder + @"\Windows\System32\Windows.UI.Immersive_.dll");
                            // SaveAs names the original file name, so the edited copy lands back
                            // under the usual DLL name.
                            ResHacker_32_LockscreenPictures.WriteLine("SaveAs=" + WR8_MountFolder + @"\Windows\System32\Windows.UI.Immersive.dll");
                            // Worked out, this line reads Log=<Folder_Apps>\Temp_32.txt.log, the
                            // second file deleted in the cleanup below.
                            ResHacker_32_LockscreenPictures.WriteLine("Log=" + ResHacker_32_LockscreenPictures_log + ".log");
                            // The command section follows: 21 -delete lines remove the IMAGE
                            // resources numbered 39169 through 39189, each with the same language
                            // value. Changing this range means editing both this block and the
                            // SysWOW64 block, which repeats it line for line.
                            ResHacker_32_LockscreenPictures.WriteLine("[COMMANDS]");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39169,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39170,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39171,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39172,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39173,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39174,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39175,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39176,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39177,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39178,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39179,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39180,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39181,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39182,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39183,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39184,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39185,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39186,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39187,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39188,1033");
                            ResHacker_32_LockscreenPictures.WriteLine("-delete IMAGE,39189,1033");
                            // Close flushes and releases the script file before Resource Hacker is
                            // started to read it.
                            ResHacker_32_LockscreenPictures.Close();
                        }
                        ///////////////////////////////////////////////////////////
                        Remove_Process.StartInfo.Arguments = "" +
                        @"/C """"" + Folder_Apps + @"\ResHacker.exe"" -script """ + ResHacker_32_LockscreenPictures_log + @"""""";
                        // After /C, the whole command is wrapped in one extra pair of quotes
                        // around the quoted program path and the quoted script path, so the shell
                        // keeps both inner quoted paths intact. The script path is Temp_32.txt,
                        // taken from the FileInfo's string form.
                        Remove_Process.Start();
                        // Waits for Resource Hacker to finish writing the DLL before the cleanup
                        // and the existence checks below.
                        Remove_Process.WaitForExit();
                        ///////////////////////////////////////////////////////////
                        if (ResHacker_32_LockscreenPictures_log != null)
                        {
                            // Removes the script, the log named in its Log= line and ResHacker.log
                            // from Folder_Apps. File.Delete does not throw when a file is absent,
                            // so a run that wrote no log still continues.
                            File.Delete("" + ResHacker_32_LockscreenPictures_Path + "");
                            File.Delete("" + ResHacker_32_LockscreenPictures_log + ".log");
                            File.Delete("" + Folder_Apps + @"\ResHacker.log");
                        }
                        ///////////////////////////////////////////////////////////
                        if (File.Exists(WR8_MountFolder + @"\Windows\System32\Windows.UI.Immersive.dll"))
                        {
                            // Reached when a DLL exists under the original name, meaning Resource
                            // Hacker saved its output. The renamed input is then no longer needed
                            // and is force-deleted.
                            Remove_Process.StartInfo.Arguments = "" +
                            @"/C " + @"DEL /F """ + WR8_MountFolder + @"\Windows\System32\Windows.UI.Immersive_.dll" + @"""";
                            Remove_Process.Start();
                            // The deletion finishes before the SysWOW64 check starts.
                            Remove_Process.WaitForExit();
                        }
                        else if (File.Exists(WR8_MountFolder + @"\Windows\System32\Windows.UI.Immersive_.dll"))
                        {
                            // Reached when no DLL exists under the original name but the renamed
                            // copy does. The copy is moved back so the system keeps a file under
                            // the usual name. If neither file exists, nothing is done.
                            File.Move(WR8_MountFolder + @"\Windows\System32\Windows.UI.Immersive_.dll", WR8_MountFolder + @"\Windows\System32\Windows.UI.Immersive.dll");
                        }
                        ///////////////////////////////////////////////////////////
                        // Resource Hacker - 64-bit
                        ///////////////////////////////////////////////////////////
                        if (Directory.Exists(WR8_MountFolder + @"\Windows\SysWOW64"))
                        {
                            // The same take-ownership and rename step for the SysWOW64 copy,
                            // reached only when that folder exists in the mounted image.
                            Remove_Process.StartInfo.Arguments = "" +
                            @"/C " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\Windows\SysWOW64\Windows.UI.Immersive.dll"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent " +
                            @"& REN """ + WR8_MountFolder + @"\Windows\SysWOW64\Windows.UI.Immersive.dll"" Windows.UI.Immersive_.dll";
                            Remove_Process.Start();
                            // The rename must finish before the second script refers to the
                            // underscore name.
                            Remove_Process.WaitForExit();
                            ///////////////////////////////////////////////////////////
                            ResHacker_64_LockscreenPictures_Path = Folder_Apps + @"\" + @"Temp_64.txt";
                            // A separate script name, Temp_64.txt, keeps the two passes from
                            // sharing a script file, and its log becomes Temp_64.txt.log.
                            ResHacker_64_LockscreenPictures_log = new FileInfo(ResHacker_64_LockscreenPictures_Path);
                            if (ResHacker_64_LockscreenPictures_log != null)
                            {
                                // Overwrites any existing Temp_64.txt.
                                ResHacker_64_LockscreenPictures = ResHacker_64_LockscreenPictures_log.CreateText();
                                ResHacker_64_LockscreenPictures.WriteLine("[FILENAMES]");
                                // Input and output paths point into SysWOW64. The log line and the
                                // command lines match the System32 script.
                                ResHacker_64_LockscreenPictures.WriteLine("Exe=" + WR8_MountFolder + @"\Windows\SysWOW64\Windows.UI.Immersive_.dll");
                                ResHacker_64_LockscreenPictures.WriteLine("SaveAs=" + WR8_MountFolder + @"\Windows\SysWOW64\Windows.UI.Immersive.dll");
                                ResHacker_64_LockscreenPictures.WriteLine("Log=" + ResHacker_64_LockscreenPictures_log + ".log");
                                ResHacker_64_LockscreenPictures.WriteLine("[COMMANDS]");
                                // The same 21 resource deletions as in the System32 script, in the
                                // same order.
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39169,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39170,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39171,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39172,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39173,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39174,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39175,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39176,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39177,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39178,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39179,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39180,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39181,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39182,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39183,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39184,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39185,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39186,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39187,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39188,1033");
                                ResHacker_64_LockscreenPictures.WriteLine("-delete IMAGE,39189,1033");
                                // Releases the script before Resource Hacker reads it.
                                ResHacker_64_LockscreenPictures.Close();
                            }
                            ///////////////////////////////////////////////////////////
                            Remove_Process.StartInfo.Arguments = "" +
                            @"/C """"" + Folder_Apps + @"\ResHacker.exe"" -script """ + ResHacker_64_LockscreenPictures_log + @"""""";
                            // Same quoting as the System32 run, with Temp_64.txt as the script.
                            Remove_Process.Start();
                            // Waits for the edited SysWOW64 DLL to be written.
                            Remove_Process.WaitForExit();
                            ///////////////////////////////////////////////////////////
                            if (ResHacker_64_LockscreenPictures_log != null)
                            {
                                // Removes Temp_64.txt, Temp_64.txt.log and ResHacker.log. The
                                // shared ResHacker.log name is deleted once in each pass.
                                File.Delete("" + ResHacker_64_LockscreenPictures_Path + "");
                                File.Delete("" + ResHacker_64_LockscreenPictures_log + ".log");
                                File.Delete("" + Folder_Apps + @"\ResHacker.log");
                            }
                            ///////////////////////////////////////////////////////////
                            if (File.Exists(WR8_MountFolder + @"\Windows\SysWOW64\Windows.UI.Immersive.dll"))
                            {
                                // The edited SysWOW64 DLL exists, so its renamed input is
                                // force-deleted.
                                Remove_Process.StartInfo.Arguments = "" +
                                @"/C " + @"DEL /F """ + WR8_MountFolder + @"\Windows\SysWOW64\Windows.UI.Immersive_.dll" + @"""";
                                Remove_Process.Start();
                                Remove_Process.WaitForExit();
                            }
                            else if (File.Exists(WR8_MountFolder + @"\Windows\SysWOW64\Windows.UI.Immersive_.dll"))
                            {
                                // No edited output was found, so the renamed SysWOW64 copy is
                                // moved back to its original name.
                                File.Move(WR8_MountFolder + @"\Windows\SysWOW64\Windows.UI.Immersive_.dll", WR8_MountFolder + @"\Windows\SysWOW64\Windows.UI.Immersive.dll");
                            }
                            // Resource Hacker - End
                            ///////////////////////////////////////////////////////////
                        }
                    }
                }
                ///////////////////////////////////////////////////////////
                // Explorer / Remove / Lockscreen Pictures - End
                ///////////////////////////////////////////////////////////
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // Any failure, whether from the shell runs, the file count, the script writing or
                // the moves, skips the remaining steps, including closing Remove_Process, and goes
                // to RemoverApply_Error.
                exception = ex;
                errormess = "" + exception.Message + "";
                RemoverApply_Error();
            }
            // Report the total progress
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the blank screensaver scrnsave.scr: its component manifests, the program file in
        /// System32 and SysWOW64, and then its language resource file in the Language_Extract
        /// subfolder of each. This method has no registry step.
        /// </summary>
        private void RemoveThemes_ScreensaversBlank()
        {
            // Locals used only by the catch block of this method.
            Exception exception = null;
            string errormess = null;
            try
            {
                ///////////////////////////////////////////////////////////
                // Screensavers / Remove / Blank
                ///////////////////////////////////////////////////////////
                // Windows Screensaver - EXE = scrnsave.scr
                ///////////////////////////////////////////////////////////
                component_Removed = @"windows-scrnsave";
                // The manifest pass uses the component-style name windows-scrnsave, not the file
                // name.
                Manifests_Cleanup();
                ///////////////////////////////////////////////////////////
                component_Removed = @"scrnsave.scr";
                // Example: folder_Removed becomes Windows\System32\scrnsave.scr. The trailing + ""
                // leaves the value unchanged.
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                // SysWOW64 copy of the same file.
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                // Windows Screensaver - MUI = scrnsave.scr.mui
                ///////////////////////////////////////////////////////////
                component_Removed = component_Removed + ".mui";
                // component_Removed now reads scrnsave.scr.mui, because the line above appended to
                // the value set earlier. With Language_Extract as the subfolder, the path becomes
                // Windows\System32\<Language_Extract>\scrnsave.scr.mui. This depends on the .scr
                // name still being in the field at this point.
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + "";
                // Runs with the System32 language file path.
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + "";
                // The same language file under SysWOW64.
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                // Screensavers / Remove / Blank - End
                ///////////////////////////////////////////////////////////
            }
            catch (Exception ex)
            {
                // A failure skips the remaining steps, then falls through to the progress report.
                exception = ex;
                errormess = "" + exception.Message + "";
                RemoverApply_Error();
            }
            // Report the total progress
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the Bubbles screensaver in the same order as the blank one: manifests, then the
        /// .scr files, then the .mui files. It adds a final registry key removal under the
        /// WR8_Default hive path.
        /// </summary>
        private void RemoveThemes_ScreensaversBubbles()
        {
            // Locals used only by the catch block of this method.
            Exception exception = null;
            string errormess = null;
            try
            {
                ///////////////////////////////////////////////////////////
                // Screensavers / Remove / Bubbles
                ///////////////////////////////////////////////////////////
                // Bubbles Screensaver - EXE = Bubbles.scr
                ///////////////////////////////////////////////////////////
                component_Removed = @"windows-bubbles";
                // Manifest pass for windows-bubbles.
                Manifests_Cleanup();
                ///////////////////////////////////////////////////////////
                component_Removed = @"Bubbles.scr";
                // Example: Windows\System32\Bubbles.scr.
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                // SysWOW64 copy of Bubbles.scr.
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                // Bubbles Screensaver - MUI = Bubbles.scr.mui
                ///////////////////////////////////////////////////////////
                component_Removed = component_Removed + ".mui";
                // component_Removed is Bubbles.scr.mui at this point, so the path is
                // Windows\System32\<Language_Extract>\Bubbles.scr.mui.
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + "";
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + "";
                // SysWOW64 language file.
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                // Bubbles Screensaver - Registry = WR8_Default\Software\Microsoft\Windows\CurrentVersion\Screensavers\Bubbles
                ///////////////////////////////////////////////////////////
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Screensavers\Bubbles";
                // Here component_Removed itself holds the full key path, unlike the cursor
                // methods, which put the key in folder_Removed and a value name in
                // component_Removed. The key is removed only after all file steps have succeeded.
                Registry_Cleanup();
                ///////////////////////////////////////////////////////////
                // Screensavers / Remove / Bubbles - End
                ///////////////////////////////////////////////////////////
            }
            catch (Exception ex)
            {
                // A failure at any step leaves the later steps, including the registry key,
                // untouched.
                exception = ex;
                errormess = "" + exception.Message + "";
                RemoverApply_Error();
            }
            // Report the total progress
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the Mystify screensaver: manifests, the .scr files, the .mui files, and then its
        /// key under the WR8_Default hive path. It follows the same order as Bubbles.
        /// </summary>
        private void RemoveThemes_ScreensaversMystify()
        {
            // Locals used only by the catch block of this method.
            Exception exception = null;
            string errormess = null;
            try
            {
                ///////////////////////////////////////////////////////////
                // Screensavers / Remove / Mystify
                ///////////////////////////////////////////////////////////
                // Mystify Screensaver - EXE = Mystify.scr
                ///////////////////////////////////////////////////////////
                component_Removed = @"windows-mystify";
                // Manifest pass for windows-mystify.
                Manifests_Cleanup();
                ///////////////////////////////////////////////////////////
                component_Removed = @"Mystify.scr";
                // Example: Windows\System32\Mystify.scr.
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                // SysWOW64 copy of Mystify.scr.
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                // Mystify Screensaver - MUI = Mystify.scr.mui
                ///////////////////////////////////////////////////////////
                component_Removed = component_Removed + ".mui";
                // With Mystify.scr.mui in component_Removed, the path is
                // Windows\System32\<Language_Extract>\Mystify.scr.mui.
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + "";
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + "";
                // SysWOW64 language file.
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                // Mystify Screensaver - Registry = WR8_Default\Software\Microsoft\Windows\CurrentVersion\Screensavers\Mystify
                ///////////////////////////////////////////////////////////
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Screensavers\Mystify";
                // Key removal with the full path held in component_Removed.
                Registry_Cleanup();
                ///////////////////////////////////////////////////////////
                // Screensavers / Remove / Mystify - End
                ///////////////////////////////////////////////////////////
            }
            catch (Exception ex)
            {
                // A failure at any step leaves the later steps, including the registry key,
                // untouched.
                exception = ex;
                errormess = "" + exception.Message + "";
                RemoverApply_Error();
            }
            // Report the total progress
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the photo screensaver PhotoScreensaver.scr. Two manifest patterns are cleaned
        /// before the .scr and .mui files. After the language files the method ends, with no
        /// registry step.
        /// </summary>
        private void RemoveThemes_ScreensaversPhoto()
        {
            // Locals used only by the catch block of this method.
            Exception exception = null;
            string errormess = null;
            try
            {
                ///////////////////////////////////////////////////////////
                // Screensavers / Remove / Photo
                ///////////////////////////////////////////////////////////
                // Photo Screensaver - EXE = PhotoScreensaver.scr
                ///////////////////////////////////////////////////////////
                component_Removed = @"windows-photoscreensaver";
                // First manifest pass, for windows-photoscreensaver.
                Manifests_Cleanup();
                ///////////////////////////////////////////////////////////
                component_Removed = @"windows-p..reensaver.resources";
                // Second manifest pass with a separate pattern. Both run before any file is
                // touched.
                Manifests_Cleanup();
                ///////////////////////////////////////////////////////////
                component_Removed = @"PhotoScreensaver.scr";
                // Example: Windows\System32\PhotoScreensaver.scr.
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                // SysWOW64 copy of PhotoScreensaver.scr.
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                // Photo Screensaver - MUI = PhotoScreensaver.scr.mui
                ///////////////////////////////////////////////////////////
                component_Removed = component_Removed + ".mui";
                // The path becomes Windows\System32\<Language_Extract>\PhotoScreensaver.scr.mui.
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + "";
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + "";
                // SysWOW64 language file. This is the last step of this method.
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                // Screensavers / Remove / Photo - End
                ///////////////////////////////////////////////////////////
            }
            catch (Exception ex)
            {
                // A failure skips the remaining steps, then falls through to the progress report.
                exception = ex;
                errormess = "" + exception.Message + "";
                RemoverApply_Error();
            }
            // Report the total progress
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the Ribbons screensaver: manifests, the .scr files, the .mui files, and then its
        /// key under the WR8_Default hive path.
        /// </summary>
        private void RemoveThemes_ScreensaversRibbons()
        {
            // Locals used only by the catch block of this method.
            Exception exception = null;
            string errormess = null;
            try
            {
                ///////////////////////////////////////////////////////////
                // Screensavers / Remove / Ribbons
                ///////////////////////////////////////////////////////////
                // Ribbons Screensaver - EXE = Ribbons.scr
                ///////////////////////////////////////////////////////////
                component_Removed = @"windows-ribbons";
                // Manifest pass for windows-ribbons.
                Manifests_Cleanup();
                ///////////////////////////////////////////////////////////
                component_Removed = @"Ribbons.scr";
                // Example: Windows\System32\Ribbons.scr.
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                // SysWOW64 copy of Ribbons.scr.
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                // Ribbons Screensaver - MUI = Ribbons.scr.mui
                ///////////////////////////////////////////////////////////
                component_Removed = component_Removed + ".mui";
                // The path becomes Windows\System32\<Language_Extract>\Ribbons.scr.mui.
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + "";
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + "";
                // SysWOW64 language file.
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                // Ribbons Screensaver - Registry = WR8_Default\Software\Microsoft\Windows\CurrentVersion\Screensavers\Ribbons
                ///////////////////////////////////////////////////////////
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Screensavers\Ribbons";
                // Key removal, with component_Removed holding the full path under
                // HKEY_LOCAL_MACHINE\WR8_Default.
                Registry_Cleanup();
                ///////////////////////////////////////////////////////////
                // Screensavers / Remove / Ribbons - End
                ///////////////////////////////////////////////////////////
            }
            catch (Exception ex)
            {
                // A failure at any step leaves the later steps, including the registry key,
                // untouched.
                exception = ex;
                errormess = "" + exception.Message + "";
                RemoverApply_Error();
            }
            // Report the total progress
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the 3D Text screensaver ssText3d.scr: manifests, the .scr files, the .mui files,
        /// and then its key under the WR8_Default hive path. The structure matches Ribbons, Mystify
        /// and Bubbles.
        /// </summary>
        private void RemoveThemes_ScreensaversText3D()
        {
            // Locals used only by the catch block of this method.
            Exception exception = null;
            string errormess = null;
            try
            {
                ///////////////////////////////////////////////////////////
                // Screensavers / Remove / 3D Text
                ///////////////////////////////////////////////////////////
                // 3D Text Screensaver - SCR = ssText3d.scr
                ///////////////////////////////////////////////////////////
                component_Removed = @"windows-sstext3d";
                // Manifest pass for windows-sstext3d. The component name is all lower case, while
                // the file name below keeps its mixed case.
                Manifests_Cleanup();
                ///////////////////////////////////////////////////////////
                component_Removed = @"ssText3d.scr";
                // Example: Windows\System32\ssText3d.scr.
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                // SysWOW64 copy of ssText3d.scr.
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                // 3D Text Screensaver - MUI = ssText3d.scr.mui
                ///////////////////////////////////////////////////////////
                component_Removed = component_Removed + ".mui";
                // The path becomes Windows\System32\<Language_Extract>\ssText3d.scr.mui.
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + "";
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + "";
                // SysWOW64 language file.
                Files_Cleanup();
                ///////////////////////////////////////////////////////////
                // 3D Text Screensaver - Registry = WR8_Default\Software\Microsoft\Windows\CurrentVersion\Screensavers\ssText3d
                ///////////////////////////////////////////////////////////
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Screensavers\ssText3d";
                // Key removal for the ssText3d key, run only after every file step has succeeded.
                Registry_Cleanup();
                ///////////////////////////////////////////////////////////
                // Screensavers / Remove / 3D Text - End
                ///////////////////////////////////////////////////////////
            }
            catch (Exception ex)
            {
                // A failure skips the remaining steps. RemoverApply_Error runs, and progress is
                // still reported afterwards.
                exception = ex;
                errormess = "" + exception.Message + "";
                RemoverApply_Error();
            }
            // Report the total progress
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
