/*
 * Removes the Estonian and Finnish language and keyboard components from a mounted Windows image
 * by running cmd command lines through the shared Remove_Process. Each step puts a match pattern
 * in component_Removed and a file or registry location in folder_Removed, builds a command from
 * them, and starts the process. The command finds the matching folders, files or registry keys,
 * makes the Administrators group their owner with SetACL, grants that group full control, and then
 * deletes each item. File paths start at WR8_MountFolder, and registry paths go through
 * HKLM\WR8_Software and HKLM\WR8_System. Exceptions go to RemoverApply_Error, and each method ends
 * by reporting totalCompo through bGW_RemoverApply.
 */
using System;

namespace BelraTro
{
    public partial class Form_Remover_Apply
    {
        /// <summary>
        /// Removes the Estonian packages, the KBDEST.DLL keyboard file and the 00000425 layout
        /// registry entries, in that order. It waits for each command to finish before building the
        /// next one. No exit code is read, so a command that matches nothing or fails inside cmd
        /// does not stop the method.
        /// </summary>
        private void RemoveKeyboards_etEE()
        {
            Exception Error = null;
            var Error_Info = "";

            try {
            #region Estonia Language remove subprocess

            // component_Removed and folder_Removed are fields shared with the other removal
            // methods, so every step sets them first. Their values are copied into the argument
            // string when it is built, so changing them later does not alter a command already
            // built.
            component_Removed = "0425_";
            folder_Removed = @"Windows\winsxs";

            // DIR /A:D /B /S lists every folder under the image's winsxs with its full path, and
            // findstr /C: keeps the lines that contain the literal text 0425_. The FOR /F loop
            // then runs its DO part once for each kept line, with %X set to that path. tokens=*
            // keeps the whole line, so paths with spaces stay intact. The ^ escapes the pipe so
            // the pipe belongs to the inner command. Here a single SetACL call sets the owner and
            // the full-control entry, recursing over subfolders and files.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
            // WaitForExit blocks until cmd and its whole loop have ended, so the next arguments
            // are never set while a command is still running.
            Remove_Process.WaitForExit();

            // FileMaps and Manifests are searched for files rather than folders, so these steps
            // use WHERE and DEL instead of DIR and RD.
            folder_Removed = @"Windows\winsxs\FileMaps";

            // WHERE /r walks the folder recursively and prints the full path of every file whose
            // name matches *0425_*. S-1-5-32-544 is the well-known SID of the built-in
            // Administrators group. Taking ownership first lets the separate ACE call rewrite
            // permissions that might otherwise shut the group out. The & operator chains the steps
            // without checking results, so DEL /F /Q runs even if a SetACL call fails. /A:A limits
            // the delete to files that have the archive attribute.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"Windows\winsxs\Manifests";
          
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion

            #region Estonia Language registry Keys remove subprocess
            // These keys exist only if the image's hives are loaded under HKLM\WR8_Software and
            // HKLM\WR8_System. If they are not loaded, REG QUERY prints nothing on standard output
            // and the loop deletes nothing.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
            // REG QUERY /S /K /F searches key names only, recursively, for *0425_* and prints each
            // full key path for the loop. SetACL handles the key with -ot reg, and REG DELETE /F
            // removes it and its subkeys without a prompt.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Repeats the same key search under SideBySide\Winners, still using the 0425_ pattern
            // set earlier.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            #endregion

            #region Estonia Language keyboards remove subprocess
            // The pattern is now an exact file name with no asterisks, so WHERE matches only files
            // named KBDEST.DLL.
            component_Removed = "KBDEST.DLL";
            folder_Removed = @"Windows\System32";

            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The same exact-name search and delete runs again under the image's SysWOW64 tree.
            folder_Removed = @"Windows\SysWOW64";

            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            #endregion

            #region Estonia Language keyboards registry Keys remove subprocess
            // The layout key is removed by its exact path, so no FOR loop is needed: the two
            // SetACL calls and REG DELETE are chained directly with &. Each control set keeps its
            // own copy, so both ControlSet001 and ControlSet002 are handled.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000425";
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00000425";
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // From here component_Removed holds a value name, not a pattern. REG DELETE /V removes
            // only the 00000425 value and leaves the DosKeybCodes and Locale keys in place. SetACL
            // still changes the owner and permissions of the whole key and all its subkeys.
            component_Removed = "00000425";
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";

            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Nls\Locale gets the same single-value removal, first in ControlSet001 and then in
            // ControlSet002.
            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            Remove_Process.Close();
            #endregion
            } catch (Exception ex) {
            // Only exceptions raised on the .NET side arrive here, for example when Start cannot
            // launch the process. A command that fails inside cmd only sets an exit code, which
            // this method does not read.
            Error = ex;
            Error_Info = Error_Info + Error.Message + "";
            // RemoverApply_Error takes no arguments, so it receives neither this exception nor
            // Error_Info from here.
            RemoverApply_Error();

            }

            // This runs after the try/catch, so progress is reported with totalCompo whether every
            // step finished or an exception stopped the method part way through.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the Finnish packages, the kbdfi1_ component folders, the KBDFI.DLL and
        /// KBDFI1.DLL keyboard files and the 0000040b layout registry entries. It uses the same
        /// command shapes as the Estonian method with different names.
        /// </summary>
        private void RemoveKeyboards_fiFI()
        {
            Exception Error = null;
            var Error_Info = "";

            try
            {
                #region Finnish Language remove subprocess

                // 040b_ is matched as a literal substring, just as 0425_ was: in winsxs folder
                // names, in file names under Manifests and in key names under the two servicing
                // keys.
                component_Removed = "040b_";
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                #endregion

                #region Finnish Language registry Keys remove subprocess
                // These key searches still use 040b_, because component_Removed is not reassigned
                // until the kbdfi1_ step below.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion

                // A second package pattern, kbdfi1_, goes through the same winsxs folder removal
                // and Manifests file removal as 040b_.
                component_Removed = "kbdfi1_";
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                #region Finnish Language keyboards remove subprocess
                // KBDFI.DLL and then KBDFI1.DLL are each searched for by exact name in System32
                // and in SysWOW64, so four WHERE searches run in total.
                component_Removed = "KBDFI.DLL";
                folder_Removed = @"Windows\System32";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "KBDFI1.DLL";
                folder_Removed = @"Windows\System32";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion

                #region Finnish Language keyboards registry Keys remove subprocess
                // Deletes the whole 0000040b layout key, with its subkeys, by exact path in both
                // control sets.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\0000040b";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\0000040b";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // 0000040b now serves as a value name, so DosKeybCodes and Nls\Locale lose only
                // that value in each control set and the keys themselves remain.
                component_Removed = "0000040b";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
                #endregion
            }
            catch (Exception ex)
            {
                Error = ex;
                Error_Info = Error_Info + Error.Message + "";
                RemoverApply_Error();

            }


            // As in the Estonian method, this call sits outside the try, so the worker reports
            // totalCompo even if the Finnish steps stopped early.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
