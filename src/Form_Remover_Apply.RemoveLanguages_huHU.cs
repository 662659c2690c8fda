/*
 * Strips Hungarian language resources from a mounted Windows image by running a series of
 * command-shell command lines through the shared Remove_Process object, one command per target
 * folder or registry area. Each step writes the search text into component_Removed and the root
 * path or key into folder_Removed, formats both into Remove_Process.StartInfo.Arguments, and calls
 * Start. WaitForExit is called only after the last command of each group. Most commands use FOR /F
 * to list matching folders, files or registry keys, then run SetACL on each match to take
 * ownership and grant full control before RD, DEL or REG DELETE removes it. A second pass against
 * WR8_MountBootFolder and the WR8_Boot_Software hive runs when ActivateBootMount is checked, and
 * any exception is routed to RemoverApply_Error before progress is reported.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.XPath;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Reads only form state (WR8_MountFolder, WR8_MountBootFolder, Folder_Apps,
        /// ActivateBootMount) and returns nothing. It overwrites the shared fields
        /// component_Removed and folder_Removed at every step, so no caller can rely on their
        /// earlier values once it has run.
        /// </summary>
        private void RemoveLanguages_huHU()
        {
            // Starts as null; the catch appends to it, and C# concatenation treats null as empty,
            // so after one exception it holds just that exception's message.
            string errorMessage = null;
            Exception v_error = null;

            // Every Start sits inside this try, so an exception at any step skips all later steps,
            // including the boot pass. A command that fails inside the shell raises nothing here,
            // because no exit code is read.
            try
            {
                // The text is matched by findstr /C:, which is case-sensitive by default, so this
                // mixed-case form only finds paths spelled exactly hu-HU.
                component_Removed = "hu-HU";
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink";

                // FOR /F runs the quoted DIR command and hands each output line whole to %X, since
                // tokens=* keeps the full line. A single % is the command-line form, as opposed to
                // the batch-file form. The ^ keeps the pipe inside the FOR command, so DIR output
                // goes to findstr instead of splitting the outer line. With WR8_MountFolder set to
                // C:\Mount, the listing root is C:\Mount\Program Files\Common Files\microsoft
                // shared\ink, and every directory below it whose full path contains hu-HU gets the
                // SetACL and RD treatment.
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' +
                    " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"');
                // No WaitForExit follows this call, so the next Arguments are set and started
                // straight away, while this command may still be running.
                Remove_Process.Start();

                // Same directory pass as above, only the root changes; RD runs twice on each
                // match, and the second call acts on whatever the first left.
                folder_Removed = @"Windows\Boot";
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' +
                    " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"');
                Remove_Process.Start();
                // Waits only on the process from the most recent Start, which is the Windows\Boot
                // command; the ink command before it is not waited on here.
                Remove_Process.WaitForExit();


                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' +
                    " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"');
                Remove_Process.Start();

                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' +
                    " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"');
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                // Switches to the lowercase spelling because findstr /C: would not match hu-hu
                // paths against hu-HU. The WHERE and REG QUERY steps in this group reuse the same
                // text.
                component_Removed = "hu-hu";
                folder_Removed = @"Windows\winsxs";
                // Lists directories under winsxs, so each folder whose path contains hu-hu has its
                // owner and ACL set and is then removed with RD.
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' +
                    " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"');
                Remove_Process.Start();

                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
                // Switches from folder removal to file removal. WHERE /r walks the tree below the
                // root and prints the full path of each file matching *hu-hu*, one per line.
                // Ownership and the ACE are set in two separate SetACL calls. DEL /F also removes
                // read-only files, and /A:A limits deletion to files that have the archive
                // attribute set.
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                    " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A " + '"' + "%X" + '"');
                // The Backup, FileMaps and Manifests runs that follow repeat this file pass with a
                // different root each time and are not awaited individually.
                Remove_Process.Start();

                folder_Removed = @"Windows\WinSxS\Backup";
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                    " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A " + '"' + "%X" + '"');
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\FileMaps";
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                    " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A " + '"' + "%X" + '"');
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                    " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A " + '"' + "%X" + '"');
                Remove_Process.Start();

                // The key path goes straight to REG QUERY and is not joined to WR8_MountFolder.
                // The image's software hive must already be loaded at HKLM\WR8_Software, or the
                // search finds nothing.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                // /S recurses, /K searches key names only, and /F gives the wildcard, so every key
                // below PackageDetect whose name contains hu-hu becomes %X. -ot reg makes SetACL
                // treat it as a registry object, and REG DELETE /F removes that key without
                // prompting.
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                    " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & REG DELETE " + '"' + "%X" + '"' + " /F");
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                    " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & REG DELETE " + '"' + "%X" + '"' + " /F");
                Remove_Process.Start();
                // Waits on the Winners query, the last command started; the earlier winsxs, file
                // and PackageDetect commands are not waited on separately.
                Remove_Process.WaitForExit();



                // A file-only pass for names containing prm000e, run under System32 and SysWOW64
                // with the same WHERE, SetACL and DEL sequence as the winsxs file steps.
                component_Removed = "prm000e";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                    " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A " + '"' + "%X" + '"');
                Remove_Process.Start();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                    " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A " + '"' + "%X" + '"');
                Remove_Process.Start();
                // Waits on the SysWOW64 command only, before the search text changes again.
                Remove_Process.WaitForExit();




                // The hungarian group mixes three kinds of step: a directory pass over winsxs, a
                // file pass over Manifests, and a key search under Winners.
                component_Removed = "hungarian";
                folder_Removed = @"Windows\winsxs";
                // Unlike the earlier directory passes, owner and ACE are set here in two SetACL
                // calls rather than in one call with both actions.
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' +
                    " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                    " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"');
                Remove_Process.Start();
                folder_Removed = @"Windows\winsxs\Manifests";
                // Reuses hungarian as a WHERE wildcard, so any manifest file whose name contains
                // it is deleted if it carries the archive attribute.
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                    " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A " + '"' + "%X" + '"');
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                    " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & REG DELETE " + '"' + "%X" + '"' + " /F");
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                // The same two-folder file pass as the prm000e group, run for names containing
                // MsSp7hu.
                component_Removed = "MsSp7hu";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                    " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A " + '"' + "%X" + '"');
                Remove_Process.Start();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                    " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & DEL /F /Q /A:A " + '"' + "%X" + '"');
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                




                // From here on the steps target fixed keys instead of searches, so no FOR loop is
                // involved.
                component_Removed = "040E";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                // Ownership and the ACE are applied recursively to the whole Rfc1766 key. The
                // character literals then build " /V ", so REG DELETE removes only the value named
                // 040E and leaves the key and its other values in place.
                Remove_Process.StartInfo.Arguments = ("/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                    " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & REG DELETE " + '"' + folder_Removed + '"' + " /F" + ' ' + '/' + 'V' + ' ' + '"' + component_Removed + '"');
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // This step deletes the whole Hungarian_Default key, with no /V. It needs the
                // system hive loaded at HKLM\WR8_System, and it is not awaited before the next
                // Start.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Hungarian_Default";
                Remove_Process.StartInfo.Arguments = ("/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                    " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & REG DELETE " + '"' + folder_Removed + '"' + " /F");
                Remove_Process.Start();


                // Searches the entire Classes tree recursively, which can be the slowest query
                // here. The surrounding wildcards let a key name such as
                // {1719364F-1009-4F3F-A6F9-975CA0568D68} match, since the braces fall outside the
                // search text.
                component_Removed = "1719364F-1009-4F3F-A6F9-975CA0568D68";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                // Each matching key is taken over and deleted whole, subkeys included, because REG
                // DELETE without /V removes the key.
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                    " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & REG DELETE " + '"' + "%X" + '"' + " /F");
                Remove_Process.Start();

                component_Removed = "D9E859EA-9C2B-4916-9B39-BCF2BBD50B63";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                    " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                    " & REG DELETE " + '"' + "%X" + '"' + " /F");
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Waits for the second GUID search, then releases the process resources. The boot
                // branch sets new Arguments on the same object and starts it again.
                Remove_Process.Close();


                // This branch runs only when the boot-mount box is
                // checked. It repeats the folder, winsxs file and registry steps against
                // WR8_MountBootFolder and the WR8_Boot_Software hive. The System32/SysWOW64 file
                // passes, the Classes searches and the content-index key are not repeated here.
                if (ActivateBootMount.Checked)
                {
                    // component_Removed still holds the last GUID at this point, so the boot pass
                    // must reset it to hu-HU before its first directory listing.
                    component_Removed = "hu-HU";
                    folder_Removed = @"Windows\Boot";
                    // Same directory pass as the main image but rooted at WR8_MountBootFolder. RD
                    // appears four times per match, and each later call acts on whatever the
                    // earlier ones left.
                    Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' +
                        " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " +
                        Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                        " & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"');
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' +
                        " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " +
                        Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                        " & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"');
                    // Started without waiting, so the SysWOW64 command follows at once; the
                    // WaitForExit after it covers only the SysWOW64 process.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' +
                        " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " +
                        Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                        " & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"');
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();



                    // Back to the lowercase form for the case-sensitive findstr match in winsxs,
                    // and for the file and key searches that follow in the boot image.
                    component_Removed = "hu-hu";
                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' +
                        " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " +
                        Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                        " & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"');
                    Remove_Process.Start();

                    folder_Removed = @"Windows\WinSxS\Backup";
                    // Unlike the main pass, this Backup file deletion is awaited before FileMaps
                    // starts.
                    Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                        Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                        " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                        " & DEL /F /Q /A:A " + '"' + "%X" + '"');
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\winsxs\FileMaps";
                    Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                        Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                        " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                        " & DEL /F /Q /A:A " + '"' + "%X" + '"');
                    Remove_Process.Start();

                    // After the Manifests command, the WaitForExit below holds the registry steps
                    // back until that last file deletion ends.
                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                        Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                        " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                        " & DEL /F /Q /A:A " + '"' + "%X" + '"');
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();




                    // Targets the boot image's software hive, which must already be loaded at
                    // HKLM\WR8_Boot_Software; the search text is still hu-hu.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                    Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                        Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                        " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                        " & REG DELETE " + '"' + "%X" + '"' + " /F");
                    Remove_Process.Start();

                    // Same Winners key search as the main image, awaited before the value deletion
                    // below.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = ("/C FOR /F " + '"' + @"tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                        Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                        " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                        " & REG DELETE " + '"' + "%X" + '"' + " /F");
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();



                    // As in the main pass, only the 040E value under Rfc1766 is deleted and the
                    // key itself stays.
                    component_Removed = "040E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Remove_Process.StartInfo.Arguments = ("/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent" +
                        " & " + Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent" +
                        " & REG DELETE " + '"' + folder_Removed + '"' + " /F" + ' ' + '/' + 'V' + ' ' + '"' + component_Removed + '"');
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    // Releases the process resources a second time, after the boot pass's last
                    // command has exited.
                    Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions from building arguments or from starting or waiting on a
                // process. Exit codes and shell errors never reach this block.
                v_error = ex;

                // The empty strings on each side add nothing, so this appends just the exception
                // message.
                errorMessage += "" + v_error.Message + "";

                // Called after the message is recorded; the steps after the failing one stay
                // skipped, because control does not return to the try.
                RemoverApply_Error();
            }

            // Runs after both the normal path and the catch, so totalCompo is reported through
            // bGW_RemoverApply whether or not a step threw.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

    }
}
