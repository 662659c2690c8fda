/*
 * Strips keyboard layout files and registry entries out of a Windows image mounted under
 * WR8_MountFolder, one layout per method, by running a command shell through the shared
 * Remove_Process once per step. Each step stores what to match in component_Removed and where to
 * look in folder_Removed, builds a /C command line from them, then starts the process and waits
 * for it, so the steps run strictly one after another. File steps list matching paths under the
 * mounted folder. Registry steps either search key names under HKLM\WR8_Software or name exact
 * keys and values in both control sets under HKLM\WR8_System. Each target is first reowned and
 * given a full-access entry by SetACL from Folder_Apps, then deleted. An exception ends the
 * sequence and goes to RemoverApply_Error, and both methods then report totalCompo through
 * bGW_RemoverApply.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes, in this order, the winsxs package folders and manifests matching 041b_, the
        /// servicing and SideBySide key references, KBDSL.DLL and KBDSL1.DLL in System32 and
        /// SysWOW64, the 0000041b and 0001041b layout keys, and the values with those names in
        /// DosKeybCodes and Nls\Locale of both control sets.
        /// </summary>
        private void RemoveKeyboards_skSK()
        {
            // Both locals are written only in the catch block, and RemoverApply_Error is called
            // without them, so nothing outside this method reads them.
            Exception error = null;
            string errorMessage = null;

            // No command's exit code is checked, because WaitForExit returns whether or not the
            // shell succeeded. Only exceptions from the Process calls themselves, such as a failed
            // Start, reach the catch, and such an exception skips every later step.
            try
            {
                //Removed Component
                component_Removed = "041b_";
                // With WR8_MountFolder = D:\Mnt, the inner command is DIR /A:D /B /S
                // "D:\Mnt\Windows\winsxs" ^| findstr /C:"041b_". Every directory below winsxs is
                // listed by its full path and kept only if that path contains 041b_ as literal
                // text. The ^ keeps the pipe inside FOR's command, and tokens=* hands each whole
                // line, spaces included, to %X.
                folder_Removed = @"Windows\winsxs";

                //Remove Keyboard Packages
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // In this step a single SetACL call sets the owner and adds the full-access entry
                // through two -actn options, recursing with -rec cont_obj, so that RD /S /Q can
                // remove the whole folder tree. Commands joined by & run in turn whether or not
                // the one before them succeeded.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Removed Component
                folder_Removed = @"Windows\winsxs\Manifests";

                //Remove Keyboard Manifests
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // WHERE /r walks Manifests recursively for file names matching *041b_* and prints
                // their full paths. Each path is reowned and granted access in two separate SetACL
                // calls, then DEL /F /Q removes it. /A:A limits DEL to files that carry the
                // archive attribute.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Removed Component
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";

                //Remove Keyboard References From Component Based Servicing
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                // REG QUERY with /S /K /F searches key names only, recursively, for *041b_*, and
                // each listed key becomes %X. -ot reg points SetACL at the registry, and REG
                // DELETE /F removes the key without a prompt. Registry paths are used as written,
                // not joined to WR8_MountFolder, so HKLM\WR8_Software must exist when this runs.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Removed Component
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                //Remove Keyboard References From SideBySide
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                // Each Start on the same Process releases the previous shell's handle without
                // waiting for it. So each of the four commands above is awaited before the next
                // starts, and the WaitForExit below blocks until this last one ends. Keep commands
                // between two waits independent of each other.
                Remove_Process.Start();

                //Wait For Exit
                Remove_Process.WaitForExit();

                //Removed Component
                component_Removed = "KBDSL.DLL";
                // component_Removed now holds an exact file name with no wildcards, so WHERE /r
                // matches only files named KBDSL.DLL anywhere below System32.
                folder_Removed = @"Windows\System32";

                //Remove Keyboard
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                // The wait ensures this deletion has ended before folder_Removed changes and the
                // next command line is built from it.
                Remove_Process.WaitForExit();

                //Removed Component
                folder_Removed = @"Windows\SysWOW64";

                //Remove Keyboard
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // The same file name is searched again under SysWOW64. Each folder needs its own
                // WHERE run because WHERE /r starts from a single root.
                Remove_Process.Start();

                //Wait For Exit
                Remove_Process.WaitForExit();

                //Removed Component
                component_Removed = "KBDSL1.DLL";
                // folder_Removed must be set back to System32 here, since the previous step left
                // it at SysWOW64. KBDSL1.DLL then gets the same two-folder pass.
                folder_Removed = @"Windows\System32";

                //Remove Keyboard
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Removed Component
                folder_Removed = @"Windows\SysWOW64";

                //Remove Keyboard
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                //Wait For Exit
                Remove_Process.WaitForExit();

                //Removed Component
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\0000041b";

                //Remove Keyboard Layout ControlSet001
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                // From here the targets are fixed paths, so the command needs no FOR loop. The
                // 0000041b key itself is reowned, granted access with recursion into its subkeys,
                // and deleted with REG DELETE /F. ControlSet001 and ControlSet002 are handled as
                // two separate runs.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Removed Component
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\0000041b";

                //Remove Keyboard Layout ControlSet002
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();

                //Wait For Exit
                Remove_Process.WaitForExit();

                //Removed Component
                component_Removed = "0000041b";
                // component_Removed is reused as a registry value name. REG DELETE with /V
                // "0000041b" removes only that value from DosKeybCodes, while SetACL still reowns
                // the whole DosKeybCodes key and its subkeys, because -rec cont_obj applies to it.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";

                //Remove Keyboard Layout Number ControlSet001
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Removed Component
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";

                //Remove Keyboard Layout Number ControlSet002
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();

                //Wait For Exit
                Remove_Process.WaitForExit();

                //Removed Component
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";

                //Remove Keyboard Layout Number From Locale ControlSet001
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                // Nls\Locale loses the same value name 0000041b, first in ControlSet001 and then
                // in ControlSet002. component_Removed stays unchanged across these four value
                // steps.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Removed Component
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";

                //Remove Keyboard Layout Number From Locale ControlSet002
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();

                //Wait For Exit
                Remove_Process.WaitForExit();

                //Removed Component
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\0001041b";

                //Remove Keyboard Layout ControlSet001
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                // This repeats the key removal done for 0000041b, now for the 0001041b layout key
                // in each control set. These key-only commands do not read component_Removed,
                // which still holds 0000041b at this point.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Removed Component
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\0001041b";

                //Remove Keyboard Layout ControlSet002
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();

                //Wait For Exit
                Remove_Process.WaitForExit();

                //Removed Component
                component_Removed = "0001041b";
                // component_Removed switches to 0001041b before the value steps, so DosKeybCodes
                // and then Nls\Locale in both control sets lose that value name next.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";

                //Remove Keyboard Layout Number ControlSet001
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Removed Component
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";

                //Remove Keyboard Layout Number ControlSet002
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();

                //Wait For Exit
                Remove_Process.WaitForExit();

                //Removed Component
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";

                //Remove Keyboard Layout Number From Locale ControlSet001
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Removed Component
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                //Remove Keyboard Layout Number From Locale ControlSet002
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                // Close is reached only after this last wait, and it releases what Remove_Process
                // holds for the finished shell. Close is skipped whenever an exception leaves the
                // try early.
                Remove_Process.Start();

                //Wait For Exit
                Remove_Process.WaitForExit();

                //Close Process
                Remove_Process.Close();
            }

            //Get Exception Error
            catch (Exception err)
            {
                // The caught exception and its message are stored in the locals.
                error = err;

                errorMessage = "" + error.Message + "";
                // Execution then continues past the catch to
                // bGW_RemoverApply.ReportProgress(totalCompo), which raises the worker's
                // ProgressChanged event. The same value is reported whether all steps ran or an
                // exception cut them short.
                RemoverApply_Error();

            }

            //Report Progress To Completion
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Follows the same step pattern as RemoveKeyboards_skSK, but has no DLL steps and only one
        /// layout key. It removes winsxs packages and manifests matching 00000424_, the servicing
        /// and SideBySide key references, the 00000424 layout key, and the value of that name in
        /// DosKeybCodes and Nls\Locale, each in both control sets.
        /// </summary>
        private void RemoveKeyboards_slSI()
        {
            //Get Error Exception
            Exception error = null;
            // As in RemoveKeyboards_skSK, error and errorMessage are written only in the catch
            // block.
            string errorMessage = null;

            // Each step is awaited before the next. An exception from a Process call skips the
            // rest, while a command that fails inside the shell does not throw.
            try
            {
                //Removed Component
                component_Removed = "00000424_";

                //Removed Folder
                folder_Removed = @"Windows\winsxs";

                //Remove Keyboard Packages
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // The trailing underscore narrows the findstr match. With WR8_MountFolder =
                // D:\Mnt, a directory D:\Mnt\Windows\winsxs\x_00000424_y is listed and removed,
                // while a path in which 00000424 is followed by any other character is not.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Removed Folder
                folder_Removed = @"Windows\winsxs\Manifests";

                //Remove Keyboard Manifests
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // Manifests are matched by WHERE with *00000424_*, so each file name must contain
                // that text, underscore included.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Removed Folder
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";

                //Remove Keyboard References From Component Based Servicing
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                // The key-name searches also use 00000424_, so only keys whose names contain it
                // are deleted, from PackageDetect here and from SideBySide\Winners in the next
                // step.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Removed Folder
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                //Remove Keyboard References From SideBySide
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                // Each of the shells above is awaited before the next starts, and this wait
                // covers the one started last.
                Remove_Process.Start();

                //Wait For Exit
                Remove_Process.WaitForExit();

                //Removed Folder
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000424";

                //Remove Keyboard Layout ControlSet001
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                // The layout key is given by its exact name 00000424 in the path and does not
                // depend on component_Removed, which still holds 00000424_ here.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Removed Folder
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00000424";

                //Remove Keyboard Layout ControlSet002
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();

                //Wait For Exit
                Remove_Process.WaitForExit();

                //Removed Component
                component_Removed = "00000424";

                //Removed Folder
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";

                //Remove Keyboard Layout Number ControlSet001
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                // Before the value steps, component_Removed drops the underscore to become the
                // exact value name 00000424 that REG DELETE /V removes from DosKeybCodes. Without
                // this change, 00000424_ would be passed as the value name.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Removed Folder
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";

                //Remove Keyboard Layout Number ControlSet002
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();

                //Wait For Exit
                Remove_Process.WaitForExit();

                //Removed Folder
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";

                //Remove Keyboard Layout Number From Locale ControlSet001
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                // Nls\Locale loses the same value, in ControlSet001 here and in ControlSet002 in
                // the next step.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Removed Folder
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";

                //Remove Keyboard Layout Number From Locale ControlSet002
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                // Close follows only this last wait. If an exception skips it, progress is still
                // reported after the catch.
                Remove_Process.Start();

                //Wait For Exit
                Remove_Process.WaitForExit();

                //Close Process
                Remove_Process.Close();
            }

            //Get Exception Error
            catch (Exception err)
            {
                error = err;

                errorMessage = "" + error.Message + "";
                // Execution falls through to ReportProgress, so totalCompo is reported on success
                // and on failure alike.
                RemoverApply_Error();

            }

            //Report Progress To Completion
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
