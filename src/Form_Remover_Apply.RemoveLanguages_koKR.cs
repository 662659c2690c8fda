/*
 * Removes Korean language folders, files, registry keys and one registry value from a mounted
 * Windows image, and from a second boot mount when ActivateBootMount is checked. Each step writes
 * a search text into component_Removed and a search root into folder_Removed, then splices them,
 * WR8_MountFolder or WR8_MountBootFolder, and the SetACL.exe path under Folder_Apps into the
 * arguments of the shared Remove_Process. Each match that DIR, WHERE or REG QUERY prints is passed
 * to SetACL.exe for a new owner and access entry, and is then removed with RD, DEL or REG DELETE.
 * Every step is started and awaited before the next one is built. An exception skips all remaining
 * steps, and progress is reported after the try block whether or not it caught one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Only StartInfo.Arguments is written here, so the executable and the other start settings
        /// of Remove_Process must be set before this method runs. The argument strings use the
        /// Windows command interpreter's syntax: /C runs one line, FOR /F loops over a command's
        /// output, and %X holds each line. The single percent sign is correct because the line runs
        /// at the command prompt rather than from a batch file, where %%X would be needed.
        /// </summary>
        private void RemoveLanguages_koKR()
        {
            string text = null;
            Exception ex = null;
            try
            {
                // findstr /C: searches for its text as a literal. Without /I the search is case
                // sensitive, so the four DIR steps below find only path lines that contain exactly
                // "ko-KR". A folder named "ko-kr" passes unmatched.
                component_Removed = "ko-KR";
                // folder_Removed is relative to the mount and is joined with a single backslash.
                // For example, with WR8_MountFolder set to C:\Mount, DIR walks "C:\Mount\Program
                // Files\Common Files\microsoft shared\ink".
                folder_Removed = "Program Files\\Common Files\\microsoft shared\\ink";
                // DIR /A:D /B /S prints the full path of every directory below the root, one per
                // line. The pipe is escaped as ^| so that it belongs to the command inside FOR's
                // parentheses and not to the FOR line itself. "tokens=* delims= " hands each whole
                // line to %X with leading spaces dropped, so paths containing spaces stay in one
                // piece. Each path gets one SetACL.exe call carrying both the setowner and the ace
                // action, recursing through containers and objects, and is then removed by RD /S
                // /Q together with its subtree, without a prompt.
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // WaitForExit returns when the shell ends, whatever its exit code. A DIR,
                // SetACL.exe or RD that fails inside the shell does not throw here; only a failure
                // to start or to wait reaches the catch block.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // component_Removed is left unchanged, so the same case-sensitive "ko-KR" search
                // repeats under Windows\Boot.
                folder_Removed = "Windows\\Boot";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // findstr matches the text anywhere in the full path, not just in the last folder
                // name. A folder below a matched ko-KR folder therefore appears as a separate %X
                // line after its parent, and by then RD /S has usually removed it already.
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is the same search again under SysWOW64, still with "ko-KR". The wait after
                // it is described in the comment below.
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                Remove_Process.Start();

                // Each Start on this reused Process launches a new process and rebinds the
                // component to it. This call therefore waits only for the run started last, which is
                // why every run is awaited right after it starts.
                Remove_Process.WaitForExit();

                // For the winsxs tree the search text changes to lowercase "ko-kr". Because
                // findstr /C: without /I is case sensitive, this step finds winsxs folder names
                // that contain "ko-kr", while one spelled "ko-KR" would pass unmatched. The REG
                // QUERY steps below keep using this value, but they search without regard to case.
                component_Removed = "ko-kr";
                // DIR /S over the whole winsxs tree lists every directory in it before findstr
                // filters the lines, so this step can take much longer than the earlier ones.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The search switches from directories to files. WHERE /r walks the root
                // recursively and prints the full path of each file whose name matches the
                // wildcard "*ko-kr*", so the text may sit anywhere in the name. SetACL.exe runs
                // twice per file, once for the owner and once for the access entry. DEL /F forces
                // deletion of read-only files, /Q skips the prompt, and /A:A selects only files
                // that have the archive attribute set.
                folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is the same file search below WinSxS\Backup. The root's casing does not
                // matter to the file system, so "WinSxS" and "winsxs" name the same folder.
                folder_Removed = "Windows\\WinSxS\\Backup";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is the file search below winsxs\FileMaps, still using "ko-kr".
                folder_Removed = "Windows\\winsxs\\FileMaps";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is the file search below winsxs\Manifests, the last of the four file roots
                // for "ko-kr".
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry paths are used as they are, without WR8_MountFolder. REG QUERY /S /K /F
                // "*ko-kr*" searches recursively and compares key names only, not values or data,
                // without regard to case because /C is absent. Each key path it prints becomes %X.
                // SetACL.exe then acts on it with -ot reg, and REG DELETE /F removes that key and
                // its subkeys without asking. The step finds anything only if the key path exists
                // when it runs.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the same key search below SideBySide\Winners, still with "ko-kr".
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Each component from here on gets the same three steps in order: winsxs folders,
                // winsxs\Manifests files, then SideBySide\Winners keys. findstr /C: takes the two
                // dots in this text literally, so a folder name must contain them exactly as
                // written.
                component_Removed = "windows-d..ces-ime-korean-sdds";
                folder_Removed = "Windows\\winsxs";
                // Unlike the earlier DIR steps, this one calls SetACL.exe twice per folder, once
                // for the owner and once for the access entry, before the RD runs.
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // In a WHERE pattern only * and ? act as wildcards, so the dots in
                // component_Removed must appear in the file name as written.
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // REG accepts HKLM as short for HKEY_LOCAL_MACHINE, so this is the same Winners
                // root that the ko-kr step searched.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // This is the second component that goes through the folder, manifest and Winners
                // steps.
                component_Removed = "windows-d..ime-korean-moimeexe";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the manifest file search for the moimeexe component.
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the Winners key search for the moimeexe component. It ends that
                // component's three steps.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // This is the third component that goes through the folder, manifest and Winners
                // steps, starting with the winsxs folder search.
                component_Removed = "windows-d..-ime-korean-hanjads";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the manifest file search for the hanjads component.
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the Winners key search for the hanjads component.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // "KOR" is matched case sensitively and anywhere in a path line. For example, both
                // "...\InputMethod\KOR" and "...\InputMethod\KOR\sub" pass, as would a folder
                // whose name only contains KOR.
                component_Removed = "KOR";
                // The three InputMethod roots below use the same single-call SetACL.exe form as
                // the first ko-KR steps.
                folder_Removed = "Windows\\InputMethod";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the same KOR folder search under System32\InputMethod.
                folder_Removed = "Windows\\System32\\InputMethod";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the same KOR folder search under SysWOW64\InputMethod.
                folder_Removed = "Windows\\SysWOW64\\InputMethod";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // REG QUERY /S visits every subkey of Classes and keeps those whose names contain
                // this text. Because the pattern has * on both sides, a key named with the same
                // text inside braces also matches. Every matching key, at any depth, is given the
                // new owner and access entry and then deleted.
                component_Removed = "91BB29F9-50CF-4F39-8953-E373C3774354";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // This is the same Classes key search with the next identifier.
                component_Removed = "74195276-4ad0-4d38-85c5-66cc229da4c8";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // This is the same Classes key search with the next identifier.
                component_Removed = "a028ae76-01b1-46c2-99c4-acd9858ae02f";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // This is the last of the four identifiers searched under Classes in this run of
                // steps.
                component_Removed = "a1e2b86b-924a-4d43-80f6-8a820df7190f";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // WHERE /r with "*imkrmig*" matches any file whose name contains imkrmig, whatever
                // its extension, anywhere below System32.
                component_Removed = "imkrmig";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the same imkrmig file search below SysWOW64.
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The new component starts once the imkrmig deletions have ended.
                component_Removed = "windows-w..eakerstemmer-korean";
                // This component's folder step again uses the single SetACL.exe call that carries
                // both actions.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the manifest file search for the stemmer component.
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the Winners key search for the stemmer component.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // korwbrkr is searched as a file name fragment, first below System32 and then
                // below SysWOW64.
                component_Removed = "korwbrkr";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the same korwbrkr file search below SysWOW64.
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This step names one fixed key with no search, so there is no FOR loop. The line
                // after /C begins with a quote and contains more than two, so the command
                // interpreter strips the first and the last quote. That is why the argument opens
                // with two quotes and ends with an extra one: what remains is the quoted
                // SetACL.exe path and the rest of the line.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Korean_Default";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C \"\"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"",
                    folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"",
                    folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    folder_Removed,
                    "\" /F\""
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // These two searches start once the Korean_Default deletion has ended, and each
                // is waited for.
                component_Removed = "37c84fa0-d3db-11d0-8d51-00a0c908dbf1";
                // This is the same Classes key search, here with the first of the two identifiers.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the same Classes key search with the second identifier.
                component_Removed = "31b7c920-2880-11d0-8d51-00a0c908dbf1";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Here component_Removed holds a value name, not a search pattern. REG DELETE with
                // /V removes only the value named 0412 and leaves the Rfc1766 key in place. The
                // two SetACL.exe calls still act on the whole key, recursing into its subkeys.
                component_Removed = "0412";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C \"\"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"",
                    folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"",
                    folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    folder_Removed,
                    "\" /F /V \"",
                    component_Removed,
                    "\"\""
                });
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Close releases the resources tied to the last process started by Remove_Process.
                Remove_Process.Close();
                // The steps below repeat the removal against WR8_MountBootFolder and the
                // WR8_Boot_Software hive instead of the main image.
                if (ActivateBootMount.Checked)
                {
                    // The boot pass sets "ko-KR" again because component_Removed still holds
                    // "0412" from the last main step. This pass has no step for the ink folder
                    // under Program Files, unlike the main one.
                    component_Removed = "ko-KR";

                    folder_Removed = "Windows\\Boot";
                    // Each matched folder is owned and granted access in one SetACL.exe call, and
                    // RD /S /Q is then issued up to four times on it.
                    Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        WR8_MountBootFolder,
                        "\\",
                        folder_Removed,
                        "\" ^| findstr /C:\"",
                        component_Removed,
                        "\"') DO \"",
                        Folder_Apps,
                        "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();
                    // This is the same ko-KR folder search below the boot mount's System32.
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        WR8_MountBootFolder,
                        "\\",
                        folder_Removed,
                        "\" ^| findstr /C:\"",
                        component_Removed,
                        "\"') DO \"",
                        Folder_Apps,
                        "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // This is the same ko-KR folder search below the boot mount's SysWOW64.
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        WR8_MountBootFolder,
                        "\\",
                        folder_Removed,
                        "\" ^| findstr /C:\"",
                        component_Removed,
                        "\"') DO \"",
                        Folder_Apps,
                        "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();
                    // As in the main pass, the winsxs folder search switches to lowercase "ko-kr",
                    // because findstr compares case sensitively.
                    component_Removed = "ko-kr";
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        WR8_MountBootFolder,
                        "\\",
                        folder_Removed,
                        "\" ^| findstr /C:\"",
                        component_Removed,
                        "\"') DO \"",
                        Folder_Apps,
                        "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // This starts once the boot winsxs folder removal has ended.
                    folder_Removed = "Windows\\WinSxS\\Backup";
                    // The boot file searches use the same WHERE, double SetACL.exe and DEL form as
                    // the main pass, with WR8_MountBootFolder as the base.
                    Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        WR8_MountBootFolder,
                        "\\",
                        folder_Removed,
                        "\" \"*",
                        component_Removed,
                        "*\"') DO \"",
                        Folder_Apps,
                        "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                        Folder_Apps,
                        "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();
                    // This is the file search below the boot mount's winsxs\FileMaps.
                    folder_Removed = "Windows\\winsxs\\FileMaps";
                    Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        WR8_MountBootFolder,
                        "\\",
                        folder_Removed,
                        "\" \"*",
                        component_Removed,
                        "*\"') DO \"",
                        Folder_Apps,
                        "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                        Folder_Apps,
                        "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // This is the file search below the boot mount's winsxs\Manifests.
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        WR8_MountBootFolder,
                        "\\",
                        folder_Removed,
                        "\" \"*",
                        component_Removed,
                        "*\"') DO \"",
                        Folder_Apps,
                        "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                        Folder_Apps,
                        "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();
                    // The boot registry steps search below HKLM\WR8_Boot_Software instead of
                    // WR8_Software. They find keys only if that path exists when they run.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
                    Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        folder_Removed,
                        "\" /S /K /F \"*",
                        component_Removed,
                        "*\"') DO \"",
                        Folder_Apps,
                        "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                        Folder_Apps,
                        "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // This is the same ko-kr key search below the boot Winners key.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        folder_Removed,
                        "\" /S /K /F \"*",
                        component_Removed,
                        "*\"') DO \"",
                        Folder_Apps,
                        "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                        Folder_Apps,
                        "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();
                    // As in the main pass, only the value named 0412 is deleted, and the Rfc1766
                    // key itself stays.
                    component_Removed = "0412";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C \"\"",
                        Folder_Apps,
                        "\\SetACL.exe\" -on \"",
                        folder_Removed,
                        "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                        Folder_Apps,
                        "\\SetACL.exe\" -on \"",
                        folder_Removed,
                        "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                        folder_Removed,
                        "\" /F /V \"",
                        component_Removed,
                        "\"\""
                    });
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();
                    // Close is reached only when the boot pass ran. Otherwise the Close after the
                    // main pass was the last one.
                    Remove_Process.Close();
                }
            }
            catch (Exception ex2)
            {
                // An exception thrown by any Start, WaitForExit or Close call lands here, and
                // every step after the failing one is skipped. For example, a failure while
                // starting the winsxs folder search means none of the registry steps run.
                ex = ex2;
                text = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // This runs after the try and catch blocks, so totalCompo is reported whether the
            // steps all ran or one of them threw.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
