/*
 * Strips Portuguese (Portugal) language material from a mounted Windows image by launching a
 * series of command-shell passes. It can then repeat a subset of those passes on a second, boot
 * image mount. Each pass sets the shared component_Removed and folder_Removed fields, builds a cmd
 * /C argument string from them plus WR8_MountFolder (or WR8_MountBootFolder) and Folder_Apps, and
 * starts Remove_Process with it. Every pass first makes the built-in Administrators group (SID
 * S-1-5-32-544) the owner of each match and grants it full control through SetACL, then deletes
 * the match with RD, DEL or REG DELETE. Several passes are started back to back and only the last
 * of each group is awaited, so passes within a group can overlap.
 */
using System;
using System.Xml.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Principal;
using System.DirectoryServices.AccountManagement;
using System.Runtime.CompilerServices;
using System.IO;


namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Takes no input and returns nothing; it reads form fields and the ActivateBootMount check
        /// box, and its results are the files, folders and keys it deletes, the two fields it
        /// leaves set, and the progress report at the end.
        /// </summary>
        void RemoveLanguages_ptPT() {
            // Constant true, used only in the comparison with ActivateBootMount.Checked, so the
            // boot-mount block runs exactly when that box is checked.
            Boolean DisplayCommandWhenRun = true;

            // An exception thrown while building or starting any pass skips every later pass,
            // including the boot block, and control goes to the catch below.
            try {

                // Remove "ELS folder files (locally) for Portuguese Portugal"
                component_Removed = "pt-PT";
                // folder_Removed is relative to the image root; each argument string joins it to
                // the mount folder with a backslash, so a mount folder M gives M\Program
                // Files\Common Files\microsoft shared\ink.
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink";

                // DIR /A:D /B /S prints the full path of every directory under the target, and
                // findstr /C: keeps the lines containing the literal component_Removed text
                // anywhere in that path, case-sensitively; the caret makes the pipe part of the
                // inner command. FOR /F with tokens=* and empty delims passes each whole line,
                // spaces included, as %X. For each match, SetACL sets the owner and adds a
                // full-control entry over the whole tree, then RD /S /Q removes it; & runs each
                // command whether or not the previous one succeeded.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + @folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "\'" + ") DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"";

                // Start reads StartInfo.Arguments at launch, so the string must be assigned before
                // this call; this pass is not awaited, and the next assignment affects only the
                // next launch.
                Remove_Process.Start();

                // Remove "Windows Boot components Manifests & Package - folders & registry entries for Portuguese Portugal"
                folder_Removed = @"Windows\Boot";

                // The argument string is built at assignment time, so it captures the
                // folder_Removed value set just before it; later changes to the field do not alter
                // it.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + @folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "\'" + ")" + " DO " + Folder_Apps + @"\SetACL.exe " + @"-on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"";

                Remove_Process.Start();

                // Remove "System32 and SysWOW64 folders & Directory Structure locally for Portuguese Portugal"
                folder_Removed = @"Windows\System32";

                // Because findstr matches anywhere in the path, a parent such as
                // ...\System32\pt-PT and its subfolders all match; DIR lists the parent first, so
                // RD /S removes the whole tree and the later lines for its children name paths
                // that no longer exist.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + @folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "\'" + ")" + " DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"";

                Remove_Process.Start();

                folder_Removed = @"Windows\SysWOW64";

                // The search text is matched against the mount-folder part of each path as well,
                // so WR8_MountFolder must not itself contain component_Removed, or every directory
                // under the target would match.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + @folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "\'" + ")" + " DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"";

                Remove_Process.Start();

                // Waits only for the process started last, this SysWOW64 pass; the ink, Boot and
                // System32 passes launched before it are not covered by this call.
                Remove_Process.WaitForExit();

                // Remove "ELS folders & Directory Structure locally for Portuguese Portugal"
                component_Removed = "pt-pt";
                // Lower-case text, because findstr runs here without /I: this pass and the pt-PT
                // passes match different spellings, and a path spelled pt-PT is not matched here.
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + @folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "\'" + ")" + " DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"";

                Remove_Process.Start();


                // Remove "Directory Structure locally of winsxs BitLocker Discovery for Portuguese Portugal"
                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";

                // WHERE /r lists the full paths of files under the folder whose names match the
                // wildcard, here *pt-pt* once the asterisks are added around component_Removed.
                // Owner and access entry are set by two separate SetACL runs. DEL /F /Q /A:A then
                // deletes each file, forcing read-only ones, but only files with the archive
                // attribute set are selected.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + @folder_Removed + "\"" + " \"*" + @component_Removed + "*\"" + "\'" + ")" + " DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();


                // Remove "Directory Structure locally of winsxs Backup for Portuguese Portugal"
                folder_Removed = @"Windows\WinSxS\Backup";

                // WinSxS and winsxs name the same folder because Windows paths are
                // case-insensitive, so this searches inside the tree that the unawaited pt-pt
                // directory pass may still be walking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + @folder_Removed + "\"" + " \"*" + @component_Removed + "*\"" + "\'" + ")" + " DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();


                // Remove "filemaps folder for Portuguese Portugal"
                folder_Removed = @"Windows\winsxs\FileMaps";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + @folder_Removed + "\"" + " \"*" + @component_Removed + "*\"" + "\'" + ") DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();


                // Remove "Manifests for Portuguese Portugal"
                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + @folder_Removed + "\"" + " \"*" + @component_Removed + "*\"" + "\'" + ") DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();


                // Remove "registry entries for Portuguese Portugal"
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";

                // REG QUERY /S /K /F searches key names under this key recursively, and /F is
                // case-insensitive unless /C is given, so *pt-pt* also finds pt-PT keys. Each
                // reported key is taken over with -ot reg, and REG DELETE /F then removes it with
                // its subkeys without prompting. There is no mount prefix, so a hive named
                // WR8_Software must already be loaded under HKEY_LOCAL_MACHINE for anything to
                // match.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + @component_Removed + "*\"" + "\'" + ")" + " DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + @component_Removed + "*\"" + "\'" + ")" + " DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                // Waits only for the Winners pass; the winsxs directory and file passes and the
                // PackageDetect pass started since the previous wait are not awaited.
                Remove_Process.WaitForExit();


                // Remove "ELS folders & Directory Structure locally for Portuguese"
                component_Removed = @"tuguese";
                // Substring used as it stands; findstr and WHERE match it anywhere in a path, so
                // any directory or file whose path contains it is taken over and removed.
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + @folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "\'" + ")" + " DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"";

                Remove_Process.Start();


                // Remove "Manifests for Portuguese"
                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + @folder_Removed + "\"" + " \"*" + @component_Removed + "*\"" + "\'" + ") DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();


                // Remove "registry entries for Portuguese"
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // Reuses the Winners key with the new search text, so keys whose names contain
                // tuguese are deleted in addition to the pt-pt ones removed earlier.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + @component_Removed + "*\"" + "\'" + ")" + " DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Remove "ELS folder files for Portuguese Portugal"
                component_Removed = @"7pt-PT.";
                // With the asterisks added, the WHERE pattern becomes *7pt-PT.*, so only files
                // whose names contain that exact run of characters, dot included, are matched
                // under Globalization\ELS.
                folder_Removed = @"Windows\Globalization\ELS";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + @folder_Removed + "\"" + " \"*" + @component_Removed + "*\"" + "\'" + ") DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Remove "LM files for Portuguese Portugal"
                component_Removed = @"lm.pt-PT";
                // The pattern becomes *lm.pt-PT*; the wait before this ensures the ELS pass has
                // finished, and the wait after it holds back the registry passes until this one is
                // done.
                folder_Removed = @"Windows\SKB\LanguageModels";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + @folder_Removed + "\"" + " \"*" + @component_Removed + "*\"" + "\'" + ") DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Remove "registry entries"
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Portuguese_Portugal";

                // No FOR loop here: one fixed key under the WR8_System hive is taken over and then
                // deleted with all its subkeys. If the key is absent, the SetACL and REG commands
                // fail inside cmd and no exception reaches this method.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"REG DELETE " + "\"" + folder_Removed + "\"" + " /F";

                Remove_Process.Start();

                // The identifier is used only as a search pattern, so every key anywhere under
                // Classes whose name contains it is taken over and deleted, not just a single key.
                component_Removed = @"7AE7416D-AD97-4A4B-B5AC-B3CA7865AFBE";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + @component_Removed + "*\"" + "\'" + ")" + " DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                component_Removed = @"C4BF21DA-F1E5-4C7F-A611-2698645B19EF";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + @component_Removed + "*\"" + "\'" + ")" + " DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"REG DELETE " + "\"" + "%X" + "\"" + " /F";

                Remove_Process.Start();

                // Waits only for the second Classes search; the ContentIndex pass and the first
                // Classes search are not awaited here.
                Remove_Process.WaitForExit();

                // Passed as a value name to REG DELETE /V below with no wildcard, so it must equal
                // the value name exactly.
                component_Removed = @"0816";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";

                // SetACL still runs with -rec cont_obj on the whole Rfc1766 key, so owner and
                // permissions change for that key and all its subkeys, even though REG DELETE /V
                // removes only the named value and leaves the key.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Frees the resources associated with Remove_Process once the main-image passes
                // have been awaited.
                Remove_Process.Close();

                // When user enables BootMount (ISO)

                if (ActivateBootMount.Checked == DisplayCommandWhenRun) {

                    // Remove "Windows Boot components Manifests & Package - folders & registry entries for Portuguese Portugal for Boot Mounting"
                    component_Removed = @"pt-PT";
                    folder_Removed = @"Windows\Boot";

                    // component_Removed is reset here because the main passes left it as 0816.
                    // Paths now start at WR8_MountBootFolder instead of WR8_MountFolder.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + "\\" + @folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "\'" + ")" + " DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"";

                    Remove_Process.Start();

                    // This wait lets the System32 pass start only after Boot is done; System32 and
                    // SysWOW64 then overlap until the wait after SysWOW64.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + "\\" + @folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "\'" + ")" + " DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"";

                    Remove_Process.Start();

                    folder_Removed = @"Windows\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + "\\" + @folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "\'" + ")" + " DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Lower-case again for the case-sensitive findstr pass over winsxs; the WHERE
                    // and REG QUERY passes that follow in this block reuse the same text.
                    component_Removed = @"pt-pt";
                    folder_Removed = @"Windows\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + "\\" + @folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "\'" + ")" + " DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"" + " & " + @"RD /S /Q " + "\"" + "%X" + "\"";

                    Remove_Process.Start();


                    // Remove "Directory Structure locally of winsxs Backup for Portuguese Portugal on Boot Mounting"
                    folder_Removed = @"Windows\WinSxS\Backup";

                    // May start while the unawaited winsxs directory pass above is still running;
                    // the wait after it covers only this Backup pass.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + @folder_Removed + "\"" + " \"*" + @component_Removed + "*\"" + "\'" + ")" + " DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Remove "filemaps folder for Portuguese Portugal on Boot Mounting"
                    folder_Removed = @"Windows\winsxs\FileMaps";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + @folder_Removed + "\"" + " \"*" + @component_Removed + "*\"" + "\'" + ") DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                    Remove_Process.Start();

                    // Remove "Manifests for Portuguese Portugal on Boot Mounting"
                    folder_Removed = @"Windows\winsxs\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "WHERE /r " + "\"" + WR8_MountBootFolder + "\\" + @folder_Removed + "\"" + " \"*" + @component_Removed + "*\"" + "\'" + ") DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"DEL /F /Q /A:A " + "\"" + "%X" + "\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Remove "registry entries for Portuguese Portugal on Boot Mounting"
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";

                    // Keys are searched under WR8_Boot_Software, so the boot image's software hive
                    // must be loaded under that name. The ink, BitLocker, ELS, language model,
                    // ContentIndex and Classes passes of the main image have no counterpart in
                    // this block.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + @component_Removed + "*\"" + "\'" + ")" + " DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"REG DELETE " + "\"" + "%X" + "\"" + " /F";

                    Remove_Process.Start();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN " + "(\'" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + @component_Removed + "*\"" + "\'" + ")" + " DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"REG DELETE " + "\"" + "%X" + "\"" + " /F";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Reset from pt-pt so the value deletion below targets the same value name as
                    // the main-image pass, again changing ownership and permissions of the whole
                    // Rfc1766 tree in the boot hive.
                    component_Removed = @"0816";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent" + " & " + @"REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    Remove_Process.Close();

                }

            }

            catch (Exception e) {

                var myError = "" + e.Message + "";
                // Calls the form's error handler with no details passed; the passes after the one
                // that threw, including the boot block, are skipped.
                RemoverApply_Error();

            }

            // Outside the try, so it runs after success and after a caught exception alike,
            // reporting totalCompo as the progress value.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }
    }
}
