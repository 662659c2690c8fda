/*
 * Removes Romanian language folders, files, registry keys and one registry value from a mounted
 * Windows image by launching a series of shell command lines through Remove_Process. Each step
 * stores a search text in component_Removed and a location in folder_Removed, then builds
 * Arguments from those fields together with WR8_MountFolder and Folder_Apps, so both fields must
 * be set before the string is built. Each command uses SetACL.exe to make the Administrators group
 * the owner of every target and grant it full control, and then deletes the target. When
 * ActivateBootMount is checked, a shorter set of the same steps runs against WR8_MountBootFolder
 * and the WR8_Boot_Software registry path. Progress is reported through bGW_RemoverApply at the
 * end, whether or not an exception occurred.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Principal;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs its steps in source order and returns nothing. Its only results are changes to the
        /// mounted image and the registry paths. A failure is passed to RemoverApply_Error rather
        /// than thrown to the caller.
        /// </summary>
        private void RemoveLanguages_roRO()
        {
            const bool toYes = true;

            // ex and errInfo are only assigned inside the catch block.
            Exception ex = null;
            string errInfo = null;

            try
            {
                // findstr /C: matches literal text and is case-sensitive unless /I is given. So
                // the DIR-based searches below match only folder names spelled with this exact
                // case, and a later step switches to the lower-case form for winsxs.
                this.component_Removed = "ro-RO";

                this.folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                // DIR /A:D /B /S lists every subfolder under the mount's ink folder as a bare full
                // path. The escaped ^| pipes that list into findstr, and FOR /F with tokens=*
                // passes each matching line, spaces included, to %X. For each match, SetACL sets
                // the owner to S-1-5-32-544, the built-in Administrators group, and grants it full
                // control recursively with -rec cont_obj. RD /S /Q then deletes the folder tree,
                // and the second RD repeats the removal on the same path.
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // Start does not wait for the command to finish. The launches from here through
                // SysWOW64 are not awaited one by one; the first WaitForExit comes after the last
                // of them.
                this.Remove_Process.Start();

                this.folder_Removed = @"Windows\Boot";
                // Same folder search and removal, rooted at the image's Windows\Boot folder.
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                this.Remove_Process.Start();

                this.folder_Removed = @"Windows\System32";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                this.Remove_Process.Start();

                this.folder_Removed = @"Windows\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                this.Remove_Process.Start();

                // Pauses here before the winsxs group is launched. Each Arguments string is built
                // before its Start, so changing component_Removed later has no effect on commands
                // already launched.
                this.Remove_Process.WaitForExit();

                // The lower-case form is used for the winsxs folder search and for the WHERE and
                // REG QUERY searches that follow. Only the findstr comparison depends on this
                // exact case.
                this.component_Removed = "ro-ro";

                this.folder_Removed = @"Windows\winsxs";
                // Finds and removes folders under winsxs whose full path contains the lower-case
                // text, using the same DIR and findstr pattern as above.
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                this.Remove_Process.Start();

                this.folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
                // WHERE /r searches every folder below the given one for files matching *ro-ro*
                // and prints their full paths. Ownership and the ACE are set by two separate
                // SetACL calls. DEL /F /Q /A:A then deletes each file without prompting, forcing
                // read-only files, but it selects only files that carry the archive attribute.
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" """ + "*" + this.component_Removed + @"*""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                this.Remove_Process.Start();

                this.folder_Removed = @"Windows\WinSxS\Backup";
                // Same file-removal pattern, applied to the Backup subfolder of WinSxS. The
                // differing case in "WinSxS" does not matter to the Windows file system.
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" """ + "*" + this.component_Removed + @"*""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                this.Remove_Process.Start();

                this.folder_Removed = @"Windows\winsxs\FileMaps";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" """ + "*" + this.component_Removed + @"*""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                this.Remove_Process.Start();

                this.folder_Removed = @"Windows\winsxs\Manifests";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" """ + "*" + this.component_Removed + @"*""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                this.Remove_Process.Start();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                // REG QUERY /S /K /F "*ro-ro*" walks every subkey of PackageDetect and lists the
                // full names of keys whose names match. Each listed key goes to SetACL with -ot
                // reg and is then removed by REG DELETE /F without prompting. The path is used
                // exactly as written under HKEY_LOCAL_MACHINE\WR8_Software.
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F """ + "*" + this.component_Removed + @"*""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Same key search and deletion, applied below SideBySide\Winners.
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F """ + "*" + this.component_Removed + @"*""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                this.Remove_Process.WaitForExit();

                // This text is used below with /V as a value name, so a single value is deleted
                // rather than a key.
                this.component_Removed = "0418";

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                // No search runs here; the command acts on the fixed key in folder_Removed. The
                // whole command is wrapped in an extra pair of quotes, which the shell's /C quote
                // handling strips, so the inner quoted SetACL path stays intact. Ownership and
                // full control are set on the Rfc1766 key and its subkeys, and then only the value
                // named 0418 is deleted from that key.
                this.Remove_Process.StartInfo.Arguments = @"/C """"" + this.Folder_Apps + @"\SetACL.exe"" -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F /V """ + this.component_Removed + @"""""";
                this.Remove_Process.Start();

                this.Remove_Process.WaitForExit();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Romanian_Default";
                // Deletes the whole Romanian_Default key under the WR8_System path after the same
                // ownership and ACE change. component_Removed is not used in this command.
                this.Remove_Process.StartInfo.Arguments = @"/C """"" + this.Folder_Apps + @"\SetACL.exe"" -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F""";
                this.Remove_Process.Start();

                // The search text is now a GUID string. The REG QUERY below takes over and deletes
                // every key anywhere under Classes whose name contains it.
                this.component_Removed = "610133F4-ED38-42E7-9C18-EB2A8F76B99A";

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F """ + "*" + this.component_Removed + @"*""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                // A second GUID is handled the same way below Classes.
                this.component_Removed = "D0458F37-2228-4FC7-9E66-34133DF4C929";

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F """ + "*" + this.component_Removed + @"*""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                this.Remove_Process.WaitForExit();

                // Close releases the resources held by the Process object. The boot branch below
                // reuses the same object by setting Arguments and calling Start again.
                this.Remove_Process.Close();

                // The boot pass covers Boot, System32, SysWOW64, winsxs and its Backup, FileMaps
                // and Manifests subfolders, plus the PackageDetect, Winners and Rfc1766 keys. It
                // has no ink, BitLockerDiscoveryVolumeContents, ContentIndex or Classes GUID
                // steps. When the box is unchecked, execution goes straight to the progress
                // report.
                if (this.ActivateBootMount.Checked == toYes)
                {
                    this.component_Removed = "ro-RO";

                    this.folder_Removed = @"Windows\Boot";
                    // Same DIR and findstr pattern as the main pass, but rooted at
                    // WR8_MountBootFolder. Here RD /S /Q is written four times for each matched
                    // path.
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountBootFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    this.Remove_Process.Start();

                    // This pass waits more often than the main pass, for example between Boot and
                    // System32.
                    this.Remove_Process.WaitForExit();

                    this.folder_Removed = @"Windows\System32";
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountBootFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    this.Remove_Process.Start();

                    this.folder_Removed = @"Windows\SysWOW64";
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountBootFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    this.Remove_Process.Start();

                    this.Remove_Process.WaitForExit();

                    this.component_Removed = "ro-ro";

                    this.folder_Removed = @"Windows\winsxs";
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountBootFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    this.Remove_Process.Start();

                    this.folder_Removed = @"Windows\WinSxS\Backup";
                    // Same WHERE and DEL file removal as the main pass, below the boot image's
                    // WinSxS\Backup folder.
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountBootFolder + @"\" + this.folder_Removed + @""" """ + "*" + this.component_Removed + @"*""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    this.Remove_Process.Start();

                    this.Remove_Process.WaitForExit();

                    this.folder_Removed = @"Windows\winsxs\FileMaps";
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountBootFolder + @"\" + this.folder_Removed + @""" """ + "*" + this.component_Removed + @"*""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    this.Remove_Process.Start();

                    this.folder_Removed = @"Windows\winsxs\Manifests";
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountBootFolder + @"\" + this.folder_Removed + @""" """ + "*" + this.component_Removed + @"*""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    this.Remove_Process.Start();

                    this.Remove_Process.WaitForExit();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                    // Registry steps in this pass use the WR8_Boot_Software path instead of
                    // WR8_Software.
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F """ + "*" + this.component_Removed + @"*""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    this.Remove_Process.Start();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F """ + "*" + this.component_Removed + @"*""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    this.Remove_Process.Start();

                    this.Remove_Process.WaitForExit();

                    this.component_Removed = "0418";

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    // Same value-only deletion of 0418 as in the main pass, against the Rfc1766
                    // key under the boot software path.
                    this.Remove_Process.StartInfo.Arguments = @"/C """"" + this.Folder_Apps + @"\SetACL.exe"" -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F /V """ + this.component_Removed + @"""""";
                    this.Remove_Process.Start();

                    this.Remove_Process.WaitForExit();

                    this.Remove_Process.Close();
                }
            }

            catch (Exception curEx)
            {
                // Any exception from the steps above, such as Start failing because the program to
                // launch cannot be found, skips every remaining step. Commands that were already
                // launched are not stopped.
                ex = curEx;
                errInfo = "" + ex.Message + "";
                // Error handling is left to RemoverApply_Error, called with no arguments.
                this.RemoverApply_Error();
            }

            // This call sits outside the try/catch, so it runs after both success and a caught
            // failure, reporting totalCompo as the progress value.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
