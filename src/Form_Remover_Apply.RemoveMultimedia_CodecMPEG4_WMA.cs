/*
 * Strips codec components from a Windows image mounted under WR8_MountFolder by running a series
 * of cmd.exe commands through the shared Remove_Process object, one command at a time. Each step
 * writes a search target into the fields component_Removed and folder_Removed, then builds a FOR
 * /F loop around a search command. For every path that search prints, the loop runs SetACL twice,
 * first to give ownership and then full control to the well-known Administrators group SID
 * S-1-5-32-544, and then deletes the item. Every Start is followed by WaitForExit, so searches
 * never overlap and each one sees the image as the step before left it.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {

        /// <summary>
        /// Works through three component names in turn, each with the same three steps: matching
        /// folders under winsxs, then matching files under winsxs\Manifests, then matching keys
        /// under SideBySide\Winners. It then searches System32 and SysWOW64 for three file-name
        /// fragments and deletes keys under Classes for three identifiers. The whole sequence sits
        /// in one try block, so an exception from any Start or WaitForExit skips every later step,
        /// including Close.
        /// </summary>
        private void RemoveMultimedia_CodecMPEG4()
        {

            string messageError = null;
            Exception _error = null;

            try
            {

                // component_Removed and folder_Removed are fields shared across the partial class,
                // so each step's command text uses whatever was last assigned to them. A step that
                // does not reset folder_Removed inherits the previous step's folder or key.
                component_Removed = "windows-mpg4decd";
                // This path is relative to the image root and is joined to WR8_MountFolder with a
                // backslash. The registry steps below use a full key path instead, which is not
                // prefixed.
                folder_Removed = @"Windows\winsxs";

                // With WR8_MountFolder set to D:\Mount, DIR /A:D /B /S prints every directory
                // below D:\Mount\Windows\winsxs as a full path, and findstr /C: keeps the lines
                // that contain windows-mpg4decd as literal text, case-sensitively because /I is
                // absent. The caret escapes the pipe so it belongs to the command inside IN.
                // tokens=* hands each whole line to %X, which takes a single percent sign because
                // it runs on a command line. The & operator runs each command regardless of the
                // previous result, so the second RD runs even after the first.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed +
                "\"" + " " + @"^| findstr /C:" + "\"" + component_Removed + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                // Arguments must be fully assigned before Start, because Start launches with the
                // current StartInfo. Because findstr tests the whole path, subfolders of a matched
                // folder are listed too. Once their parent is removed, RD finds nothing left for
                // those entries.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only the folder changes here, so this search still targets windows-mpg4decd, now
                // as manifest files.
                folder_Removed = @"Windows\winsxs\Manifests";

                // WHERE /r searches recursively from the quoted folder for names matching the
                // wildcard and prints full paths, so *windows-mpg4decd* catches any manifest whose
                // name contains the text anywhere. SetACL uses -ot file because these hits are
                // files. DEL /F also removes read-only files, /Q suppresses prompts, and /A:A
                // restricts deletion to files that carry the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed +
                "\" " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is a registry key path and is not joined to WR8_MountFolder. It names a key
                // WR8_Software directly under HKEY_LOCAL_MACHINE, so matches come from whatever is
                // loaded there when the command runs. If that key is absent, REG QUERY writes only
                // to the error stream, FOR /F reads nothing and no key is deleted.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // REG QUERY /S /K /F searches key names, not values, recursively under the given
                // key and prints each matching full key path. SetACL uses -ot reg with -rec
                // cont_obj, so ownership and access change on the key and its subkeys before REG
                // DELETE /F removes it without confirmation.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed +
                "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is the second component with the same three steps. folder_Removed must be
                // reset to winsxs here, because the previous step left it holding the registry
                // path.
                component_Removed = "windows-mfh264enc";
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed +
                "\"" + " " + @"^| findstr /C:" + "\"" + component_Removed + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed +
                "\" " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The Winners key is assigned again for this component's registry step, since
                // folder_Removed last held the Manifests folder.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed +
                "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                // WaitForExit applies to the process this object started last. The commands
                // started earlier in this group were each awaited in turn.
                Remove_Process.WaitForExit();

                // This is the third component, run through the same winsxs, Manifests and Winners
                // sequence.
                component_Removed = "windows-mp43decd";
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed +
                "\"" + " " + @"^| findstr /C:" + "\"" + component_Removed + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed +
                "\" " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed +
                "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // From here the targets are plain file-name fragments searched in the image's
                // System32 and then SysWOW64, with no winsxs or registry step. The fragment is
                // wrapped in asterisks, so any file whose name contains it anywhere matches.
                component_Removed = "MPG4DECD";
                folder_Removed = @"Windows\System32";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed +
                "\" " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only folder_Removed changes, so the same fragment is searched again in the
                // image's SysWOW64 folder.
                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed +
                "\" " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The next fragment gets the same System32-then-SysWOW64 pair. The searches do not
                // depend on one another's results.
                component_Removed = "mfh264enc";
                folder_Removed = @"Windows\System32";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed +
                "\" " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed +
                "\" " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is the last fragment pair, again System32 first and then SysWOW64.
                component_Removed = "MP43DECD";
                folder_Removed = @"Windows\System32";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed +
                "\" " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed +
                "\" " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // The last three steps delete keys under Classes whose names contain the given
                // identifier text. The text sits verbatim inside the wildcard, so a key name
                // matches whether or not it wraps the identifier in braces.
                component_Removed = "f371728a-6052-4d47-827c-d039335dfe0a";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                // This is the same REG QUERY loop as the Winners steps. With /S it covers the
                // whole Classes subtree, so one identifier can match several keys, and each one
                // gets its own SetACL and REG DELETE pass.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed +
                "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                component_Removed = "6ca50344-051a-4ded-9779-a43305165e35";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed +
                "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                component_Removed = "cba9e78b-49a3-49ea-93d4-6bcba8c4de07";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed +
                "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Close is reached only when every step returned without an exception; the catch
                // block does not call it.
                Remove_Process.Close();

            }
            catch (Exception error)
            {

                // Only exceptions from Start or WaitForExit land here. A search with no hits, or a
                // failing SetACL, RD, DEL or REG DELETE inside cmd, raises nothing, because the
                // exit code of Remove_Process is not read.
                messageError = "" + error.Message + "";

                _error = error;

                // The error is recorded in locals, and what to do with it is left to
                // RemoverApply_Error.
                RemoverApply_Error();

            }

            // This runs after the try/catch in both outcomes, so progress is reported with the
            // current totalCompo value even when a step threw.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }


        /// <summary>
        /// Follows the pattern of RemoveMultimedia_CodecMPEG4 for one component name: folders under
        /// winsxs, files under winsxs\Manifests and keys under SideBySide\Winners. It then searches
        /// System32 and SysWOW64 for one file-name fragment and deletes keys under Classes for
        /// three identifiers. Any exception ends the run at the step that threw.
        /// </summary>
        private void RemoveMultimedia_CodecWMA()
        {

            string messageError = null;
            Exception _error = null;

            try
            {

                component_Removed = "windows-wma";
                folder_Removed = @"Windows\winsxs";

                // Every winsxs directory whose full path contains windows-wma, matched
                // case-sensitively by findstr, is taken over by the Administrators group and then
                // removed together with its contents.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed +
                "\"" + " " + @"^| findstr /C:" + "\"" + component_Removed + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";

                // component_Removed still holds windows-wma, so this step deletes manifest files
                // whose names contain that text.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed +
                "\" " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // The pattern *windows-wma* also matches longer key names that merely contain this
                // text, and each such key is deleted along with its subkeys.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed +
                "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This fragment is searched in System32 and then in SysWOW64. A file matches when
                // its name contains WMADMO anywhere.
                component_Removed = "WMADMO";
                folder_Removed = @"Windows\System32";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed +
                "\" " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed +
                "\" " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();

                // This waits for the last SysWOW64 search before the registry steps start.
                Remove_Process.WaitForExit();

                // Each of the three Classes steps assigns the same key path to folder_Removed
                // itself, so a single step can be moved or dropped without inheriting another
                // step's path.
                component_Removed = "2eeb4adf-4578-4d10-bca7-bb955f56320a";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed +
                "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // This is the second identifier, searched in the same Classes subtree.
                component_Removed = "5210f8e4-b0bb-47c3-a8d9-7b2282cc79ed";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed +
                "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // This is the last identifier. After its keys are deleted, the method closes the
                // process object and reports progress.
                component_Removed = "70f598e9-f4ab-495a-99e2-a7c4d3d89abf";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed +
                "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*" + "\"'" + ") DO \"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                "\"" + Folder_Apps + @"\SetACL.exe"" -on " + "\"" + "%X" + "\"" +
                " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + @"REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Close is reached only on the success path, after the last registry deletion has
                // finished.
                Remove_Process.Close();

            }
            catch (Exception error)
            {

                messageError = "" + error.Message + "";

                _error = error;

                // Reporting of any exception thrown by Start or WaitForExit is left to
                // RemoverApply_Error. Remaining steps are skipped.
                RemoverApply_Error();

            }

            // Progress is reported with totalCompo whether the steps completed or an exception was
            // caught.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }


    }
}
