/*
 * Removes two keyboard layouts, one per method, from a Windows tree under WR8_MountFolder and from
 * registry keys under HKLM\WR8_Software and HKLM\WR8_System, by running a series of cmd command
 * lines through the shared Remove_Process object. Each method deletes matching WinSxS component
 * folders and manifests first, then the layout DLLs in System32 and SysWOW64, then keys and values
 * in both ControlSet001 and ControlSet002. Before each delete, SetACL.exe from Folder_Apps makes
 * the built-in Administrators group owner and grants it full control, so protected items can be
 * removed. The form fields component_Removed and folder_Removed carry the current target into each
 * command line, and each step waits for its cmd to exit before the next one is built. Both methods
 * report totalCompo to bGW_RemoverApply at the end, whether or not an exception was caught.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {

        /// <summary>
        /// Removes the 040a_ WinSxS items, KBDSP.DLL and KBDES.DLL, and the 0000040a and 0001040a
        /// layout keys and values. The steps run strictly in the order written, and the method
        /// returns only after the last cmd exits or an exception is caught.
        /// </summary>
        void RemoveKeyboards_esES()
        {
            string cError = null;
            Exception eError = null;
            try
            {
                // component_Removed is a substring here, not a full name. With its trailing
                // underscore, the next four commands match it inside WinSxS folder paths, manifest
                // file names and package key names.
                component_Removed = "040a_";
                folder_Removed = "Windows\\winsxs";
                // FOR /F with tokens=* and a blank delims takes each output line whole as %X, so
                // paths with spaces survive. A single % works because cmd /C runs the line
                // directly rather than as a batch file. The ^ keeps the pipe inside the quoted DIR
                // command. DIR /A:D /B /S prints every folder below winsxs, and findstr /C: keeps
                // lines containing the literal, case-sensitive text anywhere in the path. So a
                // subfolder of a matching folder also matches and is listed after its parent,
                // which RD has already removed. S-1-5-32-544 is the well-known built-in
                // Administrators SID. Joined with &, each later command runs even when an earlier
                // one fails.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN " + @"('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" ^| findstr /C:""" + component_Removed + @"""" + @"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r walks Manifests recursively and prints the full path of each file whose
                // name fits *040a_*. Here ownership and the ACE are set by two separate SetACL
                // calls. DEL /A:A selects only files carrying the archive attribute, and /F also
                // removes read-only ones.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + " " + @"""*" + component_Removed + @"*""" + @"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry paths take no WR8_MountFolder prefix because they address HKLM
                // directly, so these steps find something only when keys exist under
                // HKLM\WR8_Software. REG QUERY /S /K /F with the wildcard searches key names only,
                // recursively, and prints each matching full key path. FOR hands each path to
                // SetACL with -ot reg, then to REG DELETE /F, which deletes without prompting.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN " + @"('REG QUERY " + @"""" + folder_Removed + @"""" + " /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Same query-then-delete pattern as PackageDetect, applied to the
                // SideBySide\Winners subtree.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN " + @"('REG QUERY " + @"""" + folder_Removed + @"""" + " /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // Each Start() on the same Process object launches a new cmd, and the object then
                // tracks only the newest one, so each earlier command is waited on before the next
                // starts and this waits for the SideBySide\Winners command.
                Remove_Process.WaitForExit();

                // From here component_Removed is an exact file name. Without wildcards, WHERE
                // matches only files named KBDSP.DLL, case-insensitively, anywhere below the
                // searched folder.
                component_Removed = "KBDSP.DLL";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + " " + @"""" + component_Removed + @"""" + @"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The same DLL is searched again under SysWOW64, which the System32 walk does not
                // reach; component_Removed still holds KBDSP.DLL.
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + " " + @"""" + component_Removed + @"""" + @"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // KBDES.DLL gets the same System32-then-SysWOW64 pair of searches.
                component_Removed = "KBDES.DLL";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + " " + @"""" + component_Removed + @"""" + @"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + " " + @"""" + component_Removed + @"""" + @"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // A fixed key path needs no FOR loop, so SetACL and REG DELETE act on the named
                // key directly. REG DELETE without /V removes the key with all its subkeys and
                // values. If the key is absent, each command fails and the next one still runs
                // because of &. The cmd exit code is never read, so such failures raise no
                // exception.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\0000040a";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ControlSet002 is treated exactly like ControlSet001, so both control sets lose
                // the key.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\0000040a";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // component_Removed now holds a value name, which the REG DELETE /V commands below
                // use.
                component_Removed = "0000040a";

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                // With /V, only the value named 0000040a is deleted and the DosKeybCodes key
                // itself stays. SetACL -rec cont_obj still takes ownership of, and grants full
                // control on, the whole DosKeybCodes key and its subkeys, because values carry no
                // ACL of their own.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                // Nls\Locale is edited the same way: one named value is removed, while permissions
                // change on the whole key.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // The second layout, 0001040a, repeats the key-then-values sequence used for
                // 0000040a.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\0001040a";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\0001040a";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Reassigned so the DosKeybCodes and Locale deletions below target 0001040a.
                // folder_Removed is reset before each of those commands.
                component_Removed = "0001040a";

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Close frees the Process resources tied to the last cmd. It is skipped when an
                // exception jumps to the catch.
                Remove_Process.Close();
            }
            catch (Exception Error)
            {
                // Only exceptions thrown by the Process calls land here, for example when cmd
                // cannot be started. Every step after the failing one is skipped.
                eError = Error;
                cError = "" + eError.Message + "";
                // cError and eError are locals, so RemoverApply_Error is called without them.
                RemoverApply_Error();
            }

            // Runs outside the try, after both the success and the failure path, so progress is
            // reported with totalCompo either way. An exception thrown here is not caught by this
            // method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Follows the same sequence as RemoveKeyboards_esES for 041d_, but with one DLL,
        /// KBDSW.DLL, and one layout key, 0000041d, instead of two each.
        /// </summary>
        void RemoveKeyboards_svSE()
        {
            string cError = null;
            Exception eError = null;
            try
            {
                // As in esES, 041d_ is matched as a substring in WinSxS folder paths, manifest
                // names and package key names, so 041d_ anywhere in a path selects it.
                component_Removed = "041d_";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN " + @"('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" ^| findstr /C:""" + component_Removed + @"""" + @"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";
                // Matches manifest files whose names fit *041d_*; DEL /A:A limits deletion to
                // those with the archive attribute.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + " " + @"""*" + component_Removed + @"*""" + @"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN " + @"('REG QUERY " + @"""" + folder_Removed + @"""" + " /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN " + @"('REG QUERY " + @"""" + folder_Removed + @"""" + " /S /K /F " + @"""*" + component_Removed + @"*""" + @"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // As in esES, each of the four commands is waited on before the next starts.
                Remove_Process.WaitForExit();

                // Exact name again: WHERE finds only files named KBDSW.DLL, first in System32 and
                // then in SysWOW64.
                component_Removed = "KBDSW.DLL";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + " " + @"""" + component_Removed + @"""" + @"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN " + @"('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + " " + @"""" + component_Removed + @"""" + @"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Deletes the whole 0000041d layout key, with its subkeys and values, in each
                // control set.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\0000041d";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\0000041d";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Value name used by the /V deletions in DosKeybCodes and Nls\Locale below.
                component_Removed = "0000041d";

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                // Only the 0000041d value goes, but ownership and full control change on the
                // entire DosKeybCodes key tree.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Reached only when every step ran without an exception.
                Remove_Process.Close();
            }
            catch (Exception Error)
            {
                eError = Error;
                cError = "" + eError.Message + "";
                RemoverApply_Error();
            }

            // As in esES, progress is reported after either path.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
