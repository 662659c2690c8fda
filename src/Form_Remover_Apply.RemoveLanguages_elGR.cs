/*
 * Removes a language's folders, files and registry keys from a mounted Windows image by running a
 * series of cmd sweeps through the shared Remove_Process component. Each sweep first sets the
 * search term in component_Removed and the target in folder_Removed, then builds one command line
 * from them and the image paths, starts it and waits. Folder sweeps feed DIR and findstr output,
 * file sweeps feed WHERE output, and registry sweeps feed REG QUERY output into a FOR loop. That
 * loop runs SetACL on each match and then RD, DEL or REG DELETE. When ActivateBootMount is
 * checked, the boot image under WR8_MountBootFolder and its WR8_Boot_Software keys get a shorter
 * version of the same sequence.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region RemoveLanguages Functions

        #region RemoveLanguages_elGR
        /// <summary>
        /// Runs every sweep in a fixed order and reports progress once at the end. The sweeps are
        /// grouped by search term: el-GR, el-gr, lm.el, prm0008, greek, MsSp7el, 0408 and two class
        /// GUIDs. Each group's command strings read component_Removed, so a term must be set before
        /// the sweeps that use it.
        /// </summary>
        private void RemoveLanguages_elGR()
        {
            // An exception from any step, for example from Process.Start, skips every later sweep
            // and jumps to the catch. Failures inside a cmd command raise no exception, because
            // the exit code is never read.
            try
            {
                // This term is matched by findstr /C: without /I, which is a case-sensitive
                // literal substring test. So "el-GR" matches only paths with that exact casing.
                component_Removed = "el-GR";
                // Remove all folders / files on \Program Files\Common Files\microsoft shared\ink
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                // How the folder sweep works: DIR /A:D /B /S lists the full path of every
                // subdirectory under the mounted folder. The pipe is escaped as ^| so that it runs
                // inside the FOR's command and not in the outer cmd. tokens=* hands each whole
                // line to %X. For each path, SetACL gives ownership and full control to
                // S-1-5-32-544, the well-known BUILTIN\Administrators SID, recursively over
                // subfolders and files. RD /S /Q then removes the tree. Because & chains commands
                // without checking results, the second RD always runs too.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // Each Start launches a new cmd process and the component then tracks only that
                // newest one. So each sweep is waited for before the next one starts.
                Remove_Process.Start();
                // Example: if WR8_MountFolder is D:\Mount and ...\ink\el-GR exists, that folder is
                // listed and deleted here. Any subfolders that also matched are listed after it,
                // and by then their RD calls have nothing to remove.
                Remove_Process.WaitForExit();
                // Remove all folders / files on \Windows\Boot
                folder_Removed = @"Windows\Boot";
                // Same folder sweep, repeated on the image's Windows\Boot tree, still with el-GR.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Remove all folders / files on \Windows\System32
                folder_Removed = @"Windows\System32";
                // Same folder sweep on System32. A matched folder anywhere below System32 is
                // removed along with everything inside it.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Remove all folders / files on \Windows\SysWOW64
                folder_Removed = @"Windows\SysWOW64";
                // Same folder sweep on SysWOW64, which completes the el-GR pass over the four
                // top-level locations.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #region winsxs
                // The winsxs sweeps search with the lowercase form, because the findstr test above
                // is case-sensitive and "el-GR" would not match these paths.
                component_Removed = "el-gr";
                // Remove all folders on \Windows\winsxs
                folder_Removed = @"Windows\winsxs";
                // Folder sweep over the whole winsxs tree. Any directory whose full path contains
                // el-gr is taken over and removed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Remove all files on \Windows\BitLockerDiscoveryVolumeContents
                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
                // The file sweep differs from the folder sweep. WHERE /r searches the folder
                // recursively for names matching *el-gr* and prints full file paths. SetACL is
                // called twice, first to set the owner and then to add the ACE, before DEL /F /Q
                // removes the read-only file. /A:A limits DEL to files that carry the archive
                // attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Remove all files on \Windows\WinSxS\Backup
                folder_Removed = @"Windows\WinSxS\Backup";
                // Same file sweep on WinSxS\Backup. Its folders were already part of the winsxs
                // folder sweep; this pass catches single files whose names match.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Remove all files on \Windows\winsxs\FileMaps
                folder_Removed = @"Windows\winsxs\FileMaps";
                // Same file sweep on winsxs\FileMaps.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Remove all files on \Windows\winsxs\Manifests
                folder_Removed = @"Windows\winsxs\Manifests";
                // Same file sweep on winsxs\Manifests.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Remove all Keys on Software Hive
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                // The registry sweep works like this: REG QUERY /S /K /F lists every subkey under
                // PackageDetect whose name matches *el-gr*, one full key path per line. Each path
                // gets ownership and a full-control ACE via SetACL with -ot reg, and is then
                // deleted with REG DELETE /F. The key path points into the hive loaded as
                // HKLM\WR8_Software. If that key is absent, REG QUERY prints nothing to the loop
                // and the sweep does nothing.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Second registry sweep for el-gr, this time under SideBySide\Winners in the same
                // loaded hive.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                // A new term, used only for the LanguageModels file sweep below.
                component_Removed = "lm.el";
                // Remove all files on \Windows\SKB\LanguageModels
                folder_Removed = @"Windows\SKB\LanguageModels";
                // File sweep that deletes any file under SKB\LanguageModels whose name contains
                // lm.el.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Used for the System32 and SysWOW64 file sweeps that follow. These run after the
                // folder sweeps there, so only loose files remain to match.
                component_Removed = "prm0008";
                // Remove all files on \Windows\System32
                folder_Removed = @"Windows\System32";
                // File sweep for *prm0008* below System32, including files in its subfolders.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Remove all files on \Windows\SysWOW64
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Lowercase "greek" for findstr, which matches case-sensitively in the folder
                // sweep. The WHERE and REG QUERY sweeps use the same term inside wildcards.
                component_Removed = "greek";
                #region winsxs
                // Remove all folders on \Windows\winsxs
                folder_Removed = @"Windows\winsxs";
                // This folder sweep splits ownership and ACE into two SetACL calls, unlike the
                // earlier single-call form. The RD steps that follow are the same.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Remove all files on \Windows\winsxs\Manifests
                folder_Removed = @"Windows\winsxs\Manifests";
                // File sweep that removes *greek* files from winsxs\Manifests.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Remove all Keys on Software Hive
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Registry sweep under SideBySide\Winners for keys containing greek.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                // Term for the two file sweeps below.
                component_Removed = "MsSp7el";
                // Remove all files on \Windows\System32
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Remove all files on \Windows\SysWOW64
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This term is the name of a registry value, not a key pattern, so the two steps
                // below use no FOR loop.
                component_Removed = "0408";
                // Remove all RegPath keys on WR8 SOFTWARE Hive
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                // Takes ownership of the whole Rfc1766 key and gives it a full-control ACE, both
                // recursively. REG DELETE with /V then removes only the value named 0408, so the
                // key itself and its other values stay.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                // Remove content index registry keys for language on WR8 SYSTEM Hive
                Remove_Process.WaitForExit();
                // Fixed key path, no search. The command is one SetACL pass and one REG DELETE on
                // that single key, which lives in the image's WR8_System hive.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Greek_Default";
                // REG DELETE without /V deletes the key together with all its subkeys and values.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This GUID is used as a key-name pattern, so the search below walks the whole
                // Classes tree.
                component_Removed = "E33596A6-9108-4C75-B1EE-2EB53D91B48C";
                // Remove content index DLL handler registry keys for language on WR8 SOFTWARE Hive
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                // Registry sweep: every key under Classes whose name contains the GUID, at any
                // depth, is taken over and deleted.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // A second GUID, sent through the same sweep over the same Classes tree.
                component_Removed = "BB7BF430-E4E7-48CF-A803-B0CEDA968D2E";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Frees the resources of the last cmd process before the optional boot-image pass,
                // which reuses the same component.
                Remove_Process.Close();
                #region Boot WIM Image
                // Boot sweeps run only when this box is checked. They use WR8_MountBootFolder and
                // the WR8_Boot_Software hive in place of the main image paths.
                if (ActivateBootMount.Checked == true)
                {
                    // Use Boot image modification only if it was mounted on the first place
                    component_Removed = "el-GR";
                    // Remove all folders / files on \Windows\Boot
                    folder_Removed = @"Windows\Boot";
                    // Same folder sweep as for the main image, but on the boot mount and with four
                    // chained RD calls on each match, all of which run whatever the earlier ones
                    // return.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Remove all folders / files on \Windows\System32
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Remove all folders / files on \Windows\SysWOW64
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    #region winsxs
                    // Lowercase again for the case-sensitive findstr in the boot image's winsxs
                    // folder sweep.
                    component_Removed = "el-gr";
                    // Remove all folders on \Windows\winsxs
                    folder_Removed = @"Windows\winsxs";
                    // Folder sweep over the boot image's winsxs tree for paths containing el-gr.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Remove all files on \Windows\WinSxS\Backup
                    folder_Removed = @"Windows\WinSxS\Backup";
                    // File sweeps on the boot image's winsxs subfolders, with the same WHERE,
                    // SetACL, SetACL and DEL chain as the main image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Remove all files on \Windows\winsxs\FileMaps
                    Remove_Process.WaitForExit();
                    folder_Removed = @"Windows\winsxs\FileMaps";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Remove all files on \Windows\winsxs\Manifests
                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Remove all Keys on Software Hive
                    Remove_Process.WaitForExit();
                    // Registry sweeps on the boot image's software hive, loaded as
                    // HKLM\WR8_Boot_Software, for keys containing el-gr.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    #endregion
                    // Only the Rfc1766 value is removed from the boot hive. The ContentIndex and
                    // class-GUID steps have no boot-image version here.
                    component_Removed = "0408";
                    // Remove all RegPath keys on WR8 Boot SOFTWARE Hive
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    // Same value-only delete as for the main image, run against the boot hive's
                    // Rfc1766 key.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Releases the boot pass's last cmd process, which mirrors the Close at the
                    // end of the main pass.
                    Remove_Process.Close();
                }
                #endregion Boot WIM Image
            }
            catch (Exception e)
            {
                // Copies the exception message into a local string. RemoverApply_Error is then
                // called without arguments, so the message is not passed on from here.
                string errorMessage = @"" + (e.Message) + @"";
                // Called once per failed run. Sweeps after the failing step are not retried.
                RemoverApply_Error();
            }
            // Outside the try, so progress is reported with totalCompo both after a full run and
            // after an exception. BackgroundWorker.ReportProgress throws InvalidOperationException
            // if the worker's WorkerReportsProgress is false.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #endregion
    }
}
