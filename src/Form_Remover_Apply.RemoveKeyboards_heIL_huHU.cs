/*
 * Strips two keyboard layouts out of a mounted offline Windows image by driving one shell process
 * through a fixed sequence of commands. Each method writes a command line into
 * Remove_Process.StartInfo.Arguments, starts it and waits for it to exit before building the next
 * one, so the shared fields component_Removed and folder_Removed only need to hold the current
 * step's pattern and location. Every command first makes the built-in Administrators group (SID
 * S-1-5-32-544) owner of its target with full control through SetACL, and only then deletes it.
 * Targets are component-store folders, manifests, servicing and side-by-side registry keys, layout
 * DLLs and layout registry entries. An exception abandons the remaining steps and calls
 * RemoverApply_Error, and both methods then report totalCompo as progress.
 */
using System;

namespace BelraTro {
    public partial class Form_Remover_Apply : System.Windows.Forms.Form {
        /// <summary>
        /// The stages run in a fixed order. First the winsxs folders, the winsxs manifests and the
        /// two servicing registry trees, all matched on the substring 040d_. Then KBDHEB.DLL in
        /// both system folders. Last the layout key and the values named 0000040d in both control
        /// sets. Stages that read component_Removed must run before it is reassigned.
        /// </summary>
        private void RemoveKeyboards_heIL() { // Removes the 'Components' when 'Hebrew (IL) keyboard' is selected.
            String errorMessage; Exception error = null;
            // Every Start/WaitForExit pair below reuses the single Remove_Process object; only its
            // Arguments string changes between runs.
            try {
                // 1. Removing 'Hebrew (IL) keyboard' from the Offline Regional and Language (winsxs folder).
                component_Removed = "040d_";
                folder_Removed = @"Windows\winsxs";
                // DIR /A:D /B /S prints the full path of every directory under the mount's winsxs
                // folder, and findstr /C: keeps only lines containing the literal 040d_. The pipe
                // is written ^| so it runs inside FOR's command and does not split the outer line.
                // With tokens=* each whole path, spaces included, becomes %X. With a mount folder
                // C:\Mount the listing starts at C:\Mount\Windows\winsxs, and each matching
                // directory gets owner and full-control ACE recursively in one SetACL call before
                // RD /S /Q removes it.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                // Waiting keeps the stages strictly sequential. A command that fails inside the
                // shell does not throw here, because no exit code is read, so the sequence simply
                // carries on.
                Remove_Process.WaitForExit();
                // 2. Removing 'Hebrew (IL) keyboard' MANIFESTS from the Offline Regional and Language (winsxs folder).
                folder_Removed = @"Windows\winsxs\Manifests";
                // WHERE /r walks the Manifests folder recursively and prints the full path of each
                // file whose name matches *040d_*. Ownership and the ACE are set by two separate
                // SetACL runs. They are joined with &, which runs the next command whether or not
                // the previous one succeeded. DEL /A:A selects only files that have the archive
                // attribute set.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // 3. Removing 'Hebrew (IL) keyboard' Paths.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                // REG QUERY with /S /K /F searches key names recursively for the wildcard pattern
                // and prints full key paths. SetACL treats these as -ot reg objects, then REG
                // DELETE /F removes each key without prompting. The path lies in the live registry
                // under HKEY_LOCAL_MACHINE\WR8_Software, so the image's software hive has to be
                // loaded there for the query to find anything.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Same search-and-delete as the PackageDetect pass, applied to the SideBySide
                // Winners tree with the same 040d_ pattern.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // 4. Removing 'KBDHEB.DLL' from the Offline Windows (Windows\System32 and Windows\SysWOW64 folders).
                component_Removed = "KBDHEB.DLL";
                folder_Removed = @"Windows\System32";
                // Searches System32 recursively, so every copy of the DLL anywhere below that
                // folder is taken over and deleted.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Same file name, now searched under SysWOW64; folder_Removed is the only thing
                // that differs from the previous command.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // 5. Removing Keyboard Layouts / Keyboard Layout / Locale / DOS Layout Settings of 'Hebrew (IL) keyboard' from the Offline Registry (Both 1st and 2nd ControlSet's).
                // NOTE: They may not exist.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\0000040d";
                // No search here: SetACL and REG DELETE target one fixed key path in
                // ControlSet001, then ControlSet002 below. If the key is absent, the commands fail
                // inside the shell and the next step still runs, which is what the note above
                // allows for.
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\0000040d";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.WaitForExit();
                // Name of a value, not a key. The following commands pass it to REG DELETE /V,
                // which removes only that value from DosKeybCodes or Locale and leaves the key
                // itself in place.
                component_Removed = "0000040d";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                // SetACL still runs on the whole parent key with -rec cont_obj. The owner and ACL
                // of DosKeybCodes and its subkeys therefore change even though only one value is
                // deleted.
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Locale gets the same single-value removal, again in ControlSet001 and then
                // ControlSet002, with its ownership and ACL changed recursively first.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Releases the process resources only after the last registry command has exited.
                Remove_Process.Close();
            }
            catch (Exception error2) {
                // Any exception from the try block, such as a failed Start, skips all remaining
                // stages; the message is captured and RemoverApply_Error is called.
                error = error2; errorMessage = "" + error.Message + "";
                RemoverApply_Error();
            }
            // Sits after the try/catch, so totalCompo is reported through bGW_RemoverApply on both
            // the normal and the error path.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Follows the same stage pattern as RemoveKeyboards_heIL with the 040e_ substring. It adds
        /// two DLLs, KBDHU.DLL and KBDHU1.DLL, and a second layout variant, 0001040e. The key and
        /// values for 0001040e are removed from both control sets after the 0000040e ones.
        /// </summary>
        private void RemoveKeyboards_huHU() { // Removes the 'Components' when 'Hungarian (HU) keyboard' is selected.
            String errorMessage; Exception error = null;
            try { // 1.a. Removing 'Hungarian (HU) keyboard' from the Offline Regional and Language (winsxs folder) #1.
                component_Removed = "040e_";
                folder_Removed = @"Windows\winsxs";
                // Identical DIR | findstr pass over winsxs, now filtering on 040e_. The manifest
                // and registry searches that follow depend on this value until the DLL stage
                // reassigns it.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // 1.b. Removing 'Hungarian (HU) keyboard' MANIFESTS from the Offline Regional and Language (winsxs folder) #1.
                folder_Removed = @"Windows\winsxs\Manifests";
                // Matches manifest file names containing 040e_ anywhere below Manifests; each is
                // taken over with two SetACL runs and deleted with DEL /A:A.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // 1.c. Removing 'Hungarian (HU) keyboard' Paths #1.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                // Searches PackageDetect recursively for key names containing 040e_ and deletes
                // each full key path it prints.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // 2.a. Removing 'KBDHU.DLL' from the Offline Windows (Windows\SysWOW64 folder) #2.
                component_Removed = "KBDHU.DLL";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // 2.b. Removing 'KBDHU1.DLL' from the Offline Windows (Windows\SysWOW64 folder) #2.
                component_Removed = "KBDHU1.DLL";
                // folder_Removed has to be set back to System32 here, because the previous pass
                // left it at SysWOW64.
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // 3. Removing Keyboard Layouts / Keyboard Layout / Locale / DOS Layout Settings of 'Hungarian (HU) keyboard' from the Offline Registry (Both 1st and 2nd ControlSet's).
                // NOTE: They may not exist.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\0000040e";
                // Fixed key path for the 0000040e layout; a missing key only makes the shell
                // commands fail, and the method moves on.
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\0000040e";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Switches to the value name 0000040e for the DosKeybCodes and Locale removals;
                // the Keyboard Layouts deletions above used literal key paths instead.
                component_Removed = "0000040e";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Second layout variant. These key paths are literal, so component_Removed still
                // holding 0000040e has no effect on these two commands.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\0001040e";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\0001040e";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Value name for the 0001040e variant. It is removed from DosKeybCodes and Locale
                // in both control sets, mirroring the 0000040e pass.
                component_Removed = "0001040e";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Releases the process resources once the final Locale command for 0001040e has
                // exited.
                Remove_Process.Close();
            }
            catch (Exception error2) {
                // As in the Hebrew method, an exception stops every later stage and hands off to
                // RemoverApply_Error.
                error = error2; errorMessage = "" + error.Message + "";
                RemoverApply_Error();
            }
            // Reached after either path, so progress is always reported with totalCompo, whether
            // removal finished or stopped early.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
