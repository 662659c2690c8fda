/*
 * Deletes folders, files and registry entries whose names contain fixed text (windows-indeo5,
 * ir50_, windows-media-mp3acm, l3codec and others) from the Windows folder tree under
 * WR8_MountFolder and from keys under HKEY_LOCAL_MACHINE\WR8_Software. It does this by running a
 * series of cmd command lines through the shared Remove_Process. Each pass sets the shared field
 * folder_Removed, and also component_Removed when the target text changes, then builds
 * StartInfo.Arguments from them and calls Start. Arguments must be assigned before each Start,
 * because Start uses StartInfo as it stands at that moment. In every pass, SetACL takes ownership
 * and grants full control to the built-in Administrators SID before RD, DEL or REG DELETE runs.
 * Both methods catch any exception, call RemoverApply_Error, and then report totalCompo through
 * bGW_RemoverApply.
 */
using System;
using System.Xml.XPath;
using System.Windows.Forms;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Multimedia Codec Remove Methods

        /// <summary>
        /// Runs twelve passes in a fixed order: WinSxS folders, manifests and SideBySide keys for
        /// two name fragments, then System32 and SysWOW64 file searches for three more fragments.
        /// An exception thrown by any Start or WaitForExit jumps straight to the catch, so every
        /// later pass is skipped.
        /// </summary>
        void RemoveMultimedia_CodecIndeo5()
        {
            string errorMessage = null;

            Exception E = null;

            try
            {
                //Indeo51
                component_Removed = "windows-indeo5";
                // WinSxS folder pass. The path is relative, so the DIR below joins it to
                // WR8_MountFolder with a backslash. DIR /A:D /B /S prints the full path of every
                // directory under that root. The escaped ^| pipes that list into findstr /C:,
                // which matches the text as a literal substring and is case-sensitive without /I,
                // so only lowercase windows-indeo5 names pass.
                folder_Removed = "Windows\\WinSxS";

                // FOR /F runs the single-quoted command and puts each output line in %X. tokens=*
                // with a space delimiter drops leading spaces but keeps the rest of the line as
                // one token, so paths containing spaces stay whole. The single % works because the
                // text runs as a cmd command line and not from a batch file. The ^ before | stops
                // the outer cmd from splitting the line at the pipe, so the pipe stays inside the
                // FOR command. If nothing matches, the DO part never runs.
                Remove_Process.StartInfo.Arguments =
                "/C " +
                    "FOR /F " +
                        "\"tokens=* delims= \" %X " +
                        "IN " +
                        "(" +
                            "'" +
                            "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"" +
                            "'" +
                        ") " +
                    "DO " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "RD /S /Q \"%X\" & " +
                        "RD /S /Q \"%X\"";

                // WaitForExit follows this Start, so the manifest and registry commands below
                // launch only after this one has finished.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Manifest pass. WHERE /r searches the folder and all its subfolders for files
                // matching the wildcard *windows-indeo5*. Unlike findstr, WHERE ignores case. Each
                // hit is printed as a full path, which feeds %X.
                folder_Removed = "Windows\\WinSxS\\Manifests";

                // SetACL is pointed at each matched file with -ot file. The -rec cont_obj
                // recursion has no children to walk on a single file. DEL /F also removes
                // read-only files, /Q suppresses the prompt, and /A:A limits deletion to files
                // that have the archive attribute set.
                Remove_Process.StartInfo.Arguments =
                "/C " +
                    "FOR /F " +
                        "\"tokens=* delims= \" %X " +
                        "IN " +
                        "(" +
                            "'" +
                            "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                            "'" +
                        ") " +
                    "DO " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The search root is a key named WR8_Software under HKEY_LOCAL_MACHINE, not the
                // running system's own SOFTWARE key. The target is the SideBySide\Winners subtree
                // inside it.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // REG QUERY /S /K /F "*windows-indeo5*" walks the whole Winners subtree and
                // matches key names only, not values or data, printing each matching key's full
                // path. SetACL switches to -ot reg for keys. REG DELETE /F removes each matched
                // key and its subkeys without asking.
                Remove_Process.StartInfo.Arguments =
                "/C " +
                    "FOR /F " +
                        "\"tokens=* delims= \" %X " +
                        "IN " +
                        "(" +
                            "'" +
                            "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"" +
                            "'" +
                        ") " +
                    "DO " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                // The registry pass is waited for like the passes before it. The next
                // component's commands begin after that one ends.
                Remove_Process.WaitForExit();

                //Indeo51 Resources
                component_Removed = "windows-i..o5-codecs.resources";
                // The second fragment contains literal dots. findstr /C: treats them as plain
                // characters, and in the WHERE wildcard only * is special. So only names holding
                // exactly windows-i..o5-codecs.resources are matched.
                folder_Removed = "Windows\\WinSxS";

                Remove_Process.StartInfo.Arguments =
                "/C " +
                    "FOR /F " +
                        "\"tokens=* delims= \" %X " +
                        "IN " +
                        "(" +
                            "'" +
                            "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"" +
                            "'" +
                        ") " +
                    "DO " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "RD /S /Q \"%X\" & " +
                        "RD /S /Q \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same manifest file pass as before, now with the resources fragment, which is
                // still held in component_Removed.
                folder_Removed = "Windows\\WinSxS\\Manifests";

                Remove_Process.StartInfo.Arguments =
                "/C " +
                    "FOR /F " +
                        "\"tokens=* delims= \" %X " +
                        "IN " +
                        "(" +
                            "'" +
                            "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                            "'" +
                        ") " +
                    "DO " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same Winners key pass, with the resources fragment.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments =
                "/C " +
                    "FOR /F " +
                        "\"tokens=* delims= \" %X " +
                        "IN " +
                        "(" +
                            "'" +
                            "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"" +
                            "'" +
                        ") " +
                    "DO " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The passes from here on delete plain files, with no folder or registry step.
                // WHERE /r "*ir50_*" also reaches subfolders of System32. For example, a file
                // named ir50_32.dll, or one in a language subfolder with ir50_ in its name, would
                // both be removed.
                component_Removed = "ir50_";
                folder_Removed = "Windows\\System32";

                Remove_Process.StartInfo.Arguments =
                    "/C " +
                        "FOR /F " +
                            "\"tokens=* delims= \" %X " +
                            "IN " +
                            "(" +
                                "'" +
                                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                                "'" +
                            ") " +
                        "DO " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                            "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only the folder changes here. component_Removed still holds ir50_ from the
                // System32 pass, so the same fragment is searched under SysWOW64.
                folder_Removed = "Windows\\SysWOW64";

                Remove_Process.StartInfo.Arguments =
                    "/C " +
                        "FOR /F " +
                            "\"tokens=* delims= \" %X " +
                            "IN " +
                            "(" +
                                "'" +
                                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                                "'" +
                            ") " +
                        "DO " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                            "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same System32, then SysWOW64, file search for names containing iac25_.
                component_Removed = "iac25_";
                folder_Removed = "Windows\\System32";

                Remove_Process.StartInfo.Arguments =
                    "/C " +
                        "FOR /F " +
                            "\"tokens=* delims= \" %X " +
                            "IN " +
                            "(" +
                                "'" +
                                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                                "'" +
                            ") " +
                        "DO " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                            "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\SysWOW64";

                Remove_Process.StartInfo.Arguments =
                    "/C " +
                        "FOR /F " +
                            "\"tokens=* delims= \" %X " +
                            "IN " +
                            "(" +
                                "'" +
                                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                                "'" +
                            ") " +
                        "DO " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                            "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The pattern *ivfsrc* matches any file whose name contains ivfsrc anywhere,
                // whatever its extension or any longer prefix or suffix.
                component_Removed = "ivfsrc";
                folder_Removed = "Windows\\System32";

                Remove_Process.StartInfo.Arguments =
                    "/C " +
                        "FOR /F " +
                            "\"tokens=* delims= \" %X " +
                            "IN " +
                            "(" +
                                "'" +
                                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                                "'" +
                            ") " +
                        "DO " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                            "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // component_Removed still holds ivfsrc. This is the last pass of this method.
                folder_Removed = "Windows\\SysWOW64";

                Remove_Process.StartInfo.Arguments =
                    "/C " +
                        "FOR /F " +
                            "\"tokens=* delims= \" %X " +
                            "IN " +
                            "(" +
                                "'" +
                                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                                "'" +
                            ") " +
                        "DO " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                            "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close is reached only when all twelve passes ran without an exception.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // The caught exception is kept in E. errorMessage starts as null, and C# string
                // concatenation treats null as empty, so null + "" + "Access denied" + "" yields
                // "Access denied".
                E = ex;

                errorMessage += "" + E.Message + "";

                // Reached once per failed call to this method, after the message has been
                // captured.
                RemoverApply_Error();
            }

            // Sits after the try/catch, so progress is reported with totalCompo both after a full
            // run and after a caught exception.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same pass structure as the Indeo method, for MP3-related names. It also has three direct
        /// value deletions in the Drivers32 key and one key search under Classes. Its error
        /// handling and progress report work the same way.
        /// </summary>
        void RemoveMultimedia_CodecMP3()
        {
            string errorMessage = null;

            Exception E = null;

            try
            {
                //MP3ACM
                component_Removed = "windows-media-mp3acm";
                // Directory pass over WinSxS. findstr is case-sensitive here, so only directories
                // whose full path contains lowercase windows-media-mp3acm are listed.
                folder_Removed = "Windows\\WinSxS";

                Remove_Process.StartInfo.Arguments =
                "/C " +
                    "FOR /F " +
                        "\"tokens=* delims= \" %X " +
                        "IN " +
                        "(" +
                            "'" +
                            "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"" +
                            "'" +
                        ") " +
                    "DO " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "RD /S /Q \"%X\" & " +
                        "RD /S /Q \"%X\"";

                Remove_Process.Start();

                // Manifest file pass for the same fragment. WHERE matches *windows-media-mp3acm*
                // without regard to case.
                folder_Removed = "Windows\\WinSxS\\Manifests";

                Remove_Process.StartInfo.Arguments =
                "/C " +
                    "FOR /F " +
                        "\"tokens=* delims= \" %X " +
                        "IN " +
                        "(" +
                            "'" +
                            "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                            "'" +
                        ") " +
                    "DO " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                // Key pass over SideBySide\Winners under WR8_Software, matching key names that
                // contain windows-media-mp3acm.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments =
                "/C " +
                    "FOR /F " +
                        "\"tokens=* delims= \" %X " +
                        "IN " +
                        "(" +
                            "'" +
                            "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"" +
                            "'" +
                        ") " +
                    "DO " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //MP3DMOD
                component_Removed = "windows-mp3dmod";
                // Second fragment, windows-mp3dmod. It gets the same three passes: WinSxS
                // directories, manifest files, then Winners keys.
                folder_Removed = "Windows\\WinSxS";

                Remove_Process.StartInfo.Arguments =
                "/C " +
                    "FOR /F " +
                        "\"tokens=* delims= \" %X " +
                        "IN " +
                        "(" +
                            "'" +
                            "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"" +
                            "'" +
                        ") " +
                    "DO " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "RD /S /Q \"%X\" & " +
                        "RD /S /Q \"%X\"";

                Remove_Process.Start();

                folder_Removed = "Windows\\WinSxS\\Manifests";

                Remove_Process.StartInfo.Arguments =
                "/C " +
                    "FOR /F " +
                        "\"tokens=* delims= \" %X " +
                        "IN " +
                        "(" +
                            "'" +
                            "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                            "'" +
                        ") " +
                    "DO " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments =
                "/C " +
                    "FOR /F " +
                        "\"tokens=* delims= \" %X " +
                        "IN " +
                        "(" +
                            "'" +
                            "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"" +
                            "'" +
                        ") " +
                    "DO " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The pattern *l3codec* is a substring match. For example, l3codeca.acm contains
                // l3codec, so it is among the files this pass and the SysWOW64 pass delete.
                component_Removed = "l3codec";
                folder_Removed = "Windows\\System32";

                Remove_Process.StartInfo.Arguments =
                    "/C " +
                        "FOR /F " +
                            "\"tokens=* delims= \" %X " +
                            "IN " +
                            "(" +
                                "'" +
                                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                                "'" +
                            ") " +
                        "DO " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                            "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                // component_Removed still holds l3codec, so the same search now runs under
                // SysWOW64.
                folder_Removed = "Windows\\SysWOW64";

                Remove_Process.StartInfo.Arguments =
                    "/C " +
                        "FOR /F " +
                            "\"tokens=* delims= \" %X " +
                            "IN " +
                            "(" +
                                "'" +
                                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                                "'" +
                            ") " +
                        "DO " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                            "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // WHERE ignores case, so the uppercase fragment MP3DMOD also matches lowercase
                // file names such as mp3dmod.dll.
                component_Removed = "MP3DMOD";
                folder_Removed = "Windows\\System32";

                Remove_Process.StartInfo.Arguments =
                    "/C " +
                        "FOR /F " +
                            "\"tokens=* delims= \" %X " +
                            "IN " +
                            "(" +
                                "'" +
                                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                                "'" +
                            ") " +
                        "DO " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                            "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                folder_Removed = "Windows\\SysWOW64";

                Remove_Process.StartInfo.Arguments =
                    "/C " +
                        "FOR /F " +
                            "\"tokens=* delims= \" %X " +
                            "IN " +
                            "(" +
                                "'" +
                                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                                "'" +
                            ") " +
                        "DO " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                            "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The value name msacm.l3acm is fixed text, not a pattern.
                component_Removed = "msacm.l3acm";
                // Drivers32 stores drivers as named values, not keys. So this pass skips the FOR
                // search and deletes one value directly.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Drivers32";

                // With these fields the delete step becomes REG DELETE
                // "HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Drivers32"
                // /F /V "msacm.l3acm". /V removes only that named value and leaves the key. The
                // two SetACL calls run first on the whole Drivers32 key, and -rec cont_obj carries
                // the owner and ACE changes into all its subkeys.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    Folder_Apps + "\\" + "SetACL.exe -on \"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\" + "SetACL.exe -on \"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "REG DELETE \"" + folder_Removed + "\"" + " /F /V \"" + component_Removed + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The value name stored in the registry contains the literal text %SYSTEMDRIVE%,
                // not an expanded drive letter.
                component_Removed = "%SYSTEMDRIVE%\\Windows\\System32\\l3codeca.acm";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Drivers32";

                // Replace turns each % into "^%" with quotes. The /V argument therefore reaches
                // cmd as ""^%"SYSTEMDRIVE"^%"\Windows\System32\l3codeca.acm". Splitting the %...%
                // pair with quotes and carets keeps cmd from substituting the variable. After cmd
                // removes the quotes and carets, REG gets the literal name
                // %SYSTEMDRIVE%\Windows\System32\l3codeca.acm.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    Folder_Apps + "\\" + "SetACL.exe -on \"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\" + "SetACL.exe -on \"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "REG DELETE \"" + folder_Removed + "\"" + " /F /V \"" + component_Removed.Replace("%", "\"^%\"") + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same literal-name deletion for the SysWOW64 path. It uses the same Replace
                // escaping in the command below.
                component_Removed = "%SYSTEMDRIVE%\\Windows\\SysWOW64\\l3codeca.acm";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Drivers32";

                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    Folder_Apps + "\\" + "SetACL.exe -on \"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\" + "SetACL.exe -on \"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "REG DELETE \"" + folder_Removed + "\"" + " /F /V \"" + component_Removed.Replace("%", "\"^%\"") + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The fragment is matched as plain text inside key names. Its meaning plays no
                // part in the search.
                component_Removed = "bbeea841-0a63-4f52-a7ab-a9b3a84ed38a";
                // Searches all of Classes under WR8_Software.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // REG QUERY /S /K matches key names only, so a value or data entry holding this
                // text is not found. Every key whose name contains it, at any depth under Classes,
                // is deleted together with its subkeys by REG DELETE /F.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                        "FOR /F " +
                            "\"tokens=* delims= \" %X " +
                            "IN " +
                            "(" +
                                "'" +
                                "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"" +
                                "'" +
                            ") " +
                        "DO " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                            Folder_Apps + "\\" + "SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                            "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Reached only when every pass above ran without an exception.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // Same capture as in the Indeo method: null plus the message gives the message
                // text alone.
                E = ex;

                errorMessage += "" + E.Message + "";

                RemoverApply_Error();
            }

            // Runs after both the normal path and the catch path, reporting totalCompo as the
            // progress value.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
