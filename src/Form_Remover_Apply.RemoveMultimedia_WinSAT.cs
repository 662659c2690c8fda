/*
 * Deletes folders, files and registry keys tied to the WinSAT components from a Windows image
 * mounted under WR8_MountFolder, and from registry keys under HKLM\WR8_Software and
 * HKLM\WR8_System. First it sets the shared fields component_Removed and folder_Removed and calls
 * helper cleanups that take no arguments. Then it runs a long series of cmd passes through the one
 * Remove_Process object, each rewriting StartInfo.Arguments, starting and waiting. Each pass finds
 * matching paths, gives the Administrators group ownership and full control with SetACL, then
 * deletes them. An exception skips the remaining passes, but progress is still reported at the
 * end.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Principal;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs every removal step for this component group in a fixed order on the calling thread,
        /// blocking until each external command exits. It returns nothing and reads no arguments.
        /// Its targets come from literal strings written into component_Removed and folder_Removed,
        /// and from WR8_MountFolder and Folder_Apps, which must already hold the image root and the
        /// folder that contains SetACL.exe. Commands that fail inside cmd do not raise exceptions
        /// and no exit code is read, so a pass that finds or deletes nothing is silent and the next
        /// pass still runs.
        /// </summary>
        private void RemoveMultimedia_WinSAT()
        {
            // Both locals start empty; only the catch block fills them, with the caught exception
            // and its message.
            string errorMessage = null; Exception error = null;
            // Only exceptions raised on the C# side land in the catch below, such as a
            // Process.Start failure. When one is thrown, every later pass is skipped and the image
            // is left partly cleaned, in whatever state the passes before it reached.
            try
            {
                // Here component_Removed holds a complete registry key path, not a short component
                // name, because Registry_Cleanup is called with no arguments and this method gives
                // it its target only through this shared field. The Operational and Tracing
                // channel keys are set and cleaned one after the other, and each assignment must
                // come before its call.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-WindowsSystemAssessmentTool/Operational";
                Registry_Cleanup();
                // The same pattern as the key above: the field is overwritten with the second
                // channel path, then Registry_Cleanup runs again on the new value.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-WindowsSystemAssessmentTool/Tracing";
                Registry_Cleanup();

                //Files
                component_Removed = "Microsoft-Windows-WinSATMediaFiles";
                // From here component_Removed is a package name and folder_Removed a path relative
                // to the image root, with no leading backslash. Files_Cleanup_Recursive is called
                // once for each folder and reads both fields as they stand at the moment of the
                // call.
                folder_Removed = @"Windows\servicing\Packages";
                Files_Cleanup_Recursive();
                // Only folder_Removed changes here. The component name set above carries over, so
                // the catroot folder is searched for the same package name.
                folder_Removed = @"Windows\System32\catroot";
                Files_Cleanup_Recursive();

                //Registry
                component_Removed = "Microsoft-Windows-WinSATMediaFiles";
                // This key is written with the short HKLM root, while most other passes write
                // HKEY_LOCAL_MACHINE; REG accepts both forms. Both registry helpers below read
                // this path and the package name set on the line before.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing";
                Registry_Cleanup_Recursive();
                // It runs straight after Registry_Cleanup_Recursive with the same two field
                // values, so any change to folder_Removed or component_Removed must come after
                // both calls, not between them.
                Registry_Cleanup_Recursive_Features();             

                // From here each name in the component store gets three passes in a fixed order:
                // matching folders under Windows\WinSxS, then matching manifest files under
                // WinSxS\Manifests, then matching keys under SideBySide\Winners. The name is used
                // exactly as written, dots included, and it stays in component_Removed for all
                // three passes until the next block overwrites it.
                component_Removed = "windows-w..ystemassessmenttool";
                // folder_Removed is joined to WR8_MountFolder with a backslash inside the command
                // string. For example, a mount folder of D:\Mount gives "D:\Mount\Windows\WinSxS".
                // A trailing backslash on WR8_MountFolder would therefore produce a doubled
                // separator in the path.
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022' + " & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022';
                // Start launches a new cmd process each time and points Remove_Process at it.
                // Each pass is waited for before the next one starts.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The same component name is now looked for as files rather than folders. WHERE /r
                // walks the Manifests folder recursively and prints the full path of every file
                // whose name matches "*" + component_Removed + "*", so the name may appear
                // anywhere in the file name.
                folder_Removed = @"Windows\WinSxS\Manifests";
                // Files are handled with the same two SetACL steps, using -ot file, and then DEL.
                // /F deletes read-only files and /Q suppresses prompts. /A:A limits the match to
                // files that carry the archive attribute, so a matching file without that
                // attribute is left in place by this pass.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is a registry path, not a folder. The REG QUERY below reads it as given and
                // does not prefix WR8_MountFolder, unlike the two file passes before it.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY with /S /K /F searches every subkey below Winners and matches key
                // names only, not values or data, against "*" + component_Removed + "*". Each key
                // path it prints is handed to SetACL with -ot reg and then to REG DELETE /F, which
                // removes the key and its subkeys without asking. The owner step comes before the
                // ACE step because the owner of an object can always rewrite its DACL even when
                // the current entries deny access.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The second component in the folder, manifest and Winners triple. It uses the
                // identical three commands, and only the name in component_Removed differs. Each
                // pass is built from the current field values, so the previous block's name cannot
                // leak into this one as long as component_Removed is set first.
                component_Removed = "windows-w..smenttool.resources";
                folder_Removed = @"Windows\WinSxS";
                // FOR /F runs the DIR and findstr command to completion before its first DO, so
                // the list of paths is fixed up front. Because DIR /S lists a matched folder and
                // also its subfolders, whose paths contain the same name, later entries may
                // already be gone by the time they come up. Their SetACL and RD calls then only
                // print errors inside cmd and raise nothing in C#.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022' + " & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The manifest pass for the resources name. It sits between the folder pass and
                // the Winners pass, in the same order as in every other component block.
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The Winners key path is reassigned in every block even though the text is the
                // same each time, because folder_Removed held the Manifests folder from the pass
                // just before.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";                
                Remove_Process.Start();
                // WaitForExit waits for the Winners pass just above. The directory and manifest
                // passes were each waited for when they were started.
                Remove_Process.WaitForExit();

                // Third component in the store triple pattern. Only component_Removed changes; the
                // folder pass, manifest pass and Winners pass below are copies of the ones above.
                component_Removed = "windows-w..emassessmenttoolapi";
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022' + " & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Fourth component triple. Adding another component means copying one whole
                // three-pass block and changing only this assignment, keeping folder_Removed reset
                // before each of its three passes.
                component_Removed = "windows-w..nttoolapi.resources";
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022' + " & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Fifth component triple, for the sysprep-related name. Its passes run in the same
                // order as the others and use the same Administrators SID, S-1-5-32-544, as the
                // new owner and as the holder of full control.
                component_Removed = "windows-sysprep-spwinsat";
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022' + " & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Sixth component triple. The lowercase name here is distinct from the mixed-case
                // package name given to Files_Cleanup_Recursive earlier, and it is matched by
                // findstr, WHERE and REG QUERY as written.
                component_Removed = "windows-winsatmediafiles";
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022' + " & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Seventh component triple, for the shaders name. Each of its three commands is
                // waited for before folder_Removed is changed again.
                component_Removed = "windows-w..essmenttool-shaders";
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022' + " & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\WinSxS\Manifests";
                // The trailing + "" appends nothing, so this command string is the same as the
                // other manifest passes.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022' + "";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Eighth component triple, the first of three blocks for the perfcentercpl names.
                // They run after all the assessment tool blocks and follow the same folder,
                // manifest and Winners order.
                component_Removed = "windows-perfcentercpl";
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022' + " & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022' + "";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Ninth component triple, for the perfcentercpl resources name. A substring search
                // with this name does not overlap the plain name in the block above, since its
                // text differs in the middle.
                component_Removed = "windows-p..centercpl.resources";
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022' + " & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022' + "";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Tenth and last component triple. After its Winners pass, the method moves on
                // from component store names to plain file and folder names.
                component_Removed = "windows-p..ercpl-adm.resources";
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022' + " & RD /S /Q " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Unlike the searches above, this step names one exact folder, the image root plus
                // Windows\Performance\WinSAT, with no FOR loop and no wildcard. SetACL recursion
                // and RD /S /Q then work on that single tree.
                component_Removed = @"WinSAT";
                folder_Removed = @"Windows\Performance";
                // The full path is built three times inside the string, once for each command, so
                // any change to the target must be made in all three places. If the folder does
                // not exist, all three commands report errors inside cmd and nothing is raised
                // here.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & RD /S /Q " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + '\u0022';
                Remove_Process.Start();
                // This wait covers the command above, so the Performance\WinSAT folder is gone
                // before the file passes begin.
                Remove_Process.WaitForExit();

                // From here each file name gets a WHERE /r search under one or two folders of the
                // image, followed by the same owner, ACE and DEL /F /Q /A:A chain as the manifest
                // passes.
                component_Removed = @"WinSAT";
                folder_Removed = @"Windows\System32\Tasks\Microsoft\Windows\Maintenance";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // component_Removed still holds WinSAT from the Maintenance pass, so this pass
                // searches the diagnostics Performance folder for the same text.
                folder_Removed = @"Windows\diagnostics\system\Performance";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022' + "";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The pattern "*WinSAT.exe*" matches more than the executable itself. Because
                // WHERE /r descends into every subfolder of System32, a file named WinSAT.exe.mui
                // in a language folder also matches and is deleted in the same pass.
                component_Removed = @"WinSAT.exe";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The same file name is searched again under SysWOW64. The System32 and SysWOW64
                // pair is repeated for each binary below, because each WHERE /r covers only the
                // one tree it is given.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The DLL gets its own pair of passes: the earlier pattern "*WinSAT.exe*" cannot
                // match "WinSATAPI.dll", since the text "WinSAT.exe" does not occur in that name.
                component_Removed = @"WinSATAPI.dll";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The search is limited to the wbem folders rather than all of System32, and it
                // still descends into their subfolders.
                component_Removed = @"Winsat.mof";
                folder_Removed = @"Windows\System32\wbem";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64\wbem";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This file needs its own passes: "*Winsat.mof*" does not match
                // "WinsatUninstall.mof", because the text "Winsat.mof" never appears unbroken in
                // that name.
                component_Removed = @"WinsatUninstall.mof";
                folder_Removed = @"Windows\System32\wbem";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64\wbem";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Both trees are searched for the sysprep-related DLL. Any file whose name
                // contains spwinsat.dll, such as a resource file beside it, is deleted as well.
                component_Removed = @"spwinsat.dll";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only the AERO diagnostics folder is searched for the script here. The next pass
                // reuses this name for the component store.
                component_Removed = @"WinSat.ps1";
                folder_Removed = @"Windows\diagnostics\system\AERO";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // component_Removed is not reassigned, so this WHERE /r looks for "*WinSat.ps1*"
                // across the whole WinSxS tree, including every component folder beneath it,
                // before deleting each match.
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Under PolicyDefinitions, the pattern "*PerfCenterCPL*" matches files in the top
                // folder and in its language subfolders alike. Every file found goes through the
                // owner, ACE and delete steps.
                component_Removed = @"PerfCenterCPL";
                folder_Removed = @"Windows\PolicyDefinitions";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022' + "";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // PerfCenterCPL stays in component_Removed, so System32 and then SysWOW64 are
                // searched for any file whose name contains it.
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022' + '\u0025' + "X" + '\u0022' + "";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This registry search does not use the Winners key: it walks every subkey of
                // Windows NT\CurrentVersion in the WR8_Software hive. It deletes each key whose
                // name contains Winsat, together with the subkeys below that key.
                component_Removed = @"Winsat";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This pass targets the WR8_System hive and names ControlSet001 directly. Only
                // that control set is searched for event log source keys whose name contains the
                // string.
                component_Removed = @"Microsoft-Windows-WindowsSystemAssessmentTool";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\Application";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // From here each GUID string in component_Removed is matched as a substring of key
                // names anywhere under WR8_Software\Classes. Every key that contains it is
                // deleted, wherever it sits in that tree. The GUID text is not wrapped in braces,
                // so it matches a key named with or without them.
                component_Removed = @"A9A33436-678B-4c9c-A211-7CC38785E79D";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = @"C47A41B7-B729-424f-9AF9-5CB3934F2DFA";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This GUID is written in lowercase while the others mix cases. REG QUERY is given
                // no /C switch, so /F matches key names without regard to case, and the lowercase
                // form still finds an uppercase key name.
                component_Removed = @"6e18f9c6-a3eb-495a-89b7-956482e19f7a";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = @"A3C97737-76D9-4f5f-B917-4DE47FE023C8";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = @"489331DC-F5E0-4528-9FDA-45331BF4A571";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = @"9F377D7E-E551-44f8-9F94-9DB392B03B7B";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = @"F3BDFAD3-F276-49e9-9B17-C474F48F0764";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Name-based keys under Classes are matched the same way as the GUIDs.
                // QueryAllWinSAT needs its own pass further on, because "QueryWinSAT" does not
                // occur unbroken inside "QueryAllWinSAT".
                component_Removed = @"QueryWinSAT";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = @"05DF8D13-C355-47f4-A11E-851B338CEFB8";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This runs after the GUID pass above and deletes Classes keys whose names contain
                // QueryAllWinSAT, recursively, like every other pass here.
                component_Removed = @"QueryAllWinSAT";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Two more GUIDs are searched under Classes. The second one also serves the two
                // NameSpace passes that follow, since component_Removed is not reset before them.
                component_Removed = @"15AE3A36-E53B-454d-A816-A7C61CBAB8A4";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = @"78F3955E-3B90-4184-BD14-5397C15F1EFC";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only folder_Removed changes, so this pass deletes Control Panel NameSpace keys
                // whose names contain the GUID 78F3955E set just above. Reordering these blocks
                // would change which GUID these two passes look for.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The same GUID and the same delete chain are applied to the Wow6432Node copy of
                // the NameSpace key. REG QUERY takes this path as written.
                folder_Removed = @"HKLM\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // A last Classes GUID search; after it the process object is released.
                component_Removed = @"9CB535DD-4354-42a1-8281-BBB58DEFA741";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + '\u0025' + "X" + '\u0022' + @" -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544" + @";p:full" + '\u0022' + @" -rec cont_obj -silent & REG DELETE " + '\u0022' + '\u0025' + "X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close is reached only when every pass has run without an exception. When the
                // catch path is taken, this call is skipped.
                Remove_Process.Close();
            }
            catch (System.Exception ex)
            {
                // The exception is stored in the local declared at the top of the method. Any pass
                // after the one that threw does not run.
                error = ex;
                // errorMessage starts as null, and in C# null concatenated with a string gives
                // just that string. For example, null + "Access denied" yields "Access denied".
                errorMessage += error.Message;
                // RemoverApply_Error takes no arguments and is called once for each caught
                // exception. After it returns, control continues to the progress report below.
                RemoverApply_Error();
            }
            // This line is outside the try and catch, so it runs after a full pass and also after
            // a caught exception. In both cases it reports totalCompo, never a count reflecting
            // how many passes actually finished.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
