/*
 * Strips one keyboard layout's files and registry entries out of a mounted Windows image by
 * running a series of command lines through the shared Remove_Process. Each pass puts a search
 * root or key path into folder_Removed and a name fragment, file name or value name into
 * component_Removed. It then builds a cmd /C line that finds the matching directories, files or
 * keys, or names one fixed key. For each target, SetACL takes ownership and grants full access
 * before the item is deleted. Every Start is followed by WaitForExit before Arguments is rebuilt,
 * so the passes run strictly in order. An exception skips the remaining passes and goes to
 * RemoverApply_Error, and progress is reported after both outcomes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Arguments are written as cmd /C command lines, so Remove_Process must already be set up
        /// to start the command interpreter; only Arguments changes between passes. The fields
        /// folder_Removed and component_Removed are overwritten as the method goes and keep the
        /// values from the last pass.
        /// </summary>
        private void RemoveKeyboards_trTR()
        {
            string errMsg = null;
            Exception e = null;

            try
            {
                // Matched as a literal substring of winsxs directory names, and wrapped in
                // wildcards, of manifest file names and servicing key names; it stays in effect
                // through the first four passes.
                component_Removed = "041f_";
                // Relative to WR8_MountFolder; the registry passes later reuse this same field for
                // full key paths.
                folder_Removed = "Windows\\winsxs";
                // FOR /F with tokens=* and empty delims takes each output line whole as %X, so
                // paths with spaces stay intact. The ^ escapes the pipe so it runs inside the
                // FOR's own command instead of splitting the outer line. For a mount folder
                // C:\Mount the inner command is DIR /A:D /B /S "C:\Mount\Windows\winsxs" | findstr
                // /C:"041f_", which lists every directory under winsxs as a bare full path and
                // keeps only lines containing that text. Each kept directory gets a new owner and
                // a full-access entry, recursing into containers and objects, and then RD /S /Q.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                    + WR8_MountFolder + "\\"
                    + folder_Removed + "\" ^| findstr /C:\""
                    + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" "
                    + "-actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& RD /S /Q \""
                    + "%X" + "\" "
                    + "& RD /S /Q \""
                    + "%X" + "\""
                    ;

                // Start does not wait, so each launch is awaited before the next one. Arguments are
                // read at start time, so the next reassignment affects only the next launch.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // DIR /A:D in the previous pass lists only directories, so manifest files carrying
                // the same fragment need this separate file pass.
                folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r searches the Manifests tree recursively for "*041f_*" and prints full
                // paths. Here owner and access entry are set by two SetACL calls joined by &,
                // which runs the next command whatever the previous one returned. DEL /F also
                // removes read-only files, /Q skips prompts, and /A:A limits deletion to files
                // whose archive attribute is set.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\"
                    + folder_Removed + "\" \"*"
                    + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& DEL /F /Q /A:A "
                    + "\"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry passes use full key paths with no mount-folder prefix because REG and
                // SetACL address the live registry; these keys are reachable only while a hive
                // named WR8_Software exists under HKEY_LOCAL_MACHINE.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
                // REG QUERY /S /K /F "*041f_*" searches key names only, recursively, and prints
                // each matching key's full path as one line, which becomes %X. SetACL with -ot reg
                // treats %X as a registry key, and REG DELETE /F removes that key and its subkeys
                // without prompting.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                    + folder_Removed + "\" /S /K /F \"*"
                    + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \""
                    + "%X" + "\" /F"
                    ;

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is started after the PackageDetect pass has exited.
                // Pairs started back to back must target disjoint paths.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Same key search and deletion as the PackageDetect pass, applied to the
                // SideBySide Winners tree.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                    + folder_Removed + "\" /S /K /F \"*"
                    + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \""
                    + "%X" + "\" /F"
                    ;

                Remove_Process.Start();
                // WaitForExit covers only the process started last, so the Winners pass is awaited
                // here as the earlier launches were above.
                Remove_Process.WaitForExit();

                // From here the search term is an exact file name with no wildcards, so WHERE
                // matches only files of that name. Each DLL is sought first under System32 and
                // then under SysWOW64.
                component_Removed = "KBDTUQ.DLL";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\"
                    + folder_Removed + "\" \"" 
                    + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& DEL /F /Q /A:A \""
                    + "%X" + "\""
                    ;

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only the root changes; component_Removed still holds KBDTUQ.DLL from the
                // System32 pass.
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\"
                    + folder_Removed + "\" \"" 
                    + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& DEL /F /Q /A:A \""
                    + "%X" + "\""
                    ;

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same System32 then SysWOW64 pair of passes for the second DLL.
                component_Removed = "KBDTUF.DLL";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\"
                    + folder_Removed + "\" \""
                    + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& DEL /F /Q /A:A \""
                    + "%X" + "\""
                    ;

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\"
                    + folder_Removed + "\" \""
                    + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& DEL /F /Q /A:A \""
                    + "%X" + "\""
                    ;

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // From here each pass targets one fixed key instead of searching, so no FOR loop
                // is used, and every key or value edit is made once for ControlSet001 and once for
                // ControlSet002. These whole-key passes read only folder_Removed, so
                // component_Removed still holds the DLL name until it is reset for the value
                // deletions.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\0000041f";
                // SetACL takes ownership of the key and its subtree, then grants the access entry,
                // and REG DELETE /F removes the whole key. Ownership comes first so that the
                // access entry can be written. Exit codes are never read, so a missing key or a
                // failed step only yields tool output and raises no exception here.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" "
                    + "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\"" + " "
                    + "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \""
                    + folder_Removed + "\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same whole-key removal as the ControlSet001 pass, for the second control set.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\0000041f";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" "
                    + "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\"" + " "
                    + "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \""
                    + folder_Removed + "\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // component_Removed now names a registry value rather than a path fragment. The
                // DosKeybIDs, DosKeybCodes and Locale keys themselves are kept, and only the value
                // with this name is deleted from each.
                component_Removed = "0000041f";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybIDs";
                // REG DELETE with /V removes just the named value. SetACL still changes owner and
                // access on the whole key and, with -rec, its subkeys, because a value has no
                // security of its own.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" "
                    + "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\"" + " "
                    + "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybIDs";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" "
                    + "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\"" + " "
                    + "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // DosKeybCodes gets the same single-value removal, again once per control set.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" "
                    + "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\"" + " "
                    + "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" "
                    + "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\"" + " "
                    + "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Nls\Locale is the last key of this round. It loses the same value name in both
                // control sets.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" "
                    + "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\"" + " "
                    + "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" "
                    + "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\"" + " "
                    + "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The second layout key gets the same whole-key removal as the first one, in both
                // control sets. These passes again ignore component_Removed.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\0001041f";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" "
                    + "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\"" + " "
                    + "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \""
                    + folder_Removed + "\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\0001041f";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" "
                    + "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\"" + " "
                    + "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \""
                    + folder_Removed + "\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // A second round of value deletions, using the new value name. It covers the same
                // six keys in the same order as the first round.
                component_Removed = "0001041f";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybIDs";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" "
                    + "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\"" + " "
                    + "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybIDs";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" "
                    + "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\"" + " "
                    + "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" "
                    + "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\"" + " "
                    + "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" "
                    + "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\"" + " "
                    + "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" "
                    + "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\"" + " "
                    + "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\" "
                    + "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& "
                    + Folder_Apps + "\\SetACL.exe -on \""
                    + folder_Removed + "\"" + " "
                    + "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \""
                    + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close releases the process object's resources. It sits inside the try, so it is
                // reached only when every pass has finished without throwing.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // Any exception, for example Process.Start failing to launch, lands here. It ends
                // the sequence, so the remaining passes are skipped and deletions already made
                // stay in place.
                e = ex;
                errMsg = ""
                    + e.Message
                    + "";
                // Called once the exception and its message are stored. The catch does not
                // rethrow, so control then goes on to the progress report.
                RemoverApply_Error();
            }
            // Placed after the try/catch, so it runs both after a full run and after a handled
            // exception. BackgroundWorker.ReportProgress throws InvalidOperationException unless
            // the worker's WorkerReportsProgress is true.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
