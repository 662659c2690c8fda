/*
 * Deletes files, folders and registry keys whose names contain IME-, dictionary- and
 * input-method-related strings from the Windows tree under WR8_MountFolder and from keys under
 * HKLM\WR8_Software. Each step sets the shared fields component_Removed and folder_Removed, builds
 * a cmd /C command line from them into Remove_Process.StartInfo.Arguments, then starts the process
 * and waits for it to exit before the next step overwrites Arguments. Most commands first search
 * for targets (WHERE for files, DIR piped to findstr for winsxs directories, REG QUERY for keys),
 * then, for each hit, have SetACL make the Administrators group the owner and grant it full
 * control before deleting it. A fixed list of folders gets the same ownership, access and delete
 * sequence without a search. When all steps are done or an exception stops them, progress is
 * reported to bGW_RemoverApply.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Remove Components
        #region Input Method Editor
        /// <summary>
        /// Takes no arguments and returns nothing; it works only through form fields, reading
        /// WR8_MountFolder and Folder_Apps, writing component_Removed and folder_Removed, and
        /// driving the single Remove_Process instance. Only StartInfo.Arguments is changed here,
        /// and that text uses cmd syntax (/C, FOR /F, &amp;, ^|), so Remove_Process must already be
        /// set up elsewhere to run a command interpreter that reads it that way. The steps run
        /// strictly one after another in the order written.
        /// </summary>
        private void RemoveAccessories_InputMethodEditor()
        {
            string errorMessage;
            // An exception thrown by any Process call abandons every later step, including the
            // Close at the end. Nothing reads Remove_Process.ExitCode, so a command that fails
            // inside cmd (a missing path or a refused delete) raises nothing here and the next
            // step simply runs.
            try
            {
                // component_Removed and folder_Removed must both hold their new values before the
                // Arguments line, because that string reads their current values when it is
                // assigned; changing them afterwards does not alter a command that is already
                // built.
                component_Removed = "IMEDICTUPDATEUI";
                // Relative to the mount root: the command joins it as WR8_MountFolder + "\" +
                // folder_Removed, so with a mount root of D:\Img the search starts at
                // D:\Img\Windows\System32.
                folder_Removed = @"Windows\System32";

                // FOR /F runs the quoted inner command and binds each non-empty output line to %X.
                // tokens=* keeps the whole line, so paths with spaces stay in one piece. A single
                // % works because this is a command line, not a batch file. WHERE /r lists every
                // file below the folder whose name matches *IMEDICTUPDATEUI*, e.g. WHERE /r
                // "D:\Img\Windows\System32" "*IMEDICTUPDATEUI*". For each path, SetACL sets the
                // owner to S-1-5-32-544 (the well-known SID of the built-in Administrators group),
                // then adds a full-control entry, and DEL /F /Q /A:A removes the file. Because the
                // parts are joined with &, each one runs even if the one before it fails.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                // Start does not block. The next Arguments assignment only affects the next Start,
                // so this search is awaited before the SysWOW64 search begins.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only the folder changes, so component_Removed still holds IMEDICTUPDATEUI and
                // the same name is now searched under SysWOW64.
                folder_Removed = @"Windows\SysWOW64";

                // The whole string is rebuilt because the previous Arguments value contains the
                // System32 path as text; it does not follow folder_Removed. DEL's /A:A limits
                // deletion to matches that have the archive attribute set, and /F lets read-only
                // files go as well.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Starts the three-pass sequence (winsxs directories, winsxs\Manifests files,
                // SideBySide\Winners keys) that is repeated unchanged for each of the following
                // names. Each name is a literal string, and its ".." is matched as written.
                component_Removed = "windows-d..ed-dictionaryupdate";
                // winsxs is searched for directories here, while the Manifests pass below searches
                // for files, because the DIR /A:D listing in this pass names directories only.
                folder_Removed = @"Windows\winsxs";
                // The ^ before the pipe makes it part of the inner command that FOR runs, so DIR's
                // output reaches findstr; an unescaped | would split the outer command line
                // itself. DIR /A:D /B /S prints the bare full path of every directory in the tree,
                // and findstr /C: keeps lines that contain the literal text anywhere,
                // case-sensitively, since /I is not given. The test runs on the whole path, so a
                // directory nested inside a matched one also matches. Each hit gets ownership and
                // full control recursively (-rec cont_obj) and is then removed with RD /S /Q,
                // which is given twice; if the first removes the tree, the second finds nothing.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & RD /S /Q " + '\u0022' + "%X" + '\u0022' + " & RD /S /Q " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Manifests lies inside winsxs, but the directory pass above skips files, so
                // matching manifest files are only reached by this WHERE pass.
                folder_Removed = @"Windows\winsxs\Manifests";
                // The pattern wraps the name in *, so the name can sit anywhere in a file name;
                // only * and ? act as wildcards for WHERE, so the dots stay literal.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // folder_Removed now holds a registry key path, not a folder, and this command
                // does not prefix it with WR8_MountFolder. REG QUERY can only find something if
                // HKLM\WR8_Software exists when the command runs.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S walks every subkey of Winners, /K restricts matching to key names,
                // and /F supplies the *name* pattern; each returned line is a full key path.
                // SetACL runs with -ot reg here, the registry counterpart of the file commands:
                // owner first, then full control for Administrators, recursively. REG DELETE /F
                // then removes the key and everything below it without prompting.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & REG DELETE " + '\u0022' + "%X" + '\u0022' + " /F";
                Remove_Process.Start();
                // WaitForExit waits for the process most recently started by Remove_Process, which
                // is this registry pass. The winsxs and Manifests passes above are awaited
                // individually.
                Remove_Process.WaitForExit();

                // findstr does a substring test on the full path, so this short name also takes
                // any winsxs directory whose path contains "windows-ime" as part of a longer name.
                component_Removed = "windows-ime";
                folder_Removed = @"Windows\winsxs";
                // The same directory-pass command as before; only component_Removed differs, and
                // it is read when this string is built.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & RD /S /Q " + '\u0022' + "%X" + '\u0022' + " & RD /S /Q " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Manifests file pass for windows-ime. Directories removed by the pass just above
                // are already gone, because every Start in this method is followed by WaitForExit.
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry pass for windows-ime under the same Winners key used for every name in
                // this series.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & REG DELETE " + '\u0022' + "%X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same three passes for this literal name. If a search finds nothing, FOR /F runs
                // its DO part zero times, so a name missing from the image costs three searches
                // and changes nothing.
                component_Removed = "windows-i..se-bigramdictionary";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & RD /S /Q " + '\u0022' + "%X" + '\u0022' + " & RD /S /Q " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & REG DELETE " + '\u0022' + "%X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same three passes for this name. In every command the ace step follows setowner;
                // an owner may rewrite a DACL, so the full-control entry can be added even where
                // the current ACL grants Administrators nothing.
                component_Removed = "windows-t..krecognition-forime";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & RD /S /Q " + '\u0022' + "%X" + '\u0022' + " & RD /S /Q " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & REG DELETE " + '\u0022' + "%X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same three passes for this name. Any search sees only what earlier passes left
                // behind, so when two names overlap the earlier one in this order removes the
                // shared matches, and reordering the names can change what a later pass still
                // finds.
                component_Removed = "windows-d..-standarddictionary";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & RD /S /Q " + '\u0022' + "%X" + '\u0022' + " & RD /S /Q " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & REG DELETE " + '\u0022' + "%X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same three passes for this name. A path such as
                // D:\Img\Windows\winsxs\abc_windows-d..s-ime-japanese_def contains the literal
                // text with the same case, so findstr keeps it and RD removes that tree.
                component_Removed = "windows-d..s-ime-japanese";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & RD /S /Q " + '\u0022' + "%X" + '\u0022' + " & RD /S /Q " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & REG DELETE " + '\u0022' + "%X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same three passes for this name. WaitForExit is called without a timeout, so a
                // command that never ends blocks this method at that step.
                component_Removed = "windows-i..lified-chinese-core";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & RD /S /Q " + '\u0022' + "%X" + '\u0022' + " & RD /S /Q " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & REG DELETE " + '\u0022' + "%X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same three passes for this name. The directory test is case-sensitive, so a
                // winsxs path that spells the name with different capitals is not removed by the
                // DIR pass, while the WHERE and REG QUERY passes still apply their own matching.
                component_Removed = "windows-i..e-trigramdictionary";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & RD /S /Q " + '\u0022' + "%X" + '\u0022' + " & RD /S /Q " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & REG DELETE " + '\u0022' + "%X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same three passes for this name. In the registry pass /K matches key names only,
                // so values or data that contain the name do not cause a key to be deleted.
                component_Removed = "windows-i..tional-chinese-core";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & RD /S /Q " + '\u0022' + "%X" + '\u0022' + " & RD /S /Q " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & REG DELETE " + '\u0022' + "%X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Last name in the winsxs/Manifests/Winners series; the fixed-folder removals
                // follow its registry pass.
                component_Removed = "windows-d..e-newworddictionary";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('DIR /A:D /B /S " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " ^| findstr /C:" + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & RD /S /Q " + '\u0022' + "%X" + '\u0022' + " & RD /S /Q " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & REG DELETE " + '\u0022' + "%X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // From here on there is no search: each folder is named directly under the mount
                // root and its whole tree is taken over and removed. If the folder does not exist,
                // SetACL and RD fail inside cmd, nothing changes, and the next step runs.
                folder_Removed = @"Windows\IME";
                // With a mount root of D:\Img the target is D:\Img\Windows\IME. SetACL makes
                // Administrators the owner and grants them full control on the folder and
                // everything under it (-rec cont_obj) before RD /S /Q removes the tree without
                // asking. The RD on the folder path is given twice; if the first removes the tree,
                // the second finds nothing.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & RD /S /Q " + '\u0022' + "%X" + '\u0022' + " & RD /S /Q " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + "  & RD /S /Q " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This wait covers the System32\IME removal. The Windows\IME removal started
                // just before it is awaited separately.
                folder_Removed = @"Windows\System32\IME";
                // The earlier System32 WHERE pass deleted only files whose names matched
                // IMEDICTUPDATEUI; this removes the entire IME folder tree under System32.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & RD /S /Q " + '\u0022' + "%X" + '\u0022' + " & RD /S /Q " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + "  & RD /S /Q " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is a folder deep under System32\Tasks; only the folder and its contents are
                // removed, and no registry key is touched for it in this method.
                folder_Removed = @"Windows\System32\Tasks\Microsoft\Windows\IME";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & RD /S /Q " + '\u0022' + "%X" + '\u0022' + " & RD /S /Q " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + "  & RD /S /Q " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // SysWOW64 counterpart of the System32\IME removal, using the same command text
                // with only the folder changed.
                folder_Removed = @"Windows\SysWOW64\IME";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & RD /S /Q " + '\u0022' + "%X" + '\u0022' + " & RD /S /Q " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + "  & RD /S /Q " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same take-ownership, grant and remove sequence for the InputMethod folder
                // directly under Windows.
                folder_Removed = @"Windows\InputMethod";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & RD /S /Q " + '\u0022' + "%X" + '\u0022' + " & RD /S /Q " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + "  & RD /S /Q " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // InputMethod under System32, handled like the folders above.
                folder_Removed = @"Windows\System32\InputMethod";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & RD /S /Q " + '\u0022' + "%X" + '\u0022' + " & RD /S /Q " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + "  & RD /S /Q " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // SysWOW64 counterpart of System32\InputMethod; it ends the fixed-folder section.
                folder_Removed = @"Windows\SysWOW64\InputMethod";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & RD /S /Q " + '\u0022' + "%X" + '\u0022' + " & RD /S /Q " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + "  & RD /S /Q " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Starts the perftrack section: for each name, matching files are deleted from
                // System32\perftrack and then from SysWOW64\perftrack. The registry is not
                // searched for these names.
                component_Removed = "IME-EAShared-CoreTIP";
                // Only perftrack is searched here, not all of System32 as in the first pass of the
                // method.
                folder_Removed = @"Windows\System32\perftrack";
                // Same file-pass command as at the start of the method, e.g. WHERE /r
                // "D:\Img\Windows\System32\perftrack" "*IME-EAShared-CoreTIP*", followed by SetACL
                // and DEL /F /Q /A:A for each path found.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\SysWOW64\perftrack";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                // Each perftrack name waits here on its SysWOW64 search. The System32 search for
                // the same name is awaited right after it starts.
                Remove_Process.WaitForExit();
                
                // Next perftrack name; component_Removed is set again here because each name needs
                // both a System32 and a SysWOW64 search.
                component_Removed = "IME-Japanese-CoreTIPJPNProfile";
                folder_Removed = @"Windows\System32\perftrack";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\SysWOW64\perftrack";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same System32-then-SysWOW64 perftrack pair for this name.
                component_Removed = "IME-Simplified-Chinese-TIPProfile";
                folder_Removed = @"Windows\System32\perftrack";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\SysWOW64\perftrack";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same perftrack pair for this name; the underscore in it is an ordinary character
                // for WHERE.
                component_Removed = "IME-Traditional-Chinese-TIP_Profile";
                folder_Removed = @"Windows\System32\perftrack";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\SysWOW64\perftrack";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Last perftrack name. As a short lowercase string it matches any file whose name
                // contains it, since WHERE patterns do not treat capitals as different.
                component_Removed = "imkrtip";
                folder_Removed = @"Windows\System32\perftrack";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\SysWOW64\perftrack";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + '\u0022' + " " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & DEL /F /Q /A:A " + '\u0022' + "%X" + '\u0022';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // The string is matched as a substring of key names; it is given without braces,
                // so keys whose names contain it inside braces also match the *...* pattern.
                component_Removed = "3C9EE142-8A59-4813-A633-206E0C95EA23";
                // Searches the whole Classes key under HKLM\WR8_Software, not SideBySide\Winners,
                // so matching keys anywhere in that tree are deleted.
                folder_Removed = @"HKLM\WR8_Software\Classes";
                // Same registry command as the Winners passes: REG QUERY /S /K /F lists the
                // matching key paths, SetACL takes ownership and grants full control recursively,
                // and REG DELETE /F removes each key with its subkeys.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('REG QUERY " + '\u0022' + folder_Removed + '\u0022' + " /S /K /F " + '\u0022' + "*" + component_Removed + "*" + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn setowner -ownr " + '\u0022' + "n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent" + " & " + Folder_Apps + @"\SetACL.exe" + " -on " + '\u0022' + "%X" + '\u0022' + " -ot reg -actn ace -ace " + '\u0022' + "n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent" + " & REG DELETE " + '\u0022' + "%X" + '\u0022' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Releases the resources tied to the last process started through Remove_Process.
                // Being inside the try, it is reached only if every step above finished without an
                // exception.
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                // errorMessage gathers only the exception message. Exception handling here is limited to
                // RemoverApply_Error, and the method still goes on to report progress.
                errorMessage = "";
                errorMessage += e.Message;
                errorMessage += "";
                RemoverApply_Error();
            }
            // Runs after the try or after the catch, so bGW_RemoverApply is told totalCompo
            // whether or not removal succeeded. Being outside the try, any exception
            // ReportProgress throws is not caught here and goes to this method's caller.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Input Method Editor
        #endregion Remove Components
    }
}
