/*
 * Deletes the files, folders and registry entries of one keyboard layout from a Windows tree under
 * WR8_MountFolder and from the hives loaded as WR8_Software and WR8_System. For each target it
 * builds a cmd command line into Remove_Process.StartInfo.Arguments and starts it. Each command
 * first uses SetACL to make the builtin Administrators group (S-1-5-32-544) the owner and grant it
 * full control, then deletes the target with RD, DEL or REG DELETE. The fields component_Removed
 * and folder_Removed hold the current name pattern and target path, and are overwritten in a fixed
 * order before each command string is built. Commands are started in groups that each end with one
 * WaitForExit; any exception stops the sequence and goes to RemoverApply_Error, and progress is
 * reported on bGW_RemoverApply in every case.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Security.Principal;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        // Keyboard layout el-GR
        private void RemoveKeyboards_elGR()
        {
            // Locals used only by the catch block: ex keeps the caught exception and errorM its
            // message text. Both start as null and are assigned only if something inside the try
            // throws.
            Exception ex = null;
            string errorM = null;
            // Clear error handling
            ex = null;
            // Resolve folder 1
            try
            {
                // component_Removed and folder_Removed are fields reused as scratch values for the
                // whole method. Each Arguments line reads their values at the moment the string is
                // concatenated, so a reassignment must come before the line that uses it. Here
                // "0408_" is a plain substring that findstr, and the wildcards in the WHERE and
                // REG QUERY commands below, look for inside names. Because these are fields, their
                // last values stay set after the method returns or throws.
                component_Removed = "0408_";
                // Remove
                folder_Removed = "Windows\\winsxs";
                // FOR /F with "tokens=* delims= " runs the DO part once for each output line,
                // taking the whole line, minus leading spaces, as %X. DIR /A:D /B /S prints every
                // subdirectory under winsxs as a full path, one per line. The pipe is escaped as
                // ^| so findstr runs inside the FOR command and keeps only lines containing
                // "0408_" literally. For each match, one SetACL call sets the owner to
                // S-1-5-32-544 and adds a full-control ACE recursively. RD /S /Q, written twice
                // for the same %X, then deletes the tree.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";  Remove_Process.Start();
                // Resolve folder 2
                folder_Removed = "Windows\\winsxs\\Manifests";
                // Remove
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\""; Remove_Process.Start();
                // Resolve key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
                // Remove
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";  Remove_Process.Start();
                // Resolve key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Remove
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F" + " \"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";  Remove_Process.Start();
                // Before this wait, three more commands were started. The Manifests command lists
                // files matching "*0408_*" with WHERE /r and deletes each with DEL /F /Q /A:A,
                // which only picks files that have the archive attribute. The two REG QUERY /S /K
                // /F commands search key names only, under PackageDetect and SideBySide\Winners.
                // Each listed key is taken over with SetACL (-ot reg) and removed with REG DELETE
                // /F. This WaitForExit blocks only on the last of these, the Winners pass.
                Remove_Process.WaitForExit();
                // Resolve folder 3
                component_Removed = "KBDHE.DLL";
                // Remove
                folder_Removed = "Windows\\System32";
                // From here each file is found by its exact name rather than a pattern. WHERE /r
                // walks System32 recursively and prints the full path of every file named
                // KBDHE.DLL, and the FOR loop runs the DO part for each path. Unlike the winsxs
                // folder command, ownership and the ACE are set by two separate SetACL calls with
                // -ot file, and DEL then removes the file. If WHERE finds nothing, it writes no
                // path to standard output, the loop body never runs, and the shell simply exits.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\""; Remove_Process.Start();
                // Resolve folder 3.x
                folder_Removed = "Windows\\SysWOW64";
                // Same command as the System32 one, with only folder_Removed switched to SysWOW64.
                // component_Removed still holds KBDHE.DLL, because it is not reassigned between
                // the two.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";  Remove_Process.Start();
                // Start does not block, so the System32 command and this SysWOW64 command run side
                // by side. This wait blocks only on the SysWOW64 process, the one started last.
                // StartInfo.Arguments is read when Start is called, so changing it afterwards does
                // not alter a command already running. The wait only paces the work so the next
                // file name's pair starts after this one.
                Remove_Process.WaitForExit();
                // Resolve folder 4
                component_Removed = "KBDHE220.DLL";
                // Remove
                folder_Removed = "Windows\\System32";
                // KBDHE220.DLL goes through the same System32 search, ownership change and DEL as
                // KBDHE.DLL. folder_Removed has to be set back to System32 just above, because the
                // previous pair left it at SysWOW64.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\""; Remove_Process.Start();
                // Resolve folder 4.x
                folder_Removed = "Windows\\SysWOW64";
                // SysWOW64 half of the KBDHE220.DLL pair, built from the same template, with only
                // folder_Removed changed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";  Remove_Process.Start();
                // Closes the KBDHE220.DLL pair; as before, only the SysWOW64 process is awaited.
                Remove_Process.WaitForExit();
                // Resolve folder 5
                component_Removed = "KBDHE319.DLL";
                // Remove
                folder_Removed = "Windows\\System32";
                // KBDHE319.DLL now sits in component_Removed, and WHERE /r looks for files with
                // exactly that name under System32 inside the mount folder.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\""; Remove_Process.Start();
                // Resolve folder 5.x 
                folder_Removed = "Windows\\SysWOW64";
                // SysWOW64 search for KBDHE319.DLL; the name field is unchanged from the System32
                // step.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";  Remove_Process.Start();
                // Ends the KBDHE319.DLL pair before the name field is overwritten with
                // KBDHELA2.DLL.
                Remove_Process.WaitForExit();
                // Resolve folder 6
                component_Removed = "KBDHELA2.DLL";
                // Remove
                folder_Removed = "Windows\\System32";
                // System32 pass for KBDHELA2.DLL. The DEL /A:A at the end acts only on files that
                // carry the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\""; Remove_Process.Start();
                // Resolve folder 6.x
                folder_Removed = "Windows\\SysWOW64";
                // SysWOW64 pass for KBDHELA2.DLL, identical apart from the folder.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";  Remove_Process.Start();
                // Waits on the SysWOW64 command for KBDHELA2.DLL only.
                Remove_Process.WaitForExit();
                // Resolve folder 7
                component_Removed = "KBDHELA3.DLL";
                // Remove
                folder_Removed = "Windows\\System32";
                // System32 pass for KBDHELA3.DLL. Each matched path gets two SetACL runs, owner
                // then ACE, before DEL.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\""; Remove_Process.Start();
                // Resolve folder 7.x
                folder_Removed = "Windows\\SysWOW64";
                // SysWOW64 pass for KBDHELA3.DLL.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";  Remove_Process.Start();
                // Ends the KBDHELA3.DLL pair.
                Remove_Process.WaitForExit();
                // Resolve folder 8
                component_Removed = "BDGKL.DLL";
                // Remove
                folder_Removed = "Windows\\System32";
                // BDGKL.DLL is matched as written, with no wildcard, so WHERE reports only files
                // with that exact name under System32.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\""; Remove_Process.Start();
                // Resolve folder 8.x
                folder_Removed = "Windows\\SysWOW64";
                // SysWOW64 pass for BDGKL.DLL.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";  Remove_Process.Start();
                // Ends the BDGKL.DLL pair.
                Remove_Process.WaitForExit();
                // Resolve folder 9
                component_Removed = "KBDHEPT.DLL";
                // Remove
                folder_Removed = "Windows\\System32";
                // KBDHEPT.DLL is the last file name handled. After this pair, component_Removed
                // and folder_Removed are used for registry paths and value names instead of files.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"" ; Remove_Process.Start();
                // Resolve folder 9.x
                folder_Removed = "Windows\\SysWOW64";
                // SysWOW64 pass for KBDHEPT.DLL, the final file deletion command.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \"" + " %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";  Remove_Process.Start();
                // Last wait of the file phase; it blocks only on the SysWOW64 search for
                // KBDHEPT.DLL.
                Remove_Process.WaitForExit();
                // Resolve key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00000408";
                // Registry targets from here are named directly, so there is no FOR loop. The
                // command takes ownership of the key and its whole subtree (-rec cont_obj), grants
                // the Administrators group full control, and then REG DELETE /F removes the key
                // with all its subkeys and values without prompting. The path can only be found if
                // a hive named WR8_System is loaded under HKEY_LOCAL_MACHINE. Errors inside the
                // shell are never read back, since no exit code is checked, so the C# side carries
                // on either way.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F"; Remove_Process.Start();
                // Resolve key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00000408";
                // ControlSet002 gets the identical command, so the Keyboard Layouts\00000408 key
                // is removed from both control sets of the loaded hive.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F"; Remove_Process.Start();
                // Blocks on the ControlSet002 deletion before component_Removed is changed to a
                // value name.
                Remove_Process.WaitForExit();
                // Vars
                component_Removed = "00000408";
                // Resolve folder key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                // DosKeybCodes itself is kept. The trailing /V makes REG DELETE remove only the
                // value whose name equals component_Removed, here the value 00000408 under
                // HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard
                // Layout\DosKeybCodes. SetACL still runs on the whole DosKeybCodes key with -rec
                // cont_obj, so that key's owner and ACL change even though only one value goes.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Resolve folder key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                // Same value deletion in ControlSet002; component_Removed still reads 00000408.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Waits for the ControlSet002 DosKeybCodes command before the Locale pair starts.
                Remove_Process.WaitForExit();
                // Resolve folder 1
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                // Remove
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\"";
                // Launches the Arguments built just above. That string removes the value named
                // 00000408 from Nls\Locale in ControlSet001 with /F /V, so the Locale key itself
                // and its other values stay.
                Remove_Process.Start();
                // Resolve folder 2
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                // Remove
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V" + " \"" + component_Removed + "\"";
                // ControlSet002 copy of the Locale value deletion. The wait that follows blocks
                // only on this process, not on the ControlSet001 one started just before.
                Remove_Process.Start();
                // Force wait
                Remove_Process.WaitForExit();
                // Resolve key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00010408";
                // Start of the block for 00010408. Each numbered block from here on keeps the same
                // order. First the Keyboard Layouts key is deleted in both control sets, then the
                // wait. Then component_Removed is set to the layout number, and that value name is
                // deleted from DosKeybCodes (and, in this block only, DosKeybIDs) and from
                // Nls\Locale, with a wait after every ControlSet001/ControlSet002 pair. This key
                // path is written out in full, so the stale 00000408 in component_Removed plays no
                // part here.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F"; Remove_Process.Start();
                // Remove key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00010408";
                // ControlSet002 removal of Keyboard Layouts\00010408, same SetACL-then-REG DELETE
                // sequence.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F"; Remove_Process.Start();
                // Waits on the ControlSet002 key removal before the value-name phase of this
                // block.
                Remove_Process.WaitForExit();
                // Vars
                component_Removed = "00010408";
                // Resolve key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybIDs";
                // With component_Removed now 00010408, the command ends in /F /V "00010408". After
                // SetACL has taken over the DosKeybIDs key recursively, only that one value is
                // removed.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Resolve key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybIDs";
                // DosKeybIDs value removal for ControlSet002.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Ends the DosKeybIDs pair; this is the only block that touches DosKeybIDs.
                Remove_Process.WaitForExit();
                // Resolve key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                // The same value name, 00010408, is removed from DosKeybCodes next, ControlSet001
                // first.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Resolve key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                // ControlSet002 half of the DosKeybCodes removal for 00010408.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Waits before moving to Nls\Locale.
                Remove_Process.WaitForExit();
                // Resolve folder 1
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                // Deletes the value named 00010408 from Nls\Locale in ControlSet001, leaving the
                // key in place.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Resolve folder 2
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                // ControlSet002 Locale value removal for 00010408.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V" + " \"" + component_Removed + "\"" ; Remove_Process.Start();
                // Last wait of the 00010408 block.
                Remove_Process.WaitForExit();
                // Resolve key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00020408";
                // Block for 00020408 begins with the layout key itself. component_Removed is only
                // set after the next wait, and until then it still holds 00010408, which this
                // literal path does not use.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F"; Remove_Process.Start();
                // Remove key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00020408";
                // ControlSet002 layout key 00020408, removed with REG DELETE /F after the
                // ownership change.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F"; Remove_Process.Start();
                // Waits on the ControlSet002 key removal.
                Remove_Process.WaitForExit();
                // Vars
                component_Removed = "00020408";
                // Resolve folder key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                // Worked example: with component_Removed = "00020408", the REG DELETE part expands
                // to the ControlSet001 DosKeybCodes path followed by /F /V "00020408". So the
                // value named 00020408 is deleted and DosKeybCodes stays.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Resolve key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                // Same value removal in ControlSet002.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Waits before the Locale pair for 00020408.
                Remove_Process.WaitForExit();
                // Resolve folder 1
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                // Deletes value 00020408 from Nls\Locale in ControlSet001.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Resolve folder 2
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                // Deletes value 00020408 from Nls\Locale in ControlSet002.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V" + " \"" + component_Removed + "\"" ; Remove_Process.Start();
                // Ends the 00020408 block.
                Remove_Process.WaitForExit();
                // Resolve key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00030408";
                // Block for 00030408: removes Keyboard Layouts\00030408 from ControlSet001
                // together with its subkeys.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F"; Remove_Process.Start();
                // Remove key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00030408";
                // Removes Keyboard Layouts\00030408 from ControlSet002.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F"; Remove_Process.Start();
                // Waits on the ControlSet002 removal before the value name switches to 00030408.
                Remove_Process.WaitForExit();
                // Vars
                component_Removed = "00030408";
                // Resolve folder key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                // Deletes the DosKeybCodes value named 00030408 in ControlSet001; only the value
                // goes, not the key.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Resolve key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                // Same DosKeybCodes value in ControlSet002.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Waits before the Locale pair.
                Remove_Process.WaitForExit();
                // Resolve folder 1
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                // Deletes value 00030408 from Nls\Locale in ControlSet001.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Resolve folder 2
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                // Deletes value 00030408 from Nls\Locale in ControlSet002.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V" + " \"" + component_Removed + "\""; Remove_Process.Start();
                // Ends the 00030408 block.
                Remove_Process.WaitForExit();
                // Resolve key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00040408";
                // Block for 00040408, starting with the whole Keyboard Layouts subkey in
                // ControlSet001.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F"; Remove_Process.Start();
                // Remove key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00040408";
                // Same layout key in ControlSet002.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F"; Remove_Process.Start();
                // Waits on the ControlSet002 key removal.
                Remove_Process.WaitForExit();
                // Vars
                component_Removed = "00040408";
                // Resolve folder key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                // component_Removed is now 00040408; the DosKeybCodes value of that name goes from
                // ControlSet001.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Resolve key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                // DosKeybCodes value 00040408 in ControlSet002.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Waits before the Locale pair.
                Remove_Process.WaitForExit();
                // Resolve folder 1
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                // Deletes value 00040408 from Nls\Locale in ControlSet001.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Resolve folder 2
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                // Deletes value 00040408 from Nls\Locale in ControlSet002.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V" + " \"" + component_Removed + "\"" ; Remove_Process.Start();
                // Ends the 00040408 block.
                Remove_Process.WaitForExit();
                // Resolve key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00050408";
                // Block for 00050408: the Keyboard Layouts subkey in ControlSet001, taken over
                // recursively and then deleted.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F"; Remove_Process.Start();
                // Remove key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00050408";
                // Same subkey in ControlSet002.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F"; Remove_Process.Start();
                // Waits on the ControlSet002 removal.
                Remove_Process.WaitForExit();
                // Vars
                component_Removed = "00050408";
                // Resolve folder key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                // Deletes the DosKeybCodes value named 00050408 in ControlSet001.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Resolve key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                // DosKeybCodes value 00050408 in ControlSet002.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Waits before the Locale pair.
                Remove_Process.WaitForExit();
                // Resolve folder 1
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                // Deletes value 00050408 from Nls\Locale in ControlSet001.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Resolve folder 2
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                // Deletes value 00050408 from Nls\Locale in ControlSet002.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V" + " \"" + component_Removed + "\"" ; Remove_Process.Start();
                // Ends the 00050408 block.
                Remove_Process.WaitForExit();
                // Resolve key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00060408";
                // Block for 00060408, the last layout number handled; it starts with the
                // ControlSet001 Keyboard Layouts subkey.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F"; Remove_Process.Start();
                // Remove key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00060408";
                // Same subkey in ControlSet002.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F"; Remove_Process.Start();
                // Waits on the ControlSet002 removal.
                Remove_Process.WaitForExit();
                // Vars
                component_Removed = "00060408";
                // Resolve folder key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                // Deletes the DosKeybCodes value named 00060408 in ControlSet001.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Resolve key
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                // DosKeybCodes value 00060408 in ControlSet002.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Waits before the final Locale pair.
                Remove_Process.WaitForExit();
                // Resolve folder 1
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                // Deletes value 00060408 from Nls\Locale in ControlSet001.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\""; Remove_Process.Start();
                // Resolve folder 2
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                // Deletes value 00060408 from Nls\Locale in ControlSet002; this is the last
                // command started by this method.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V" + " \"" + component_Removed + "\"" ; Remove_Process.Start();
                // Blocks only on the ControlSet002 Locale command just started.
                Remove_Process.WaitForExit();
                // Releases the resources the Process component holds for the last started process.
                // It sits inside the try, so any exception before it skips this call.
                Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                // Catches only exceptions raised on the C# side, such as a failing Start call.
                // Errors inside the cmd commands never reach here, because no exit code or output
                // is read. Any exception ends the sequence, so no later step runs.
                ex = ex2;
                // Copies the exception message into errorM, wrapped in empty strings.
                errorM = "" + ex.Message + "";
                // Hands control to RemoverApply_Error after the locals are set. No argument is
                // passed.
                RemoverApply_Error();
            }

            // Runs on both the success path and the catch path. BackgroundWorker.ReportProgress
            // raises ProgressChanged with totalCompo as the percentage argument.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
