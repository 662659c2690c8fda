/*
 * Removes the Belgian keyboard components from the Windows tree under WR8_MountFolder and from the
 * WR8_Software and WR8_System keys of HKEY_LOCAL_MACHINE by running a fixed series of shell
 * command lines, one at a time, through the shared Remove_Process. For each of four name fragments
 * it searches the winsxs folder tree, the winsxs Manifests files, and the PackageDetect and
 * SideBySide Winners registry trees. Each match is handed to SetACL, which makes the local
 * Administrators group owner with full control, and is then deleted. Two keyboard DLLs are removed
 * from System32 and SysWOW64 the same way, and three layout keys are deleted along with their
 * same-named values under DosKeybCodes and Nls\Locale. The fields component_Removed and
 * folder_Removed carry the current target from step to step, so a step can depend on what earlier
 * steps left in them. Each step is started and waited on before the next is built, and progress is
 * reported once at the end.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs every removal step in order inside one try block, so the first exception skips all
        /// remaining steps, including Close, and goes to the catch; the progress report after the
        /// catch runs either way. The shell commands' exit codes are never read, so a command that
        /// matches nothing or fails to delete leaves no trace here, and the next step still runs.
        /// </summary>
        private void RemoveKeyboards_Belgian()
        {
            // messageerror and exception stay null unless the catch block runs.
            string messageerror = null;

            Exception exception = null;
            try
            {
                // 080c - French (Belgium) //
                component_Removed = "080C";
                // This first step targets one value, not a key: with /V, REG DELETE removes only
                // the value named 080C under Rfc1766 and leaves the key and its other values in
                // place. The paths sit under the WR8_Software and WR8_System keys, so these steps
                // act only on whatever is loaded there when the method runs.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                // The /C prefix and the & separators are command-shell syntax: the three commands
                // run in sequence in one shell, and & runs each one even if the one before it
                // failed. SetACL first makes S-1-5-32-544, the local Administrators group, owner
                // of the key and everything below it (-rec cont_obj), then grants that group full
                // control, so REG DELETE is not blocked by the key's existing permissions.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                                     @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed +
                                                     @"""";
                Remove_Process.Start();
                // WaitForExit makes each step finish before the shared Remove_Process gets new
                // arguments and is started again. Without it, steps would overlap and the order
                // below would not hold.
                Remove_Process.WaitForExit();

                // From here on, component_Removed is a fragment with a trailing underscore. It
                // stays 080c_ for the next four steps, which read it without setting it again.
                component_Removed = "080c_";
                folder_Removed = @"Windows\winsxs";
                // DIR /A:D /B /S lists the full path of every folder under winsxs, one per line.
                // findstr /C keeps the lines that contain the fragment as a literal string
                // anywhere in the path, and the match is case-sensitive because /I is absent. The
                // ^ escapes the pipe so it belongs to the command inside FOR. tokens=* delims=
                // hands each whole line, spaces included, to %X; the single % is the form the
                // shell takes on a command line rather than in a batch file.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                                     WR8_MountFolder + @"\" + folder_Removed +
                                                     @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // For each matched folder, one SetACL call sets both owner and full control, then
                // RD /S /Q removes the folder and its contents without prompting. RD is issued
                // four times on the same path; once a run succeeds, the later ones find no folder.
                // A child folder whose path contains the fragment through its parent is listed
                // after that parent, so it is already gone when its turn comes.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // WHERE /r searches Manifests recursively for files whose names match *080c_* and
                // prints their full paths. Unlike the folder step, the pattern here is tested
                // against the file name, not the whole path.
                folder_Removed = @"Windows\winsxs\Manifests";
                // Owner and ACE are set in two separate SetACL calls here, then DEL /F /Q removes
                // the file, forcing read-only files and not prompting. /A:A limits DEL to files
                // that have the archive attribute set, so a matched file without that attribute
                // stays.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
                                                     @"\" + folder_Removed + @""" ""*" + component_Removed +
                                                     @"*""') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // REG QUERY /S /K /F with *080c_* searches the whole tree below PackageDetect for
                // key names containing the fragment, at any depth, and prints each match's full
                // path for %X.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                // Each matching key is taken over with SetACL and then deleted with REG DELETE /F,
                // which removes the key with all its subkeys and values without prompting.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is the same search-and-delete as the PackageDetect step, now over the
                // SideBySide Winners tree, with 080c_ still in component_Removed from the folder
                // step.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // 0813 - Dutch (Belgium) //
                component_Removed = "0813_";
                // The four-step sequence used for 080c_ repeats with 0813_. folder_Removed has to
                // be reset to Windows\winsxs here, because the last step left it pointing at the
                // Winners registry path.
                folder_Removed = @"Windows\winsxs";
                // The findstr filter is literal and includes the underscore, so a path that
                // contains 0813 only without a following underscore is not matched.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                                     WR8_MountFolder + @"\" + folder_Removed +
                                                     @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";
                // Manifests files matching *0813_* go through the same two SetACL calls and DEL. A
                // DEL that fails, for example on a file without the archive attribute, does not
                // stop the FOR loop or this method.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
                                                     @"\" + folder_Removed + @""" ""*" + component_Removed +
                                                     @"*""') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                // component_Removed is still 0813_ here, set before the winsxs folder step.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // This is the last use of 0813_; the next block replaces component_Removed before
                // its first command is built.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // KBD1080C_COMPO //
                component_Removed = "1080c_";
                // Any name that contains 1080c_ also contains 080c_ once the leading 1 is dropped.
                // The winsxs folders, Manifests files and registry keys this block targets were
                // therefore already matched by the 080c_ block above, and these four steps act
                // only on matches that pass left in place.
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                    WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                    @"""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";
                // With *1080c_* the WHERE pattern is narrower than the earlier *080c_*, so it can
                // only find a subset of what that earlier search covered.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
                                                     @"\" + folder_Removed + @""" ""*" + component_Removed +
                                                     @"*""') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // KBDBE_COMPO //
                component_Removed = "kbdbe_";
                // kbdbe_ is lower case, and the folder filter through findstr is case-sensitive,
                // so this step matches only folder paths that spell the fragment in lower case.
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                    WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed +
                    @"""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";
                // The Manifests search uses the same kbdbe_ fragment, wrapped in * wildcards on
                // both sides.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
                                                     @"\" + folder_Removed + @""" ""*" + component_Removed +
                                                     @"*""') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                // REG QUERY /F matches without regard to case unless /C is given, so key names
                // under PackageDetect are found whatever their capitalization.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // FILES - KBDBE.DLL + KBDBENE.DLL //
                component_Removed = "KBDBE.DLL";
                // Here component_Removed is an exact file name, not a fragment. WHERE gets
                // KBDBE.DLL without wildcards, so only files with exactly that name, at any depth
                // under System32, are found.
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                                                     folder_Removed + @""" """ + component_Removed +
                                                     @"""') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The same search runs again over SysWOW64. The command text has to be rebuilt
                // because folder_Removed is concatenated into the string when it is built, not
                // read when the process starts.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                                                     folder_Removed + @""" """ + component_Removed + @"""') DO " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // KBDBE.DLL and KBDBENE.DLL are different exact names, so neither WHERE search
                // picks up the other file.
                component_Removed = "KBDBENE.DLL";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                                                     folder_Removed + @""" """ + component_Removed + @"""') DO " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // As with KBDBE.DLL, folder_Removed is reset before the SysWOW64 pass and the
                // arguments are rebuilt from it.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" +
                                                     folder_Removed + @""" """ + component_Removed + @"""') DO " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // BELGIAN //

                // 0000080c //
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\0000080c";
                // Without /V, REG DELETE removes the whole 0000080c layout key with every subkey
                // and value. component_Removed is not part of this command, so the KBDBENE.DLL
                // still held in it has no effect here.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                                     @"REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // 0000080c is used for the next two steps, first as a value name under
                // DosKeybCodes and then as a value name under Nls\Locale. In both, /V limits the
                // delete to that one value.
                component_Removed = "0000080c";
                folder_Removed =
                    @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                // SetACL still takes over the whole DosKeybCodes key and its children with -rec
                // cont_obj, even though only one value is deleted from it.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                                     @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed +
                                                     @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed =
                    @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                // This Locale step reuses component_Removed from the assignment above, so moving
                // it before that assignment would delete a different value name.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                                     @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed +
                                                     @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // 00000813 //
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000813";
                // 00000813 goes through the same three deletions: the whole key under Keyboard
                // Layouts, then the value of the same name under DosKeybCodes and under
                // Nls\Locale.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                                     @"REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This must be set before the DosKeybCodes command below is built, or that command
                // would carry 0000080c again.
                component_Removed = "00000813";
                folder_Removed =
                    @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                                     @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed +
                                                     @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed =
                    @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                // This is the last use of 00000813, read from component_Removed as set for the
                // DosKeybCodes step.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                                     @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed +
                                                     @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // 0001080c //
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\0001080c";
                // 0001080c follows the same pattern: its key under Keyboard Layouts is removed
                // whole, while DosKeybCodes and Locale lose only the value named 0001080c.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                                     @"REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This set is required before the two value deletes that follow, since they read
                // the name from component_Removed.
                component_Removed = "0001080c";
                folder_Removed =
                    @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                                     @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed +
                                                     @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed =
                    @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                // This is the final step; its command deletes only the 0001080c value from the
                // Locale key.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                                     @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed +
                                                     @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close frees the resources held by Remove_Process once all steps are done. It
                // sits inside the try, so it is not reached after an exception.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // Any exception from building or starting a step lands here, and every step after
                // the failing one is skipped before RemoverApply_Error is called.
                exception = ex;
                messageerror = "" + exception.Message + "";
                RemoverApply_Error();
            }
            // This runs after success and after a caught exception alike, reporting totalCompo
            // through bGW_RemoverApply as the progress value.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
