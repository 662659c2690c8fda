/*
 * Strips two features out of a Windows image mounted under WR8_MountFolder. One covers MIDI
 * playback files and their Drivers32 registry values; the other covers the mobility-center
 * component's files, side-by-side folders, manifests and registry keys. Each method reuses the
 * shared Remove_Process object and the class fields component_Removed and folder_Removed. For each
 * target it builds a cmd command line that finds matches, runs SetACL.exe from Folder_Apps to give
 * the owner and full control to SID S-1-5-32-544, then deletes the match. Runs are strictly one
 * after another, and progress is reported when each method ends.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        //MULTIMEDIA
        #region MULTIMEDIA_MIDISUPPORT
        private void RemoveMultimedia_MIDISupport()
        {
            // All work happens in one try block, so the first exception skips every later pass.
            // Passes go file by file (gm.dls, gmreadme.txt, midimap.dll), each in System32,
            // SysWOW64 and winsxs, and then come two Drivers32 value deletions. A pass that
            // matches nothing just has cmd loop zero times; it does not throw.
            try
            {
                // The name is wrapped in wildcards below, so the search is a substring match:
                // "*gm.dls*" also hits longer names that contain gm.dls, not only the exact file.
                component_Removed = "gm.dls";
                folder_Removed = @"Windows\System32";
                // For WR8_MountFolder C:\Mount this runs WHERE /r "C:\Mount\Windows\System32"
                // "*gm.dls*". FOR /F feeds each printed full path into %X, and tokens=* keeps the
                // whole line even if it holds spaces. Each path gets three steps: take ownership,
                // grant a full-control ACE, then DEL /F /Q. Because of /A:A, DEL only picks files
                // that have the archive attribute. The steps are joined with &, so DEL runs even
                // when a SetACL step fails.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                // Waiting here keeps runs sequential, because the next line overwrites the same
                // StartInfo.Arguments and starts the same Process object again; without it two cmd
                // instances could work on the image at once.
                Remove_Process.WaitForExit();
                // Only folder_Removed changes; component_Removed is still gm.dls, so the same file
                // is now looked for in the 32-bit system folder.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // WHERE /r recurses, so copies of the file in any component subfolder under winsxs
                // are found and deleted, not just files at its top level.
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The folder cycle restarts from System32 for the next file; component_Removed and
                // folder_Removed must both be set before the Arguments line, because the command
                // reads their current values.
                component_Removed = "gmreadme.txt";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // With the substring pattern "*midimap.dll*", a name such as midimap.dll.mui would
                // match as well as midimap.dll itself.
                component_Removed = "midimap.dll";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // From here on the targets are registry values, not files: component_Removed now
                // holds a value name and folder_Removed a full key path under
                // HKEY_LOCAL_MACHINE\WR8_Software.
                component_Removed = "midi";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Drivers32";
                // No search loop here. SetACL sets the owner and a full-control ACE on the key
                // itself with -ot reg, and then REG DELETE with /V removes only the value named
                // "midi" while the key and its other values stay. /F skips the confirmation
                // prompt, which a hidden or unattended run could not answer.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The key path is assigned again with the same text, so this pass works on the
                // same Drivers32 key and removes the value named "midimapper".
                component_Removed = "midimapper";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Drivers32";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close is called only after the last run of this method, once WaitForExit has
                // returned; it releases the resources of that finished process.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // The exception message is copied into a local string, but RemoverApply_Error is
                // called without it, so nothing from ex reaches that handler through this code.
                string str_error_F;
                str_error_F = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // This line sits after the try/catch, so totalCompo is reported through
            // bGW_RemoverApply whether the passes finished or an exception cut them short.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion MULTIMEDIA_MIDISUPPORT

        //OTHERS
        #region OTHERS_PCMOBILITYCENTER
        private void RemoveMultimedia_MobilePCMobilityCenter()
        {
            // Three kinds of pass are used. DIR plus findstr removes whole winsxs folders, WHERE
            // deletes single files, and REG QUERY finds registry keys and deletes them. Two
            // component names go through the folder, manifest and SideBySide\Winners passes. Then
            // the mblctr and MobilePCMobilityCenter files are removed, and last come keys whose
            // names hold a fixed GUID string. As in the MIDI method, one exception skips
            // everything after it.
            try
            {
                // findstr /C: takes this text as a literal string, so the two dots must appear
                // exactly as written in the folder name; they are not wildcards.
                component_Removed = "windows-m..lepc-mobilitycenter";
                folder_Removed = @"Windows\winsxs";
                // DIR /A:D /B /S prints the full path of every folder under winsxs. The pipe is
                // written as ^| so that it belongs to the command inside the FOR parentheses, and
                // findstr keeps only paths that contain the name. Since the paths are full,
                // subfolders of a matching folder match too. Each match gets ownership and a
                // full-control ACE, and then RD /S /Q removes it with all of its contents.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "RD /S /Q " + "\"" + "%X" + "\"" + " & " + "RD /S /Q " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Manifests hold files, not folders, so this pass switches back to the WHERE and
                // DEL form with the same substring pattern.
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // REG QUERY /S /K /F searches only key names, recursively, under
                // SideBySide\Winners. Each key path it prints is passed to SetACL with -ot reg and
                // then removed with REG DELETE /F, which deletes the whole key and its subkeys.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // A second name is run through the same three passes: winsxs folders, then
                // manifest files, then Winners keys.
                component_Removed = "windows-m..itycenter.resources";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "RD /S /Q " + "\"" + "%X" + "\"" + " & " + "RD /S /Q " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The folder, manifest and Winners passes for this name run again with exactly the
                // same arguments as the block just above; whatever the first run removed will not
                // be listed a second time.
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "RD /S /Q " + "\"" + "%X" + "\"" + " & " + "RD /S /Q " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "RD /S /Q " + "\"" + "%X" + "\"" + " & " + "RD /S /Q " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // "*mblctr*" is matched in both System32 and SysWOW64, so every file whose name
                // contains that text in either folder is deleted.
                component_Removed = "mblctr";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // PolicyDefinitions is searched recursively, so matching files in its subfolders
                // are deleted too, along with matching files in the two system folders that
                // follow.
                component_Removed = "MobilePCMobilityCenter";
                folder_Removed = @"Windows\PolicyDefinitions";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This searches the Classes key recursively for any key whose name contains the
                // GUID text and deletes every key it finds.
                component_Removed = "5ea4f148-308c-46d7-98a9-49041b1dd468";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "5ea4f148-308c-46d7-98a9-49041b1dd468";
                // The value is assigned again unchanged; only the key being searched moves, here
                // to the ControlPanel NameSpace key.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The same NameSpace search is repeated under Wow6432Node, so a matching key under
                // that branch is removed as well.
                folder_Removed = @"HKLM\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*\"" + "') " + "DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // As in the MIDI method, Close runs only after the final WaitForExit has returned.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // The message is kept only in this local, and RemoverApply_Error takes no
                // arguments, so the handler does not receive the text of ex.
                string str_error_F;
                str_error_F = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // Progress is reported with totalCompo after the try/catch, so it is sent on both the
            // success path and the error path.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion OTHERS_PCMOBILITYCENTER
    }
}
