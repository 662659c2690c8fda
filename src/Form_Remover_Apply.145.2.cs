/*
 * Strips keyboard-layout components from a mounted offline Windows image by running a chain of
 * shell commands for each layout. Each method puts a filter string in the shared fields
 * component_Removed and folder_Removed, builds a cmd command line in
 * Remove_Process.StartInfo.Arguments, and starts it. Every command first gives the built-in
 * Administrators group (S-1-5-32-544) ownership and full control through Folder_Apps\SetACL.exe,
 * then deletes folders, files, registry keys or single registry values. Starts are grouped between
 * WaitForExit calls. Each method ends by reporting totalCompo through bGW_RemoverApply, whether or
 * not an exception was caught.
 */
namespace BelraTro
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Security.Principal;
    using System.Security.AccessControl;
    using System.IO.Compression;
    using System.Security.Permissions;

    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes the items matching "040c_" from winsxs and its Manifests folder and from two
        /// servicing keys in WR8_Software. It then deletes KBDFR.DLL from System32 and SysWOW64,
        /// the 0000040c layout key in both control sets, and the 0000040c value in DosKeybCodes.
        /// The registry steps only find anything if hives are already loaded under
        /// HKLM\WR8_Software and HKLM\WR8_System when this runs.
        /// </summary>
        private void RemoveKeyboards_frFR()
        {
            Exception ex = null;

            string erreur = null;

            try
            {
                // component_Removed is a shared field reused as the search substring; the trailing
                // underscore means only names containing "040c_" match, not every name that
                // happens to contain "040c".
                component_Removed = "040c_";
                folder_Removed = "Windows\\winsxs";

                // Suppression des dossiers winsxs
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // DIR /A:D /B /S prints the full path of every subfolder under the mounted winsxs.
                // findstr /C: keeps the lines containing the literal filter, and the caret escapes
                // the pipe so it runs inside the FOR's quoted command. FOR /F with tokens=* hands
                // each whole path, spaces included, to %X. That path gets a recursive owner change
                // and full-control ACE, then RD removes it with its contents.
                Remove_Process.Start();

                // Suppression des dossiers Manifests
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // WHERE /r searches Manifests and its subfolders for files matching *040c_*, and
                // each hit has owner and ACE set in two separate SetACL calls before deletion. DEL
                // /F also removes read-only files, /Q suppresses prompts, and /A:A limits deletion
                // to files carrying the archive attribute.
                Remove_Process.Start();

                // Blocks until the process Remove_Process started last has exited. The winsxs and
                // Manifests commands above were started one after the other with no wait between
                // them.
                Remove_Process.WaitForExit();

                // Suppression des clefs de registre dans WR8_Software
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // REG QUERY /S /K /F "*040c_*" searches key names only, recursively below
                // PackageDetect, and prints full key paths. FOR /F passes each line to SetACL with
                // -ot reg and then to REG DELETE /F, which removes the key and its subkeys without
                // prompting.
                Remove_Process.Start();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Same key-name search and delete applied to SideBySide\Winners, started right
                // after the PackageDetect command without waiting.
                Remove_Process.Start();

                // Suppression des derniers fichiers
                Remove_Process.WaitForExit();

                // The filter switches from a substring to an exact file name, and the WHERE
                // pattern below has no wildcards. Every copy named KBDFR.DLL anywhere under
                // System32, subfolders included, is matched.
                component_Removed = "KBDFR.DLL";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows\\SysWOW64";
                // Same search in SysWOW64. If a folder does not exist, WHERE writes its error to
                // stderr, and FOR /F reads only stdout, so the loop body simply runs zero times.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Suppression des clefs de layout des offline registry de Windows --> subkeys ControlSet001 et ControlSet002
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\0000040c";
                // No FOR loop here: the key path is fixed. SetACL takes ownership and grants
                // access recursively, then REG DELETE /F removes the whole layout key with
                // everything below it. ControlSet001 and ControlSet002 are handled by two separate
                // commands.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\0000040c";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();

                // Both control-set deletions were started back to back; this wait lets the later
                // one finish before the DosKeybCodes edits start.
                Remove_Process.WaitForExit();

                // Suppression d'une valeur dans les clefs DosKeybCodes des offline registry
                component_Removed = "0000040c";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                // /V makes REG DELETE remove only the value named 0000040c and leave the
                // DosKeybCodes key in place. The ownership and ACE change still applies to the
                // whole key and its subkeys.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                // Waits for the ControlSet002 value deletion, the last command of this method.
                Remove_Process.WaitForExit();

                // Releases the resources Remove_Process holds once the final wait has returned.
                Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                // Only exceptions raised in this method reach here, such as a failing Start. Exit
                // codes of the cmd commands are never read, so a failed SetACL, RD, DEL or REG
                // step goes unnoticed. The exception and its message are kept only in locals, and
                // RemoverApply_Error is called.
                ex = ex2;
                erreur = "" + ex.Message + "";
                RemoverApply_Error();
            }

            // Placed after the try/catch, so totalCompo is reported both after success and after a
            // caught exception.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Follows the same sequence as the 040c removal but uses the "0407_" pattern and two file
        /// names, KBDGR.DLL and KBDGR1.DLL. It also deletes the 00000407 value from Nls\Locale in
        /// both control sets.
        /// </summary>
        private void RemoveKeyboards_deDE()
        {
            Exception ex = null;

            string erreur = null;

            try
            {
                // Trailing underscore narrows the substring match, as in the other layout methods;
                // the same string filters winsxs folders, manifest files and servicing key names.
                component_Removed = "0407_";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // Waits here after four starts in a row: the winsxs, Manifests, PackageDetect and
                // Winners commands.
                Remove_Process.WaitForExit();

                // First of two file names. Each name is searched in System32 and then in SysWOW64,
                // with a wait after each pair.
                component_Removed = "KBDGR.DLL";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Second file name, processed exactly like KBDGR.DLL; component_Removed is simply
                // overwritten.
                component_Removed = "KBDGR1.DLL";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Deletes the whole 00000407 layout key, in ControlSet001 here and ControlSet002
                // next.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00000407";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00000407";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // From here the filter is the eight-digit value name, reused for both the
                // DosKeybCodes and the Nls\Locale value deletions below.
                component_Removed = "00000407";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Removes only the 00000407 value under Nls\Locale, once per control set, with the
                // same recursive ownership and ACE change on the Locale key first.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                // Waits on the ControlSet002 Locale deletion before Remove_Process is closed.
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                ex = ex2;
                erreur = "" + ex.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Unlike the two methods above, this one works on WR8_MountBootFolder and the
        /// WR8_Boot_Software hive for files and side-by-side keys. It touches only ControlSet001 of
        /// WR8_System, and it waits after every single start, so no two commands overlap. It begins
        /// by removing a value from the MIME Rfc1766 key in WR8_Software.
        /// </summary>
        private void RemoveKeyboards_Swiss()
        {
            Exception ex = null;

            string erreur = null;

            try
            {
                // Without an underscore this is an exact value name: REG DELETE /V below removes
                // only the value "0807" from Rfc1766, not the key.
                component_Removed = "0807";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The underscore form is the substring filter for folders and files. DIR here
                // covers the entire boot mount tree, not just a winsxs subfolder, so any directory
                // path containing "0807_" is removed.
                component_Removed = "0807_";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // File pass over the same whole boot tree: every file whose name matches *0807_*
                // is taken over and then deleted if it has the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Key-name search for "*0807_*" under SideBySide\Winners in the boot software
                // hive; each matching key is taken over and deleted.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Deletes the 00000807 layout key from ControlSet001 only; no ControlSet002
                // command follows in this method.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00000807";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Switches the filter to the eight-digit value name used for both DosKeybCodes and
                // Nls\Locale in ControlSet001.
                component_Removed = "00000807";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Last step: removes the 00000807 value from Nls\Locale, after resetting ownership
                // and access on that key.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                // As in the other methods, the caught exception only triggers RemoverApply_Error;
                // failures inside the cmd commands do not reach this block.
                ex = ex2;
                erreur = "" + ex.Message + "";
                RemoverApply_Error();
            }

            // Reports totalCompo after success or a caught exception alike, matching the other
            // layout methods.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
