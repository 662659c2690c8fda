/*
 * Removes Chinese-language folders, files and registry keys from a mounted Windows image by
 * running a series of cmd command lines through the shared Remove_Process. Each step first sets
 * the shared fields component_Removed (a text to search for, or a value name) and folder_Removed
 * (a folder under the mount root, or a registry key). It then builds a FOR /F loop that lists the
 * matches, gives the Administrators group ownership and full control with SetACL, and deletes each
 * match. WaitForExit calls split the steps into groups. When ActivateBootMount is checked, the
 * same kind of pass runs on WR8_MountBootFolder and the WR8_Boot_Software key.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        ///////////////////////////////////////////////////////////////////////////////////
        #region REMOVE LANGUAGES
        #region zh-CN
        private void RemoveLanguages_zhCN()
        {
            // Error and From_Error are set only in the catch block below; on a run that ends
            // without an exception, both stay null.
            Exception Error = null; string From_Error = null;
            // One try block covers every step, so an exception from any Start call skips all later
            // steps, including the boot-image pass, and goes straight to the catch.
            try
            {
                #region Windows\System32 + Program Files \ Windows\SysWOW64
                // component_Removed is the text that each command below builds into its search.
                // findstr is case-sensitive without /I, so this mixed-case value matches only
                // folder paths that contain exactly "zh-CN". The winsxs block further down changes
                // it to lowercase.
                component_Removed = "zh-CN";
                // folder_Removed is relative to the mount root, and the command joins the two with
                // a single backslash. For example, a WR8_MountFolder of D:\Mount gives the search
                // root D:\Mount\Program Files\Common Files\microsoft shared\ink.
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                // tokens=* with an empty delims list puts each whole output line, spaces included,
                // into %X. DIR /A:D /B /S prints every subfolder of the root as a full path. The
                // caret in ^| makes cmd pass the pipe into FOR's inner command instead of
                // splitting the outer line there. SetACL then makes the Administrators SID
                // S-1-5-32-544 the owner of each hit, adds a full-control entry for it, and
                // recurses with cont_obj. After that, RD /S /Q removes the folder tree without
                // prompting.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start does not wait for the command to finish. StartInfo.Arguments is read when
                // Start is called, so the next assignment can safely replace it for the following
                // command.
                Remove_Process.Start();

                // findstr matches the text anywhere in a full path. For example, both
                // D:\Mount\Windows\Boot\EFI\zh-CN and D:\Mount\Windows\Boot\EFI\zh-CN\sub are
                // listed. Once the parent is removed, the later RD for the child finds nothing to
                // delete.
                folder_Removed = @"Windows\Boot";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Runs the same folder removal over the image's Windows\Boot tree.
                Remove_Process.Start();

                // DIR /S walks the whole System32 tree, so folders whose paths contain zh-CN are
                // removed at any depth, not just as direct children.
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Runs the System32 pass. Its command line is complete when Start is called, so
                // the SysWOW64 assignment below cannot change it.
                Remove_Process.Start();

                // If the image has no SysWOW64 folder, DIR writes nothing to standard output. The
                // FOR body then never runs and this step deletes nothing.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // WaitForExit blocks only on the command started just above. Each Start points
                // Remove_Process at the new process, so the commands started earlier in this
                // region are not tracked by this call.
                Remove_Process.WaitForExit();
                #endregion
                #region Windows\winsxs
                // The search text switches to lowercase because findstr in the winsxs folder pass
                // is case-sensitive. The WHERE and REG QUERY passes that follow match names
                // regardless of case.
                component_Removed = @"zh-cn"; //live 8.1 x64
                // The winsxs tree is searched for folders here; the Backup, FileMaps and Manifests
                // steps that follow search for files.
                folder_Removed = @"Windows\winsxs";
                // The command has the same shape as the first region's folder removal, applied to
                // every folder below winsxs whose full path contains zh-cn.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                // This is the file form of the command. WHERE /r searches the folder recursively
                // for names matching *zh-cn* and prints each file's full path. SetACL runs twice,
                // once to set the owner and once to add the full-control entry. DEL then uses /F
                // to allow read-only files, /Q to skip prompts, and /A:A to limit the delete to
                // files with the archive attribute set.
                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                + " & DEL /F /Q /A:A \"%X\"";
                // If the folder does not exist, WHERE prints its error to standard error, the loop
                // gets no lines, and nothing is deleted.
                Remove_Process.Start();

                // With a mount root of D:\Mount, this searches D:\Mount\Windows\WinSxS\Backup for
                // any file whose name contains zh-cn in any case.
                folder_Removed = @"Windows\WinSxS\Backup";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                + " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // WHERE's leading and trailing asterisks make the text match anywhere in a file
                // name. For example, a name that ends in zh-cn.cat matches as well as one that
                // starts with zh-cn.
                folder_Removed = @"Windows\winsxs\FileMaps"; //8.1 RTM x64
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                + " & DEL /F /Q /A:A \"%X\"";
                // Like the other passes in this region, this one is started without waiting for
                // the previous command.
                Remove_Process.Start();

                // The Manifests folder is searched for files with WHERE and cleared with DEL,
                // while the winsxs pass above removes whole folders with DIR and RD.
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                + " & DEL /F /Q /A:A \"%X\"";
                // No wait follows this Start, so the registry passes below are started while file
                // commands may still be running.
                Remove_Process.Start();
                #endregion
                #region HKEY_LOCAL_MACHINE\WR8_Software
                // Registry paths are absolute and are not joined to WR8_MountFolder. The key
                // HKEY_LOCAL_MACHINE\WR8_Software must be present when this runs, or REG QUERY
                // reports an error and the loop does nothing. component_Removed is still zh-cn
                // from the winsxs block.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software" +
                @"\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                // REG QUERY with /S /K /F "*zh-cn*" searches only key names, recursively, below
                // PackageDetect; /F ignores case unless /C is given. Each printed key path becomes
                // %X. SetACL takes ownership and grants full control with -ot reg, then REG DELETE
                // /F removes that key and its subkeys without asking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();

                // This runs the same key search and delete under SideBySide\Winners, still using
                // the zh-cn text.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software" +
                @"\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"%X\"" + " /F";
                // This is the last command of the zh-cn group, and it is the one the wait below
                // tracks.
                Remove_Process.Start();
                // This wait keeps the Winners key removal from running alongside the
                // Simplified-Chinese file passes that follow.
                Remove_Process.WaitForExit();
                #endregion
                #region zh-CN (Simplified-Chinese)
                // Simplified-Chinese is matched as part of a file name. The WHERE/DEL form below
                // deletes every file under System32, and then under SysWOW64, whose name contains
                // it in any case.
                component_Removed = @"Simplified-Chinese";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                + " & DEL /F /Q /A:A \"%X\"";
                // This runs the System32 file pass. The SysWOW64 pass is started right after it
                // without a wait between them.
                Remove_Process.Start();

                // This repeats the same file search and delete under SysWOW64.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                + " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // This waits for the SysWOW64 file pass before the pinyin component's folders are
                // removed.
                Remove_Process.WaitForExit();
                #endregion
                #region windows-d..-pinyinds-datafiles (Simp IME + HKEY_LOCAL_MACHINE\WR8_Software)
                // The two dots in this name are ordinary characters. findstr /C: treats its text
                // as a literal string, and WHERE treats only * and ? as wildcards, so both match
                // the name exactly as written.
                component_Removed = @"windows-d..-pinyinds-datafiles"; //7.80615 (8.17386) x64
                // Each IME component in the regions below gets three passes: winsxs folders whose
                // paths contain the name, Manifests files whose names contain it, and Winners keys
                // whose names contain it.
                folder_Removed = @"Windows\winsxs";
                // Unlike the first region, this folder command sets the owner and adds the
                // full-control entry in two separate SetACL calls instead of one combined call.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                // This is the file pass for the component's manifests, using the same text as the
                // folder pass above.
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                + " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // HKLM is reg.exe's short form of HKEY_LOCAL_MACHINE, so this searches the same
                // Winners key as the full-name paths elsewhere. The lines REG QUERY prints, which
                // SetACL and REG DELETE receive as %X, spell the root in full.
                folder_Removed = @"HKLM\WR8_Software" + @"\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();
                #endregion
                #region windows-d..e-pinyinds-binaries (Simp IME)
                // This component goes through the same folder, manifest and Winners passes as the
                // data-files component above, keyed on this one name.
                component_Removed = @"windows-d..e-pinyinds-binaries"; //7.80615 (8.17386) x64
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // The folder pass here uses findstr, so the name must match in exact case; the
                // manifest and registry passes below ignore case.
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                + " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // This runs the Winners key search again with the new component name; only keys
                // whose names contain it are removed.
                folder_Removed = @"HKLM\WR8_Software" + @"\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();
                // This waits for the binaries' Winners pass before the next IME component starts.
                Remove_Process.WaitForExit();
                #endregion
                #region windows-d..ed-chinese-moimeexe (Trad IME) 8.1 x64
                // This component runs the same three passes: winsxs folders, Manifests files, then
                // Winners keys.
                component_Removed = @"windows-d..ed-chinese-moimeexe";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // This folder pass runs under winsxs; its command line is fixed when Start is
                // called, before folder_Removed changes below.
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                + " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // The short HKLM root is used again here. The matched key paths still reach SetACL
                // in full form from REG QUERY's output.
                folder_Removed = @"HKLM\WR8_Software" + @"\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();
                // This waits on the Winners command before the roaming-binaries component begins.
                Remove_Process.WaitForExit();
                #endregion
                #region windows-d..se-roaming-binaries (Trad IME)
                // The same three-pass sequence now runs for the roaming-binaries component name.
                component_Removed = @"windows-d..se-roaming-binaries";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                // This file pass under Manifests deletes only files whose names contain the
                // component text and have the archive attribute set.
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                + " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = @"HKLM\WR8_Software" + @"\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();
                // This is the wait point between this component and the next.
                Remove_Process.WaitForExit();
                #endregion
                #region windows-d..ese-wubids-binaries (Trad IME)
                // The last of the IME components in this run of regions gets the same folder,
                // manifest and Winners passes.
                component_Removed = @"windows-d..ese-wubids-binaries"; //7.80615 (8.17386) x64
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                + " & DEL /F /Q /A:A \"%X\"";
                // The Manifests pass runs without waiting on the folder pass started just before
                // it.
                Remove_Process.Start();

                folder_Removed = @"HKLM\WR8_Software" + @"\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();
                // This waits on this component's Winners pass before the InputMethod folders are
                // searched.
                Remove_Process.WaitForExit();
                #endregion
                #region CHS
                // CHS is short and in capitals, and findstr is case-sensitive, so only folder
                // paths containing that exact capital sequence anywhere below the InputMethod
                // roots match.
                component_Removed = @"CHS"; //8.1 x64
                // Windows\InputMethod, System32\InputMethod and SysWOW64\InputMethod are each
                // searched. A root that is missing from the image yields no lines and so deletes
                // nothing.
                folder_Removed = @"Windows\InputMethod";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // This uses the combined SetACL form, which sets the owner and adds the
                // full-control entry in one call before RD removes the folder.
                Remove_Process.Start();

                folder_Removed = @"Windows\System32\InputMethod";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                folder_Removed = @"Windows\SysWOW64\InputMethod";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // This waits on the SysWOW64 InputMethod pass before the registry GUID searches.
                Remove_Process.WaitForExit();
                #endregion
                #region HKEY_LOCAL_MACHINE\WR8_Software
                // REG QUERY /F "*text*" matches any key below Classes whose name contains the GUID
                // text. For example, both a key named after the GUID in braces and one with
                // further text around it match. Each matched key is deleted along with all its
                // subkeys.
                component_Removed = @"6a498709-e00b-4c45-a018-8f9e4081ae40"; //NLS
                // The search root is all of WR8_Software\Classes, searched recursively with /S.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software" + @"\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"%X\"" + " /F";
                // This runs the first GUID search under Classes.
                Remove_Process.Start();
                // Each GUID search under Classes is waited on before the next GUID is set, unlike
                // the file passes, which start several commands one after another.
                Remove_Process.WaitForExit();

                // This runs the same Classes search with the next GUID text.
                component_Removed = @"81d4e9c9-1d3b-41bc-9e6c-4b40bf79e35e"; //Same as above 6a498709-e00b-4c45-a018-8f9e4081ae40 (Simp NLS)
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software" + @"\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This repeats the same key search for the next GUID. REG QUERY /F ignores case,
                // so the capital letters here still match keys spelled in lowercase.
                component_Removed = @"2EAF57E6-3E96-4D68-8F06-ADC55A842EF9"; //Trad NLS
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software" + @"\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This runs another Classes search with its own GUID text; any matching key and
                // its subkeys are removed.
                component_Removed = @"38018C19-B0ED-489F-A9DC-96EBF886450B"; //Same as above 2EAF57E6-3E96-4D68-8F06-ADC55A842EF9 (Trad NLS)
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software" + @"\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This GUID mixes upper and lower case. Because /F ignores case, it matches keys
                // however they are spelled.
                component_Removed = @"61B7F4E6-ECD0-4da8-AB2F-9517CDB4B8F1"; //8.1 x64
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software" + @"\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();
                // This waits for the last GUID pass before the file passes in System32 and
                // SysWOW64.
                Remove_Process.WaitForExit();
                #endregion
                #region Windows\System32 + Windows\SysWOW64
                // imscmig is matched as part of a file name in System32 and then SysWOW64.
                component_Removed = @"imscmig";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" +
                " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
                " -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // No wait follows here, so the SysWOW64 pass and the winsxs passes that come next
                // are started while this one may still be running.
                Remove_Process.Start();
                // This runs the same imscmig file search and delete under SysWOW64.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" +
                " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
                " -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                #endregion
                #region Windows\winsxs
                // The broad text chinese matches any winsxs folder whose full path contains it in
                // lowercase. Folders already removed by earlier passes no longer appear in the DIR
                // listing, so they are not matched again.
                component_Removed = @"chinese";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                // This Manifests pass deletes files whose names contain chinese in any case,
                // because WHERE ignores case.
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                + " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // This runs the Winners key search for chinese; any key whose name contains it, in
                // any case, is removed with its subkeys.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software" + @"\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();
                // This waits for the chinese Winners pass before the NL7 file passes start.
                Remove_Process.WaitForExit();
                #endregion
                #region Windows\System32 + Windows\SysWOW64
                // Each of NL7Data0404, NL7Lexicons0404 and NL7Models0404 is matched as part of a
                // file name, first in System32 and then in SysWOW64, with a wait after each pair.
                component_Removed = @"NL7Data0404";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" +
                " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
                " -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // This runs the System32 half of the first pair.
                Remove_Process.Start();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" +
                " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
                " -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // This waits on the SysWOW64 half before the next file-name text is set.
                Remove_Process.WaitForExit();

                // This runs the same two-folder file pass with the lexicons text.
                component_Removed = @"NL7Lexicons0404";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" +
                " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
                " -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" +
                " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
                " -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // This is the wait point between the lexicons pair and the models pair.
                Remove_Process.WaitForExit();

                // This runs the last pair of file passes in this region, using the models text.
                component_Removed = @"NL7Models0404";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" +
                " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
                " -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" +
                " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
                " -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // This waits for the models pass in SysWOW64 to end.
                Remove_Process.WaitForExit();
                #endregion
                #region Windows\winsxs
                // The chinesesimplified component gets the same folder, manifest and Winners
                // passes as the IME components above.
                component_Removed = @"windows-w..r-chinesesimplified";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // This runs the folder pass. The Manifests and Winners passes below are started
                // right after it.
                Remove_Process.Start();
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                + " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software" + @"\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();
                // This waits on the chinesesimplified Winners pass before the System32 and
                // SysWOW64 file passes.
                Remove_Process.WaitForExit();
                #endregion
                #region Windows\System32 + Windows\SysWOW64
                // chsbrkr and then NOISE.CHS are each matched as part of a file name under
                // System32 and SysWOW64. Both pairs are started one after another, with one wait
                // at the end.
                component_Removed = @"chsbrkr";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" +
                " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
                " -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" +
                " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
                " -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // In the WHERE pattern the dot in NOISE.CHS is an ordinary character, so only
                // names containing that exact sequence, in any case, match.
                component_Removed = @"NOISE.CHS";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" +
                " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
                " -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" +
                " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
                " -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // This waits on the last NOISE.CHS pass before the ContentIndex key is removed.
                Remove_Process.WaitForExit();
                #endregion
                #region HKEY_LOCAL_MACHINE\WR8_Software
                // This key is removed directly by its path instead of being searched for, and it
                // sits under WR8_System\ControlSet001 rather than WR8_Software. If the key is
                // absent, each of the three commands fails on its own and nothing else changes.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Chinese_Simplified";
                // There is no FOR loop here. SetACL and REG DELETE each get the fixed key path in
                // quotes, and REG DELETE /F removes the key and everything below it.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"" + folder_Removed + "\"" + " /F";
                // No wait follows here, so the Classes GUID searches below start while this delete
                // may still be running.
                Remove_Process.Start();

                // Two more GUID texts are searched under Classes. Every key whose name contains
                // either text is taken over and deleted.
                component_Removed = @"78fe669a-186e-4108-96e9-77b586c1332f";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software" + @"\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();
                // This sets the next GUID text. The command built just below reads it, while the
                // previous search keeps its own already-built command line.
                component_Removed = @"12CE94A0-DEFB-11D2-B31D-00600893A857";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software" + @"\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();
                // This waits for the second GUID search before the ISR components are handled.
                Remove_Process.WaitForExit();
                #endregion
                #region ISR Files (IME + HKEY_LOCAL_MACHINE\WR8_Software)
                // Each of the three ISR components below gets the folder, manifest and Winners
                // passes. The region waits once after the first component and once at the very
                // end.
                component_Removed = @"windows-i..ese-virtuallexicons"; //8.1 RTM x64
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // This folder pass uses the combined SetACL form before RD, like the first region
                // of this method.
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                + " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software" + @"\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();
                // This wait separates the virtual-lexicons component from the domain-lexicons
                // component.
                Remove_Process.WaitForExit();

                // This runs the same three-pass sequence for the domain-lexicons component name.
                component_Removed = @"windows-i..nese-domainlexicons";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                + " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software" + @"\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"%X\"" + " /F";
                // No wait follows here, so the tip-profile passes are started while this Winners
                // delete may still be running.
                Remove_Process.Start();

                //8.1 RTM x64
                component_Removed = @"windows-i..-chinese-tipprofile"; 
                // This sets the root for the tip-profile folder pass; component_Removed was set
                // just above.
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                + " & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software" + @"\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                " & REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();
                // This waits on the tip-profile Winners pass before the IME folder is searched.
                Remove_Process.WaitForExit();
                #endregion
                #region Simp IMESC
                // IMESC is matched, in exact case, as part of a folder path, and only under the
                // image's Windows\IME tree.
                component_Removed = @"IMESC";
                folder_Removed = @"Windows\IME";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Any folder below Windows\IME whose path contains IMESC is taken over and removed
                // together with its contents.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region Simp CHS
                // Here component_Removed is a value name, not a search pattern. REG DELETE /V
                // removes just that one value from the Rfc1766 key, while SetACL still changes the
                // owner and access of the whole key tree.
                component_Removed = @"0804";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software" + @"\Classes\MIME\Database\Rfc1766";
                // There is no FOR loop in this command. The key path and value name are fixed, so
                // the command runs exactly once.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on "
                + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\""
                + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\""
                + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                // This waits for the value delete to finish before the process resources are
                // released.
                Remove_Process.WaitForExit();
                // Close is called only after WaitForExit, so the process it releases has already
                // ended.
                Remove_Process.Close();
                #endregion
                #region Simp CHS Boot
                // The check box state is read directly. When it is unchecked, the boot-image pass
                // is skipped and the method goes straight to reporting progress.
                if (ActivateBootMount.Checked)
                {
                    #region Windows\Boot (Boot) + Windows\System32 + Windows\SysWOW64
                    // The boot pass builds its paths on WR8_MountBootFolder instead of
                    // WR8_MountFolder. It resets component_Removed to zh-CN because the main pass
                    // left it at 0804.
                    component_Removed = @"zh-CN";
                    folder_Removed = @"Windows\Boot";
                    // Each match gets four RD commands. The & operator runs each one whether or
                    // not the previous one succeeded, and an RD on a folder that is already gone
                    // simply fails.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    // In the boot pass, the Boot folder removal is waited on before System32
                    // starts.
                    Remove_Process.WaitForExit();

                    // This runs the same folder pass, with four RD commands per match, over the
                    // boot image's System32 tree.
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    // This runs the same folder pass over the boot image's SysWOW64, waited on
                    // just below.
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    #endregion
                    #region Windows\winsxs
                    // As in the main pass, lowercase zh-cn is used because the winsxs folder
                    // search goes through case-sensitive findstr.
                    component_Removed = @"zh-cn"; //live 8.1 x64
                    folder_Removed = @"Windows\winsxs";
                    // The boot winsxs folder removal also repeats RD four times for each matched
                    // path.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    // This runs the file pass over the boot image's WinSxS\Backup; any file whose
                    // name contains zh-cn in any case is deleted.
                    folder_Removed = @"Windows\WinSxS\Backup";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                    + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // Unlike the main pass, the boot pass waits after Backup before FileMaps is
                    // searched.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\winsxs\FileMaps"; //8.1 RTM x64
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                    + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & DEL /F /Q /A:A \"%X\"";
                    // The FileMaps pass is started without a wait, and the Manifests pass follows
                    // it right away.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                    + " & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                    + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // This waits on the boot Manifests pass before the boot registry keys are
                    // searched.
                    Remove_Process.WaitForExit();
                    #endregion
                    #region HKEY_LOCAL_MACHINE\WR8_Boot_Software
                    // The key HKEY_LOCAL_MACHINE\WR8_Boot_Software must be present for these
                    // searches to find anything. They repeat the main pass's PackageDetect and
                    // Winners searches, still using zh-cn.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software" +
                    @"\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                    + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                    + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                    " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // This runs the same key search under the boot software's SideBySide\Winners.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software" +
                    @"\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X" +
                    @" IN ('REG QUERY """ + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr "
                    + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" +
                    " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace "
                    + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" +
                    " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // This deletes only the 0804 value from the boot software's Rfc1766 key. It
                    // uses the same fixed-path form as the main pass, with no loop.
                    component_Removed = @"0804";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software" + @"\Classes\MIME\Database\Rfc1766";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on "
                    + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\""
                    + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\""
                    + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Close runs after the last boot command has been waited on.
                    Remove_Process.Close();
                    #endregion
                }
                #endregion
            }
            catch (Exception TrappedError)
            {
                // The empty strings on either side leave the message unchanged (a null Message
                // would give an empty string). RemoverApply_Error is then called.
                Error = TrappedError; From_Error = "" + Error.Message + "";
                RemoverApply_Error();
            }
            // This runs after both a normal finish and a caught exception, so totalCompo is passed
            // to ReportProgress on either path.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #endregion
        ///////////////////////////////////////////////////////////////////////////////////
    }
}
