/*
 * Deletes folders, files and registry keys whose names match a fixed set of texts. The folder and
 * file searches run under the folder tree at WR8_MountFolder, and the key searches run under
 * HKEY_LOCAL_MACHINE\WR8_Software. Every target is handled by one cmd command line run through the
 * shared Remove_Process object. Each step first writes the match text into component_Removed and
 * the search root into folder_Removed, then builds Arguments from those fields and Folder_Apps, so
 * the two assignments must come before the Arguments line that reads them. The first part clears
 * WinSxS folders and manifests, files in System32 and SysWOW64, and SideBySide Winners keys; the
 * second part deletes keys under Classes whose names contain listed GUIDs. Each command is awaited
 * before the next, and progress is reported with totalCompo whether the run finished or stopped on
 * an exception.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region "Remove Multimedia - CodecWMV"
        // Codec WMV
        private void RemoveMultimedia_CodecWMV()
        {
            // variável que obtêm erro
            string errorRemoverApply = null;
            // Set only in the catch block, from the exception that stopped the sequence.
            Exception exceptionRemoverApply = null;

            // An exception can come from a Start, for example a Win32Exception when the program
            // set in StartInfo cannot be launched. A command that merely fails inside cmd does not
            // throw, because ExitCode is never read and only the launch itself can raise an error
            // here.
            try
            {
                //////////////////////
                // Remover Arquivos //
                //////////////////////

                // windows-wmv - WinSxS
                component_Removed = "windows-wmv";
                // Path.Combine yields Windows\WinSxS, and the command prefixes it with
                // WR8_MountFolder and a backslash. With a mount folder of C:\Mount, DIR lists
                // C:\Mount\Windows\WinSxS. findstr /C: compares component_Removed as a literal,
                // case-sensitive substring of each listed full path, so any WinSxS folder with
                // windows-wmv anywhere in its name matches.
                folder_Removed = Path.Combine("Windows", "WinSxS");
                // FOR /F runs the quoted inner command and passes each output line, with leading
                // spaces stripped, into %X as one whole path. The caret before the pipe keeps the
                // pipe inside the inner command instead of piping the FOR itself, and a single %
                // is used because this is a command line, not a batch file. DIR /A:D /B /S prints
                // the full path of every directory under WinSxS, so subfolders of a match are
                // listed too. The & joins run each step whether or not the one before succeeded:
                // set the owner, add a full-control entry, then RD /S /Q, issued twice.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start returns at once, so WaitForExit follows it before the next Start on this
                // object launches a new cmd.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // windows-wmv - WinSxS - Manifests
                folder_Removed = Path.Combine("Windows", "WinSxS", "Manifests");
                // WHERE /r walks the Manifests folder recursively and prints the full path of
                // every file whose name fits *windows-wmv*. Unlike findstr in the step above, this
                // wildcard is checked against file names only, not against the whole path. If
                // nothing matches, WHERE writes its message to standard error, FOR /F receives no
                // lines and the body never runs. DEL /F /Q deletes read-only files without
                // prompting, and /A:A selects only files that carry the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // windows-wmv - SideBySide - Winners
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // folder_Removed now holds a registry path rather than a folder, and it is used
                // without WR8_MountFolder. REG QUERY /S /K /F searches key names only, through all
                // levels, for *windows-wmv*; without /C the comparison ignores case. The SetACL
                // calls switch to -ot reg, and REG DELETE /F removes each listed key with its
                // subkeys without asking. The query finds nothing unless
                // HKEY_LOCAL_MACHINE\WR8_Software exists when this runs.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                // windows-wmcodecdspps - WinSxS
                component_Removed = "windows-wmcodecdspps";
                folder_Removed = Path.Combine("Windows", "WinSxS");
                // The same folder pass as for windows-wmv, with only the match text changed.
                // folder_Removed is written again because the Winners step replaced it with a
                // registry path. The two texts share the prefix windows-wm, but findstr needs the
                // full text, so this pass targets folders containing windows-wmcodecdspps.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // windows-wmcodecdspps - WinSxS - Manifests
                folder_Removed = Path.Combine("Windows", "WinSxS", "Manifests");
                // Manifest files named *windows-wmcodecdspps* are deleted. The match text is set
                // once above and serves the folder, manifest and Winners steps, so it must not
                // change between them.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // windows-wmcodecdspps - SideBySide - Winners
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // The same Winners search as before, now for windows-wmcodecdspps. folder_Removed
                // is set back to the registry path here because the two WinSxS steps in between
                // overwrote it with folder paths.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // WaitForExit waits only for the cmd started last, on the line above. Each Start
                // makes this object track just the new process, so each earlier command was awaited
                // right after it started. With no timeout, this blocks the calling thread
                // until that cmd exits.
                Remove_Process.WaitForExit();



                // wmvxencd.dll - System32
                component_Removed = "WMVXENCD";
                // From here on, each file name is searched in System32 and then in SysWOW64 with
                // the same component_Removed, so the value set just above serves both steps. WHERE
                // /r also descends into subfolders, so a name such as wmvxencd.dll.mui in a
                // language folder fits *WMVXENCD* as well.
                folder_Removed = Path.Combine("Windows", "System32");
                // The pattern has * on both sides and no extension, so every file whose name
                // contains the text anywhere is deleted, not only the DLL.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // wmvxencd.dll - SysWOW64
                folder_Removed = Path.Combine("Windows", "SysWOW64");
                // Only folder_Removed changes for this step. Path.Combine gives Windows\SysWOW64,
                // so with a mount folder of D:\Img the search root is D:\Img\Windows\SysWOW64. If
                // that folder is absent, WHERE lists nothing and the step does no work.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // Each DLL is handled as a System32/SysWOW64 pair, and each Start is awaited
                // before the next one.
                Remove_Process.WaitForExit();

                // wmvsencd.dll - System32
                component_Removed = "WMVSENCD";
                folder_Removed = Path.Combine("Windows", "System32");
                // WMVSENCD and WMVXENCD differ in their fourth letter, so neither pattern matches
                // the other's files, and each text needs its own pair of steps.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // wmvsencd.dll - SysWOW64
                folder_Removed = Path.Combine("Windows", "SysWOW64");
                // The SysWOW64 half of the WMVSENCD pair.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // wmvsdecd.dll - System32
                component_Removed = "WMVSDECD";
                folder_Removed = Path.Combine("Windows", "System32");
                // *WMVSDECD* does not match wmvsencd names, which differ at the fifth letter, so
                // the pair above leaves these files in place and this pair removes them.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // wmvsdecd.dll - SysWOW64
                folder_Removed = Path.Combine("Windows", "SysWOW64");
                // The SysWOW64 half of the WMVSDECD pair.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // colorcnv - System32
                component_Removed = "COLORCNV";
                folder_Removed = Path.Combine("Windows", "System32");
                // The text carries no extension, so any file under System32 whose name contains
                // COLORCNV is removed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // colorcnv - SysWOW64
                folder_Removed = Path.Combine("Windows", "SysWOW64");
                // The SysWOW64 half of the COLORCNV pair.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // vidreszr.dll - System32
                component_Removed = "VIDRESZR";
                folder_Removed = Path.Combine("Windows", "System32");
                // As with the other texts, a file in any subfolder of System32 whose name contains
                // VIDRESZR is deleted, not only one in System32 itself.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // vidreszr.dll - SysWOW64
                folder_Removed = Path.Combine("Windows", "SysWOW64");
                // The SysWOW64 half of the VIDRESZR pair.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // wmvencod.dll - System32
                component_Removed = "WMVENCOD";
                folder_Removed = Path.Combine("Windows", "System32");
                // *WMVENCOD* cannot match the WMVXENCD or WMVSENCD files, because those names have
                // a letter between WMV and ENC.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // wmvencod.dll - SysWOW64
                folder_Removed = Path.Combine("Windows", "SysWOW64");
                // The SysWOW64 half of the WMVENCOD pair.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // wmvdspa - System32
                component_Removed = "wmvdspa";
                folder_Removed = Path.Combine("Windows", "System32");
                // Any file name containing wmvdspa fits this pattern, whatever follows it.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // wmvdspa - SysWOW64
                folder_Removed = Path.Combine("Windows", "SysWOW64");
                // The SysWOW64 half of the wmvdspa pair.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // wmvdecod.dll - System32
                component_Removed = "WMVDECOD";
                folder_Removed = Path.Combine("Windows", "System32");
                // *WMVDECOD* and *WMVSDECD* are distinct texts, so files matched by the WMVSDECD
                // pair are not matched again here.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // wmvdecod.dll - SysWOW64
                folder_Removed = Path.Combine("Windows", "SysWOW64");
                // The SysWOW64 half of the WMVDECOD pair.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // wmcodecdspps - System32
                component_Removed = "wmcodecdspps";
                folder_Removed = Path.Combine("Windows", "System32");
                // This is the WinSxS text without the windows- prefix. Here it matches loose files
                // by name rather than component folders; a name like wmcodecdspps.dll fits
                // *wmcodecdspps*.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // wmcodecdspps - SysWOW64
                folder_Removed = Path.Combine("Windows", "SysWOW64");
                // The SysWOW64 half of the wmcodecdspps pair, and the last file step.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // This is the last wait before the registry references, so the DLL deletions have
                // ended when the Classes queries begin.
                Remove_Process.WaitForExit();



                ///////////////////////
                // Remover Referências //
                ///////////////////////

                // CLSID {7e320092-596a-41b2-bbeb-175d10504eb6}
                component_Removed = "7e320092-596a-41b2-bbeb-175d10504eb6";
                // Each Classes step searches HKEY_LOCAL_MACHINE\WR8_Software\Classes through every
                // level, so a GUID key is found wherever it sits beneath that branch.
                // folder_Removed is written again in each block although its value stays the same
                // throughout this section.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // The text is the GUID without braces. The pattern *...* still matches a key named
                // with braces around it, because the braces fall under the wildcards.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // CLSID {f7ffe0a0-a4f5-44b5-949e-15ed2bc66f9d}
                component_Removed = "f7ffe0a0-a4f5-44b5-949e-15ed2bc66f9d";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // REG DELETE removes the whole matched key. Subkeys that REG QUERY also listed
                // beneath it are already gone when their turn comes, so REG DELETE only reports
                // that it cannot find them, and the & chain moves on.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // CLSID {7bafb3b1-d8f4-4279-9253-27da423108de}
                component_Removed = "7bafb3b1-d8f4-4279-9253-27da423108de";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // Without /C, REG QUERY /F ignores case. GUID text written in lower case here
                // still matches keys stored in upper case, and the reverse.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // CLSID {98230571-0087-4204-b020-3282538e57d3}
                component_Removed = "98230571-0087-4204-b020-3282538e57d3";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // SetACL uses -rec cont_obj, so the owner and the full-control entry reach the key
                // and all its subkeys before REG DELETE removes the tree.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Each query is awaited before the next starts, so the deletions run in order.
                Remove_Process.WaitForExit();

                // CLSID {1ea1ea14-48f4-4054-ad1a-e8aee10ac805}
                component_Removed = "1ea1ea14-48f4-4054-ad1a-e8aee10ac805";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // Ownership is set before the access entry is added. An owner can change a key's
                // permissions even when the current entries refuse it, so the second SetACL call
                // can work after the first.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // CLSID {d23b90d0-144f-46bd-841d-59e4eb19dc59}
                component_Removed = "d23b90d0-144f-46bd-841d-59e4eb19dc59";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // %X holds the full key path exactly as REG QUERY prints it, beginning with
                // HKEY_LOCAL_MACHINE. Both SetACL -on and REG DELETE take that form.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // CLSID {4DDA1941-77A0-4fb1-A518-E2185041D70C}
                component_Removed = "4DDA1941-77A0-4fb1-A518-E2185041D70C";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // Every use of %X is wrapped in quotes, so a key path containing spaces reaches
                // SetACL and REG DELETE as one argument.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // CLSID {559C6BAD-1EA8-4963-A087-8A6810F9218B}
                component_Removed = "559C6BAD-1EA8-4963-A087-8A6810F9218B";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // Adding a GUID means copying a whole block in this order: set component_Removed,
                // set folder_Removed, build Arguments, then Start and WaitForExit.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Each query is awaited here too.
                Remove_Process.WaitForExit();

                // CLSID {11993195-1244-4840-AB44-480975C4FFE4}
                component_Removed = "11993195-1244-4840-AB44-480975C4FFE4";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // Shares the tail 4840-AB44-480975C4FFE4 with 5058292D-A244-4840-AB44-480975C4FFE4
                // further down. Their first groups differ, so each pattern matches only its own
                // keys.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // CLSID {9B77C0F2-8735-46c5-B90F-5F0B303EF6AB}
                component_Removed = "9B77C0F2-8735-46c5-B90F-5F0B303EF6AB";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // FOR expands %X once for each output line, so the three commands after DO run
                // once per matched key, in the order REG QUERY printed the keys.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // CLSID {3ADCE5CC-13C8-4573-B328-ED438EB694F9}
                component_Removed = "3ADCE5CC-13C8-4573-B328-ED438EB694F9";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // With -silent, SetACL prints nothing, so any console output from these steps
                // comes from REG, RD or DEL.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // CLSID {499EAEEA-2737-4849-8BB6-47F107EAF358}
                component_Removed = "499EAEEA-2737-4849-8BB6-47F107EAF358";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // Same command shape as the other Classes steps; only component_Removed differs.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // CLSID {5058292D-A244-4840-AB44-480975C4FFE4}
                component_Removed = "5058292D-A244-4840-AB44-480975C4FFE4";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // The second GUID that ends in 4840-AB44-480975C4FFE4. Because its first group
                // differs from that of the GUID beginning 11993195, the two searches do not
                // overlap.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // CLSID {4FE24495-28CE-4920-A4C4-E556E1F0DF2A}
                component_Removed = "4FE24495-28CE-4920-A4C4-E556E1F0DF2A";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // Same Classes search and delete, for this GUID.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // CLSID {3A8CCCBC-0EFD-43a3-B838-F38A552BA237}
                component_Removed = "3A8CCCBC-0EFD-43a3-B838-F38A552BA237";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // Same Classes search and delete, for this GUID.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // CLSID {F22F5E05-585C-4def-8523-6555CFBC0CB3}
                component_Removed = "F22F5E05-585C-4def-8523-6555CFBC0CB3";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // Same Classes search and delete, for this GUID.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // CLSID {47354492-827E-4b8a-B318-C80EBA1381F0}
                component_Removed = "47354492-827E-4b8a-B318-C80EBA1381F0";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // Same Classes search and delete, for this GUID.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // CLSID {82d353df-90bd-4382-8bc2-3f6192b76e34}
                component_Removed = "82d353df-90bd-4382-8bc2-3f6192b76e34";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // Same Classes search and delete, for this GUID.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // CLSID {04A578B2-E778-422A-A805-B3EE54D90BD9}
                component_Removed = "04A578B2-E778-422A-A805-B3EE54D90BD9";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // Same Classes search and delete, for this GUID.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // CLSID {CEE3DEF2-3808-414D-BE66-FAFD472210BC}
                component_Removed = "CEE3DEF2-3808-414D-BE66-FAFD472210BC";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // The last GUID searched under Classes.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This final wait covers the last Classes query. The earlier ones were each
                // awaited right after they started.
                Remove_Process.WaitForExit();

                // Close releases the handle of the last cmd process. It is reached only when no
                // step threw, because an exception jumps straight to the catch.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // The catch covers the whole sequence, so whichever step threw, none of the steps
                // after it runs.
                exceptionRemoverApply = ex;
                errorRemoverApply = "" + exceptionRemoverApply.Message + "";
                // Called with no arguments, once the exception has been stored.
                this.RemoverApply_Error();
            }

            // Lies outside the try and the catch, so progress is reported after a full run and
            // after an exception alike. BackgroundWorker.ReportProgress raises ProgressChanged
            // with totalCompo as the percentage, and it throws InvalidOperationException if
            // WorkerReportsProgress is false.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
