/*
 * Removes two codec components from a Windows image mounted at WR8_MountFolder by running a series
 * of shell commands through the shared Remove_Process object. Each step sets component_Removed and
 * folder_Removed, then builds a FOR /F command. That command finds matching directories, files or
 * registry keys, takes ownership of each one, grants full control with SetACL, and deletes it. The
 * steps run strictly one after another, because every Start is followed by WaitForExit before the
 * arguments are rewritten. When the sequence ends or fails, progress is reported to
 * bGW_RemoverApply with totalCompo.
 */
#region

using System;
using System.Windows.Forms;

#endregion

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Relies on Remove_Process, WR8_MountFolder and Folder_Apps being set beforehand, and
        /// overwrites the shared fields component_Removed and folder_Removed at every step.
        /// </summary>
        void RemoveMultimedia_CodecMP4()
        {
            string errorMessage = null;
            Exception oException = null;
            // Only exceptions thrown by the Process calls reach the catch. A command that finds
            // nothing, or fails inside the shell, still lets the next step run.
            try
            {
                // Codec Nativo para Video MP4
                component_Removed = "windows-mp4sdecd";
                // The path is relative to WR8_MountFolder, so the search stays inside the mounted
                // image and not the running system.
                folder_Removed = @"Windows\WinSxS";
                // With tokens=* and empty delims, FOR /F binds each whole output line, spaces
                // included, to %X. The ^ escapes the pipe, so findstr filters DIR's output inside
                // the FOR command instead of piping the FOR itself. DIR /A:D /B /S lists every
                // directory path under WinSxS, and findstr /C: keeps those that contain the
                // component text literally. SetACL first makes the built-in Administrators SID the
                // owner of each hit, then grants it full control recursively, so that RD can
                // remove the tree.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + '"' + component_Removed + '"' + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + " & RD /S /Q " + '"' + @"%X" + '"';
                // Setting the owner before adding the ACE lets the permission be written even
                // where the existing entries deny it, because an owner can always change the
                // permissions.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Manifests are files, so WHERE /r with a wildcard replaces the DIR and findstr
                // pipeline, and DEL replaces RD.
                folder_Removed = @"Windows\WinSxS\Manifests";
                // For component "windows-mp4sdecd", the pattern becomes "*windows-mp4sdecd*",
                // which matches any file name containing that text anywhere below Manifests. DEL
                // /F also removes read-only files, and /Q suppresses prompts.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + "*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The key lies under HKEY_LOCAL_MACHINE\WR8_Software, so matches are found only if
                // that key exists when the command runs. Otherwise REG QUERY writes nothing to
                // standard output and the loop body never runs.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S /K /F searches key names only, recursively, and each full key path
                // becomes %X. The -ot reg option makes SetACL act on the key, and REG DELETE /F
                // removes it without asking.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + " /F";
                Remove_Process.Start();
                // Start on the same Process object makes it track the newest process, so this
                // waits for the registry command; the two commands started before it were
                // each awaited already.
                Remove_Process.WaitForExit();
                // Codec Nativo para Audio AAC LC Encoder
                component_Removed = "windows-mfaacenc";
                // The same three steps (WinSxS directories, manifests, SideBySide keys) repeat for
                // the second component. Both fields must hold the new values before the arguments
                // are built, because every command string reads both.
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:" + '"' + component_Removed + '"' + @"') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + " & RD /S /Q " + '"' + @"%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + "*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Windows binaries Codec y Mediafundation
                component_Removed = "mp4sdecd";
                // Binaries are matched by the shorter name, so "*mp4sdecd*" catches every file
                // under System32 and its subfolders whose name contains that text.
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + "*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // SysWOW64 is searched separately because WHERE /r only descends from the root it
                // is given, and System32 does not contain it.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + "*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Each binary name is searched in both System32 and SysWOW64 before the next name
                // is set.
                component_Removed = "mfAACEnc";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + "*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + "*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Classes
                component_Removed = "2a11bae2-fe6e-4249-864b-9e9ed6e8dbc2";
                // Each GUID string is matched as a substring of key names anywhere under Classes.
                // A key name that wraps the GUID in braces still matches the "*...*" pattern.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "5686a0d9-fe39-409f-9dff-3fdbc849f9f5";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "93af0c51-2275-45d2-a35b-f2ba21caed00";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Releases the resources the Process object holds, after the last command has
                // exited.
                Remove_Process.Close();
            }

            catch (Exception ex)
            {
                oException = ex;
                errorMessage = "" + oException.Message + "";
                // After the first exception, the remaining steps are skipped, and steps that
                // already ran stay applied to the image.
                RemoverApply_Error();
            }
            // This call sits outside the try/catch, so progress is reported with totalCompo
            // whether every step finished or one threw.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
