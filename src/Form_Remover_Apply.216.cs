/*
 * Strips Adobe Flash from a Windows image mounted at WR8_MountFolder, from both its files and its
 * registry, by running a series of cmd-style /C command lines through the shared Remove_Process.
 * Each command finds matching folders, files or keys, makes the built-in Administrators group (SID
 * S-1-5-32-544) their owner, grants that group full control with SetACL.exe from Folder_Apps, and
 * then deletes them. The registry commands work on HKEY_LOCAL_MACHINE\WR8_Software, so the image's
 * software hive must already be loaded under that name. Progress is reported through
 * bGW_RemoverApply at the end, whether the steps failed or not.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Folder holding the helper tools; SetACL.exe is called from here by plain concatenation,
        /// so the path must not contain spaces unless it is quoted elsewhere.
        /// </summary>
        string Folder_Apps;
        /// <summary>
        /// One Process object is reused for every command: each step overwrites StartInfo.Arguments
        /// and calls Start again, so all other StartInfo settings are assumed to be set before this
        /// method runs.
        /// </summary>
        Process Remove_Process;
        /// <summary>
        /// Value passed to ReportProgress when the method ends; this method does not change it.
        /// </summary>
        int totalCompo;
        /// <summary>
        /// Root of the mounted image; file-system paths are built as this folder, a backslash, then
        /// a path relative to the image such as Windows\winsxs.
        /// </summary>
        string WR8_MountFolder;
        /// <summary>
        /// Search text for the current step; it is matched as a substring, either with findstr or
        /// with * on both sides in WHERE and REG QUERY.
        /// </summary>
        string component_Removed;
        /// <summary>
        /// Path searched or deleted by the current step: a folder relative to WR8_MountFolder for
        /// file steps, or a full registry key for reg steps.
        /// </summary>
        string folder_Removed;
        /// <summary>
        /// Worker whose ReportProgress is called at the end; it must have WorkerReportsProgress set
        /// to true, or that call throws InvalidOperationException.
        /// </summary>
        BackgroundWorker bGW_RemoverApply;

        /// <summary>
        /// Runs every removal step in order inside one try block, so the first exception skips all
        /// later steps and goes to RemoverApply_Error; WaitForExit is called only between groups of
        /// steps, so the commands started inside a group are not awaited one by one.
        /// </summary>
        private void RemoveNetwork_AdobeFlashforWindows()
        {
            // Set only in the catch block.
            Exception error = null;
            string returnString = null;

            try
            {
                // Folder names under winsxs contain this text; findstr /C: is a literal,
                // case-sensitive match, so only names with this lowercase spelling are found.
                component_Removed = "adobe-flash-for-windows";
                folder_Removed = @"Windows\winsxs";

                // DIR /A:D /B /S lists every subfolder as a full bare path, and ^| escapes the
                // pipe so it runs inside the FOR; tokens=* with an empty delims hands each whole
                // line, spaces included, to %X. For each folder, ownership is set first, because
                // changing the ACL and deleting need those rights; the ACL then grants full
                // control, recursing into folders and files (cont_obj), before RD /S /Q removes
                // the tree.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + "\\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();

                // The manifest search below still uses "adobe-flash-for-windows", as
                // component_Removed is not reassigned.
                folder_Removed = @"Windows\winsxs\Manifests";

                // WHERE /r searches the folder recursively for files whose names match
                // *adobe-flash-for-windows* and prints full paths. DEL /F also removes read-only
                // files, but /A:A selects only files with the archive attribute set, so a match
                // without that attribute is not deleted.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                // Registry steps take the key as a full path and do not add WR8_MountFolder.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // REG QUERY with /S /K /F "*text*" searches key names only, below the given key
                // and without regard to case, and prints each matching key's full path, which goes
                // into %X. The same owner, then ACL, then delete sequence runs with -ot reg, and
                // REG DELETE /F removes the key without a prompt.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // The first pause: it waits for the process started last, the Component Based
                // Servicing search, before the Flash folder and file steps begin.
                Remove_Process.WaitForExit();

                // Directories "macromed_flash"
                component_Removed = "macromed_flash";
                // FileMaps is searched for the Flash files only. The next two commands take a fixed
                // path, not a search, so each whole folder tree is removed.
                folder_Removed = @"Windows\WinSxS\FileMaps";

                // In FileMaps only the entries whose names contain "macromed_flash" are removed,
                // each one by its own DEL.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = @"Windows\System32\Macromed";

                // No search here: the fixed folder gets its owner and ACL set and is removed as a
                // whole with RD /S /Q; if the folder is missing, the commands fail inside cmd and
                // no exception reaches this method.
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q """ + WR8_MountFolder + @"\" + folder_Removed + @"""";
                Remove_Process.Start();

                folder_Removed = @"Windows\SysWOW64\Macromed";

                // Same fixed-path removal as the System32 step, for the 32-bit system folder.
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q """ + WR8_MountFolder + @"\" + folder_Removed + @"""";
                Remove_Process.Start();

                // Files "FlashPlayerApp"
                component_Removed = "FlashPlayerApp";
                // WHERE /r from System32 searches every folder below it, so matching files in any
                // subfolder are deleted too.
                folder_Removed = @"Windows\System32";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                // Waits for the SysWOW64 FlashPlayerApp search before the control panel files are
                // handled.
                Remove_Process.WaitForExit();

                // Files "FlashPlayerCPLApp"
                component_Removed = "FlashPlayerCPLApp";
                // "FlashPlayerCPLApp" also matches *FlashPlayerApp*? No: it does not contain that
                // text, so a search of its own is needed.
                folder_Removed = @"Windows\System32";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                // Waits for the last control panel file search before the registry clean-up
                // starts.
                Remove_Process.WaitForExit();

                // Keys "73C9DFA0-750D-11E1-B0C4-0800200C9A66", "{FAB3E735-69C7-453B-A446-B6823C6DF1C9}"

                component_Removed = "73C9DFA0-750D-11E1-B0C4-0800200C9A66";
                // Class keys under the image's Classes are searched by part of a CLSID; the braces
                // are left out, and the * on each side of the pattern still matches keys named
                // {...}.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();


                // This value also serves the ElevationPolicy search below, since component_Removed
                // is not changed before it.
                component_Removed = "FAB3E735-69C7-453B-A446-B6823C6DF1C9";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();


                // ElevationPolicy is searched for the FAB3E735 text set above, not for a new
                // value.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Internet Explorer\Low Rights\ElevationPolicy";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();


                // From here each step sets both component_Removed and folder_Removed, even where
                // the key stays at Classes.
                component_Removed = "D27CDB6E-AE6D-11cf-96B8-444553540000";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                component_Removed = "6AE38AE0-750C-11E1-B0C4-0800200C9A66";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                component_Removed = "FAF199D2-BFA7-4394-A4DE-044A08E59B32";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Internet Explorer\Low Rights\ElevationPolicy";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // Waits for the ElevationPolicy search before the ProgID and CLSID group runs.
                Remove_Process.WaitForExit();

                // Keys "MacromediaFlashPaper.MacromediaFlashPaper", "FlashFactory.FlashFactory", "ShockwaveFlash.ShockwaveFlash", "{D27CDB70-AE6D-11cf-96B8-444553540000}", "{307F64C0-621D-4D56-BBC6-91EFC13CE40D}"
                component_Removed = "MacromediaFlashPaper.MacromediaFlashPaper";
                // ProgID keys are searched by name; REG QUERY /F matches the text anywhere in a
                // key name, so keys with longer names that contain it are removed as well.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                component_Removed = "FlashFactory.FlashFactory";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                component_Removed = "ShockwaveFlash.ShockwaveFlash";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // This CLSID is searched under ActiveX Compatibility instead of Classes.
                component_Removed = "D27CDB70-AE6D-11cf-96B8-444553540000";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Internet Explorer\ActiveX Compatibility";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                component_Removed = "307F64C0-621D-4D56-BBC6-91EFC13CE40D";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // Waits for the last CLSID search of the group before the next list of CLSIDs.
                Remove_Process.WaitForExit();

                // Keys "{57A0E747-3863-4D20-A811-950C84F1DB9B}", "{86230738-D762-4C50-A2DE-A753E5B1686F}", "{D27CDB6C-AE6D-11CF-96B8-444553540000}", "{D27CDB6D-AE6D-11CF-96B8-444553540000}", "{57A0E746-3863-4D20-A811-950C84F1DB9B}", "{D27CDB6B-AE6D-11CF-96B8-444553540000}"

                component_Removed = "57A0E747-3863-4D20-A811-950C84F1DB9B";
                // The CLSIDs in the comment above are each searched under Classes by one step per
                // value; all the steps in this group follow the same pattern.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                component_Removed = "86230738-D762-4C50-A2DE-A753E5B1686F";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                component_Removed = "D27CDB6C-AE6D-11CF-96B8-444553540000";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                component_Removed = "D27CDB6D-AE6D-11CF-96B8-444553540000";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                component_Removed = "57A0E746-3863-4D20-A811-950C84F1DB9B";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // Waits for the step before it, so the D27CDB6B search starts only after that one
                // ends.
                Remove_Process.WaitForExit();

                component_Removed = "D27CDB6B-AE6D-11CF-96B8-444553540000";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // Keys Macromedia

                component_Removed = "Macromedia";
                // The search starts at the root of the image's software hive, so every key in it
                // whose name contains "Macromedia", at any depth, is given new rights and deleted.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // MIMES
                component_Removed = "application/futuresplash";
                // MIME types are key names under Content Type; the / in them is ordinary text to
                // REG QUERY.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\MIME\Database\Content Type";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                component_Removed = "application/x-shockwave-flash";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\MIME\Database\Content Type";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // Extensions
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.mfp";

                // File extension keys are removed by fixed path: no search, just owner, ACL and
                // delete for that one key and its subkeys.
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();

                // From here each extension step is waited for before the next begins.
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.sol";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.sor";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.spl";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // The last extension key; its wait is the final one before Close.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.swf";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Close frees the resources the Process object holds for the last process it
                // started.
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                // Any exception from Process.Start or WaitForExit stops the remaining steps here;
                // failures inside cmd, SetACL or REG only change their exit codes and are not seen
                // by this code.
                error = e;
                returnString = "" + e.Message + "";
                // Error handling for this form; it runs before the progress report below.
                RemoverApply_Error();
            }
            // Runs after both the try and the catch, so totalCompo is reported once per call
            // whether the removal finished or stopped on an exception.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
