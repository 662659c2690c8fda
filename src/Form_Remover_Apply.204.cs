/*
 * Removes MPEG-2 and AC-3 codec folders, manifest files, program files and registry keys from a
 * Windows image mounted at WR8_MountFolder, by running one command line after another through the
 * shared Remove_Process object. Each step sets component_Removed and folder_Removed, builds a cmd
 * /C FOR /F loop from them, and that loop lists the matching folders, files or keys, gives the
 * Administrators group ownership and full control, then deletes each one. Registry steps reach the
 * image only if its software hive is loaded under HKEY_LOCAL_MACHINE\WR8_Software, and every step
 * runs SetACL.exe from Folder_Apps. An exception stops the remaining steps and calls
 * RemoverApply_Error, and progress is reported to the background worker after the try whether or
 * not a step failed.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Security.Principal;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region BACKGROUND WR8 REMOVER - MULTIMEDIA - CodecMPEG2

        /// <summary>
        /// Removes the MPEG-2 and AC-3 codec files, their winsxs folders and manifests, and their
        /// registry keys from the mounted image. Work runs in groups, and every command of a group
        /// is awaited before the next one starts. folder_Removed and
        /// component_Removed are shared members and keep the last values set here.
        /// </summary>
        private void RemoveMultimedia_CodecMPEG2()
        {
            // Starts as null and gets the exception message only in the catch, so it stays null
            // when every step ran without an exception.
            String erroRemover = null;
            // Gets the caught exception object in the catch, next to the message text kept in
            // erroRemover.
            Exception myEx = null;

            // Every step is inside this one try, so an exception in any step skips all later steps
            // and the Close below. A command that fails inside cmd does not throw, because no exit
            // code is read.
            try
            {
                #region WINSXS
                //winsxs
                component_Removed = "windows-msmpeg2"; folder_Removed = @"Windows\winsxs";
                // FOR /F runs the quoted inner command and passes each whole output line to %X,
                // and tokens=* keeps paths with spaces in one piece. DIR /A:D /B /S prints the
                // full path of every folder under the mounted winsxs, and findstr /C: keeps the
                // lines that contain the component text as a literal substring. The caret before
                // the pipe makes the pipe part of the inner command, not of the FOR. For each
                // match, SetACL first makes S-1-5-32-544, the built-in Administrators group, the
                // owner and then grants it full control on all contents, and only then does RD
                // remove the tree.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // Start launches a new process on the same component and does not wait for it.
                // WaitForExit after each Start lets every command finish before the next one
                // starts.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is the second pass for the same component. component_Removed is not reset,
                // so it still holds windows-msmpeg2, and only the folder changes to the loose
                // manifest files.
                folder_Removed = @"Windows\winsxs\Manifests"; //manifests: wild and regular manifests
                // WHERE /r searches the folder tree recursively and prints the full path of each
                // file that matches *component*, without regard to case. For example,
                // windows-msmpeg2 gives the pattern *windows-msmpeg2*. DEL /A:A selects only files
                // that have the archive attribute set, so a matching file without it stays in
                // place. The two SetACL calls come first so that DEL runs with ownership and full
                // control already granted.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //HKEY_LOCAL_MACHINE\SideBySide\Winners
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S /K /F searches only key names under Winners, not values or data,
                // and matches *component* without regard to case. It prints each matching key
                // path, and REG DELETE /F then removes that key and its subkeys without asking.
                // The path starts at the registry root and not at WR8_MountFolder, so it finds
                // nothing unless the image hive is loaded at WR8_Software. In that case the query
                // writes only an error, and the loop body never runs.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion WINSXS

                #region WINSXS
                // The same three passes (winsxs folders, manifests, SideBySide Winners keys)
                // repeat for windows-msac3. Both fields have to be set before the Arguments string
                // is built, because the string copies their current values at that moment.
                component_Removed = "windows-msac3"; folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // folder_Removed is reassigned here while component_Removed carries over, so this
                // manifest search looks for *windows-msac3*.
                folder_Removed = @"Windows\winsxs\Manifests"; //manifests: wild and regular manifests
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //HKEY_LOCAL_MACHINE\SideBySide\Winners
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // This is the same Winners key search. Because folder_Removed now holds a full
                // registry path, a later file step that forgot to reset it would search under a
                // folder name made from that registry path.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                #endregion WINSXS
                // This wait closes the msac3 group. It comes after the region marker but still
                // belongs to the Start just above, so the next group begins only after the
                // registry pass ends.
                Remove_Process.WaitForExit();

                #region WINSXS
                // The component text is passed unchanged, including its two dots. findstr /C:
                // treats it as literal text, and WHERE and REG QUERY put it between * wildcards,
                // so only names that contain this exact sequence match.
                component_Removed = "windows-d..how-mpeg2.resources"; folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This manifest pass uses the dotted text from the line above, because only the
                // folder changes here.
                folder_Removed = @"Windows\winsxs\Manifests"; //manifests: wild and regular manifests
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //HKEY_LOCAL_MACHINE\SideBySide\Winners
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Winners subkeys that contain the dotted text are deleted along with all their
                // subkeys. The match ignores case, just as in the earlier groups.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //winsxs
                component_Removed = "windows-directshow-mpeg2"; folder_Removed = @"Windows\winsxs";
                // windows-directshow-mpeg2 is also a substring match. The folder, manifest and key
                // passes therefore reach every name that contains it, including longer names that
                // begin with it.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests"; //manifests: wild and regular manifests
                // The manifest files for windows-directshow-mpeg2 are removed after its folders,
                // following the same order as the three groups above.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //HKEY_LOCAL_MACHINE\SideBySide\Winners
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                #endregion WINSXS
                // This ends the winsxs part. From here on, only files under System32 and SysWOW64
                // and keys under Classes are changed.
                Remove_Process.WaitForExit();

                #region WINDOWS - MSMPEG2 and MSAC3ENC
                // Each name is searched first in Windows\System32 and then in Windows\SysWOW64
                // under the mount, using the same WHERE, SetACL and DEL pass as for manifests.
                // WHERE /r also goes into subfolders, so a file with MSMPEG2 in its name in any
                // subfolder of System32 is matched too.
                component_Removed = "MSMPEG2"; folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only the folder changes, and component_Removed still holds MSMPEG2. If the
                // mounted image has no SysWOW64 folder, WHERE writes an error instead of paths and
                // nothing is deleted.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Both fields are set together, so this System32 pass does not reuse the SysWOW64
                // folder left by the step before.
                component_Removed = "MSAC3ENC"; folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is the SysWOW64 pass for MSAC3ENC. The pattern *MSAC3ENC* matches the name
                // with any extension.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // mpg2splt goes through the same two folder passes. Any file whose name contains
                // the text matches, whatever its extension.
                component_Removed = "mpg2splt"; folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Like each pass in this group, this one reads component_Removed as set two steps
                // earlier, here mpg2splt.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                #endregion WINDOWS - MSMPEG2 and MSAC3ENC
                // This is the wait for the last SysWOW64 pass, placed after the region marker.
                Remove_Process.WaitForExit();

                #region HKEY_LOCAL_MACHINE\Classes 1/4
                // From here on, each step searches the whole Classes key of the loaded software
                // hive for key names that contain an identifier. The leading and trailing * cover
                // braces, so a key named {212690FB-83E5-4526-8FD7-74478B7939CD} matches this
                // pattern. One identifier can therefore remove keys in several places under
                // Classes.
                component_Removed = "212690FB-83E5-4526-8FD7-74478B7939CD"; //External Declarations 1/4
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                // /S walks every subkey of Classes. If a parent key and its child both match, REG
                // DELETE on the parent removes the child too, and the later line for the child
                // finds nothing left to delete.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This identifier is partly lowercase. /F ignores case because /C is not given, so
                // it still matches keys that are stored in uppercase.
                component_Removed = "10FEF81C-0DAA-4af0-B714-1F1689C08C8C"; //External Declarations 2/4
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "62CE7E72-4C71-4D20-B15D-452831A87D9D"; //External Declarations 3/4
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "05a47ebb-8bf0-4cbf-ad2f-3b71d75866f5"; //External Declarations 4/4
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                #endregion HKEY_LOCAL_MACHINE\Classes 1/4
                Remove_Process.WaitForExit();

                #region HKEY_LOCAL_MACHINE\Classes 2/4
                // Only component_Removed really changes in these steps. folder_Removed is set to
                // the same Classes path each time, so each step stands on its own if steps are
                // reordered or removed.
                component_Removed = "2D709E52-123F-49b5-9CBC-9AF5CDE28FB9"; //Decoders 1/4
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "5F5AFF4A-2F7F-4279-88C2-CD88EB39D144"; //Decoders 2/4
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "ACD453BC-C58A-44D1-BBF5-BFB325BE2D78"; //Decoders 3/4
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "42150CD9-CA9A-4EA5-9939-30EE037F6E74"; //Decoders 4/4
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                #endregion HKEY_LOCAL_MACHINE\Classes 2/4
                Remove_Process.WaitForExit();

                #region HKEY_LOCAL_MACHINE\Classes 3/4
                // This is a plain name, not an identifier. The quotes around the /F pattern keep
                // its spaces inside one argument, and /K means only key names containing the text
                // match, not values whose data holds it.
                component_Removed = "Microsoft MPEG-2 Encoder";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is an identifier search again, using the same Classes path and the same
                // delete of the whole matching key.
                component_Removed = "46A4DD5C-73F8-4304-94DF-308F760974F4"; //Encoders 1/8
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "e6335f02-80b7-4dc4-adfa-dfe7210d20d5"; //Encoders 2/8
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "FA5FE7C5-6A1D-4B11-B41F-F959D6C76500"; //Encoders V2 3/8
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                #endregion HKEY_LOCAL_MACHINE\Classes 3/4
                Remove_Process.WaitForExit();

                #region HKEY_LOCAL_MACHINE\Classes 4/4
                // This is the same key search for the next identifier. All of these steps read
                // folder_Removed as set on the line that follows the identifier, so both
                // assignments must stay above the Arguments line.
                component_Removed = "E1F1A0B8-BEEE-490D-BA7C-066C40B5E2B9"; //Encoders V2 4/8
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "C6B400E2-20A7-4E58-A2FE-24619682CE6C"; //Encoders V2 5/8
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "AC3315C9-F481-45D7-826C-0B406C1F64B8"; //Encoders V2 6/8
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Two filter identifiers share the ending -11D1-ABE6-00A0C905F375. Each pattern
                // holds the whole identifier, so neither step deletes the other's keys.
                component_Removed = "280A3020-86CF-11D1-ABE6-00A0C905F375"; //Filters 1/6
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                #endregion HKEY_LOCAL_MACHINE\Classes 4/4
                Remove_Process.WaitForExit();

                #region HKEY_LOCAL_MACHINE\Classes 5/4
                component_Removed = "3AE86B20-7BE8-11D1-ABE6-00A0C905F375"; //Filters 2/6
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "AFB6C280-2C41-11D3-8A60-0000F81E0E4A"; //Filters 3/6
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Another identifier search, for the next filter identifier. Like the others in
                // this group, it deletes each matching key under Classes together with its
                // subkeys.
                component_Removed = "687D3367-3644-467a-ADFE-6CD7A85C4A2C"; //Filters V2 4/6
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "D5753BBB-C5A8-4F50-9D81-210BAB0C5FB6"; //Filters V2 5/6
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                #endregion HKEY_LOCAL_MACHINE\Classes 5/4
                // The last wait must finish before Close, which frees the resources held for the
                // finished process.
                Remove_Process.WaitForExit();

                // Close is reached only when no step threw. After that, the shared Remove_Process
                // is not used again in this method.
                Remove_Process.Close();
            }
            catch (Exception err)
            { erroRemover = "" + err.Message + ""; myEx = err; RemoverApply_Error(); }
            // This call is outside the try and catch, so the worker receives totalCompo both after
            // a full run and after RemoverApply_Error has run. The value is passed as it stands
            // and is not computed in this method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion BACKGROUND WR8 REMOVER - MULTIMEDIA - CodecMPEG2
    }
}
