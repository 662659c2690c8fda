/*
 * Strips photo viewer files and registry entries from the Windows image mounted at WR8_MountFolder
 * and from keys under HKEY_LOCAL_MACHINE\WR8_Software, using a fixed sequence of command lines run
 * through the shared Remove_Process. Each step writes a name or pattern into the shared
 * component_Removed and folder_Removed fields, builds an argument string from them, then starts
 * the process and waits for it. Most steps make the Administrators group (well-known SID
 * S-1-5-32-544) owner of each match and grant it full control with SetACL from Folder_Apps, then
 * delete or overwrite the match. An exception ends the sequence and calls RemoverApply_Error, and
 * progress is reported as totalCompo either way.
 */
using System;
using System.Windows.Forms;

namespace BelraTro {
    public partial class Form_Remover_Apply: Form {

        /// <summary>
        /// Takes no parameters, so WR8_MountFolder, Folder_Apps and Remove_Process must already be
        /// set, because every argument string is concatenated from them at the moment it is built.
        /// </summary>
        void RemoveMultimedia_PhotoViewer() {
            string errorMessage = null;
            Exception error = null;
            // One try block covers every step, so an exception from any Start or WaitForExit skips
            // all later steps. A command that merely fails inside the command interpreter does not
            // throw, because the code waits for the exit but reads no exit code.
            try {     
                
        		// Remove Photo Viewer from Registry
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows Photo Viewer";
                // component_Removed is set just before this call, so the key path is already in
                // the shared field when Registry_Cleanup runs.
                Registry_Cleanup();	
				
				// Remove Photo Viewer from Windows
                component_Removed = @"windows-photoviewer";
				// Matching is by substring of the full directory path, so any directory under
				// WinSxS whose path contains windows-photoviewer is picked up, not one fixed
				// folder.
				folder_Removed = @"Windows\WinSxS";
                // DIR /A:D /B /S lists every directory under the mounted WinSxS as bare full
                // paths. For example, with WR8_MountFolder set to C:\M the root is
                // C:\M\Windows\WinSxS. findstr /C: keeps lines containing the literal text,
                // case-sensitively since /I is absent. The pipe is written ^| so that the outer
                // command line does not split there. tokens=* puts each whole line into %X, so
                // paths with spaces stay intact. Each & runs the next command even if the previous
                // one failed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				// Start relaunches the same Process object with whatever StartInfo.Arguments holds
				// now, which is why every step reassigns Arguments before starting.
				Remove_Process.Start();
				Remove_Process.WaitForExit();
                                
                // component_Removed still holds windows-photoviewer from the WinSxS pass; only the
                // folder changes.
                folder_Removed = @"Windows\WinSxS\Manifests";
                // WHERE /r searches Manifests recursively for file names matching
                // *windows-photoviewer* and prints their full paths. DEL /F also removes read-only
                // files, /Q suppresses prompts, and /A:A limits deletion to files with the archive
                // attribute. Ownership is taken before the ACE is added because ownership gives
                // the right to change permissions.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // Registry paths are used without WR8_MountFolder, because REG and SetACL (-ot
                // reg) address them through the registry, not the file system.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S /K /F searches the subtree, matching only key names, against
                // *windows-photoviewer*; the match ignores case unless /C is given. REG DELETE
                // without /V removes each printed key with all its subkeys and values, and /F
                // skips the prompt.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is the new search text for the two Program Files passes; it replaces the
                // text used by the WinSxS steps.
                component_Removed = @"PhotoViewer";
				folder_Removed = @"Program Files\Windows Photo Viewer";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// If this folder is absent from the image, WHERE writes its error to standard
				// error, which FOR /F does not read, so the loop body never runs and nothing is
				// deleted.
				folder_Removed = @"Program Files (x86)\Windows Photo Viewer";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				// Each command started on Remove_Process is waited for before the next one starts.
				Remove_Process.WaitForExit();
				
				// Here the text is a value name, not a search pattern.
				component_Removed = @"Windows Photo Viewer";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\RegisteredApplications";
				// No FOR loop here: SetACL acts directly on RegisteredApplications, and REG DELETE
				// with /V removes only the value named by component_Removed, leaving the key and
				// its other values in place.
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// This is the same path that was handed to Registry_Cleanup at the start; here,
				// after ownership and full control are taken, the whole key is deleted.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows Photo Viewer";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

                // The searches that follow all run over the Classes subtree with the same query,
                // ownership and delete chain as the Winners step; only the search text changes.
                component_Removed = @"Microsoft.Photos.Viewer";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // GUID strings are matched as plain text, so any key under Classes whose name
                // contains the GUID, with or without braces, is deleted with its whole subtree.
                component_Removed = @"32624F4B-F1D5-4877-989E-555640109D2B";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                component_Removed = @"76D0CB12-7604-4048-B83C-1005C7DDC503";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = @"FFE2A43C-56B9-4bf5-9A79-CC6D4285608A";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = @"D63A1416-FCEC-4431-862F-E8056223DD03";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = @"E598560B-28D5-46aa-A14A-8A3BEA34B576";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The trailing dot narrows the match: a key named PhotoViewer.Abc contains
                // PhotoViewer. and is deleted, while a key named just PhotoViewer is not matched
                // by this step.
                component_Removed = @"PhotoViewer.";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only key names are searched (/K), so this finds keys whose names include
                // photoviewer.dll, not values whose data mentions that file.
                component_Removed = @"photoviewer.dll";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // From here on, each file type's command key is kept but blanked. REG ADD with /F
                // overwrites without prompting and writes an empty REG_SZ under an empty value
                // name, so the key survives with empty command text.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\icofile\shell\open\command";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V \"\" /T REG_SZ /D \"\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\jpegfile\shell\open\command";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V \"\" /T REG_SZ /D \"\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Paint.Picture\shell\open\command";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V \"\" /T REG_SZ /D \"\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\pjpegfile\shell\open\command";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V \"\" /T REG_SZ /D \"\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\pngfile\shell\open\command";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V \"\" /T REG_SZ /D \"\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\TIFImage.Document\shell\open\command";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V \"\" /T REG_SZ /D \"\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\wdpfile\shell\open\command";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V \"\" /T REG_SZ /D \"\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The print verb for wdpfile is blanked in the same way as the open verbs above.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\wdpfile\shell\print\command";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V \"\" /T REG_SZ /D \"\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // Close releases the resources held by the Process object. It is reached only when
                // every step finished without an exception.
                Remove_Process.Close();
            }
            catch (Exception e) {
                error = e;
                // Concatenating with empty strings yields the message text itself; if Message were
                // null, the result would be "" rather than null.
                errorMessage = "" + e.Message + "";
                // The remaining steps are skipped. Execution then falls through to the progress
                // report below, so the same final value totalCompo is reported as on success.
                RemoverApply_Error();
            }
            // Finally, when finished, apply the progress
            bGW_RemoverApply.ReportProgress(totalCompo);
        }       
    }
}
