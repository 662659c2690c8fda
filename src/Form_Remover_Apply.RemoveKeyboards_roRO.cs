/*
 * Removes a set of keyboard-layout components, matched by 0418_, three DLL names and the
 * identifiers 00000418, 00010418 and 00020418, from a Windows image mounted at WR8_MountFolder and
 * from keys under HKEY_LOCAL_MACHINE\WR8_Software and HKEY_LOCAL_MACHINE\WR8_System. Each step
 * writes a command line into the shared Remove_Process.StartInfo.Arguments, starts the process and
 * waits, so steps run strictly one after another. Each command makes the Administrators group
 * (S-1-5-32-544) owner of its target with SetACL.exe from Folder_Apps, grants that group full
 * control, then deletes. The fields component_Removed and folder_Removed carry the current search
 * term and location into each string.Concat.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs synchronously on the calling thread; each WaitForExit blocks until that step's
        /// command finishes, so a long recursive search through winsxs holds this thread for its
        /// whole duration. Exit codes are never read, so a command that finds nothing or fails to
        /// delete still lets the next step run; only exceptions thrown by Start or WaitForExit,
        /// such as a missing executable, reach the catch block.
        /// </summary>
        private void RemoveKeyboards_roRO()
        {
            // e and text are assigned only in the catch block; text starts as null and
            // string.Concat treats null as empty, so after a failure it holds just the exception
            // message.
            Exception e;
            string text = null;
            e = null;
            try
            {
    
                // Remove Folder 0418
                this.component_Removed = "0418_";
                // DIR /A:D /B /S prints every directory under winsxs as a full path, and findstr
                // /C: keeps lines containing 0418_ as a literal substring anywhere in the path,
                // not only in the last folder name.
                this.folder_Removed = "Windows\\winsxs";
                // FOR /F with tokens=* and an empty delims takes each output line whole as %X, so
                // paths with spaces stay intact. The pipe is written as ^| so it is passed into
                // the FOR's inner command instead of splitting the outer command line. For each
                // directory one SetACL call sets the owner and adds the full-control entry
                // recursively over folders and files (-rec cont_obj), then RD /S /Q removes the
                // tree; the & separators run each command whatever the previous one returned.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Start reuses the StartInfo of this single Process object, so the Arguments
                // assigned just above are what runs; the same object is started again for every
                // later step.
                this.Remove_Process.Start();
                // Without this wait the next Start would launch the manifest deletion while the
                // folder deletion in the same winsxs tree is still running.
                this.Remove_Process.WaitForExit();

                // Remove Folder Manifests
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r lists every file under Manifests whose name matches *0418_*, one full
                // path per line; component_Removed still holds 0418_ from the folder step. Owner
                // and full-control entry are set in two separate SetACL calls here, then DEL /F /Q
                // deletes without a prompt, with /A:A limiting deletion to files that carry the
                // archive attribute.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Remove Reg PackageDetect
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
                // REG QUERY /S /K /F searches key names only, recursively below PackageDetect, for
                // *0418_* and prints each matching key's full path; those paths go to SetACL with
                // -ot reg and then to REG DELETE /F, which removes the key with its subkeys
                // without asking. If WR8_Software is not present under HKEY_LOCAL_MACHINE, no key
                // paths are printed and the loop body never runs.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Remove Reg SideBySide
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Same key-name search as the PackageDetect step, run below SideBySide\Winners,
                // with component_Removed still holding 0418_.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();

                // WaitForExit applies only to the process started last on Remove_Process. Earlier
                // commands in this group were each awaited right after they started.
                this.Remove_Process.WaitForExit();

                // Remove KBDRO.DLL
                this.component_Removed = "KBDRO.DLL";
                // From here component_Removed is an exact file name with no wildcard, so WHERE /r
                // matches only files of exactly that name, in System32 or any of its subfolders.
                this.folder_Removed = "Windows\\System32";
                // Same owner, grant and delete sequence as the manifest step, but the search
                // pattern is the bare name without surrounding asterisks.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Only folder_Removed changes, so the same file name is searched again under
                // SysWOW64; a file present in only one of the two folders is deleted there while
                // the other search prints no paths.
                this.folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();

                this.Remove_Process.WaitForExit();

                // Remove KBDROST.DLL
                this.component_Removed = "KBDROST.DLL";
                // Each DLL name gets the same pair of searches, System32 first and SysWOW64
                // second; folder_Removed must be reset to System32 here because the previous pair
                // left it at SysWOW64.
                this.folder_Removed = "Windows\\System32";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                this.folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();

                this.Remove_Process.WaitForExit();

                // Remove KBDROPR.DLL
                this.component_Removed = "KBDROPR.DLL";
                // Third and last DLL pair; component_Removed keeps KBDROPR.DLL through the key
                // steps below, which do not read it, until the value steps replace it.
                this.folder_Removed = "Windows\\System32";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                this.folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();

                this.Remove_Process.WaitForExit();

                // Remove Key Registry 00000418 (CS1)
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00000418";
                // Key steps name the key directly instead of searching, so no FOR loop is used and
                // folder_Removed appears three times: in each SetACL call and in REG DELETE. If
                // the key is absent, SetACL and REG DELETE fail inside the command, and since exit
                // codes are not checked the next step still runs.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Remove Key Registry 00000418 (CS2)
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00000418";
                // The identical deletion for ControlSet002, so the key is removed from both
                // ControlSet001 and ControlSet002.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F"
                });
                this.Remove_Process.Start();

                this.Remove_Process.WaitForExit();

                // Remove Value Registry 00000418
                this.component_Removed = "00000418";
                // REG DELETE /V removes only the value named by component_Removed and keeps the
                // DosKeybCodes key itself. SetACL still runs with -rec cont_obj, so owner and
                // full-control entry change on the whole DosKeybCodes key and all its subkeys, not
                // just on the one value.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                // With component_Removed = 00000418 this command ends in REG DELETE
                // "HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard
                // Layout\DosKeybCodes" /F /V "00000418".
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F /V \"",
                    this.component_Removed,
                    "\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F /V \"",
                    this.component_Removed,
                    "\""
                });
                this.Remove_Process.Start();

                this.Remove_Process.WaitForExit();

                // Remove Value Registry 00000418
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                // Nls\Locale gets the same value removal, reusing the 00000418 value name set for
                // DosKeybCodes.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F /V \"",
                    this.component_Removed,
                    "\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Counterpart in ControlSet002; every value removal in this method runs for
                // ControlSet001 first and ControlSet002 second.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F /V \"",
                    this.component_Removed,
                    "\""
                });
                this.Remove_Process.Start();

                this.Remove_Process.WaitForExit();

                // Remove Key Registry 00010418 (CS1)
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00010418";
                // The 00010418 layout follows the same order as 00000418: the key in both control
                // sets, then the DosKeybCodes and Nls\Locale values in both control sets. The key
                // steps run before component_Removed changes, which does not matter because key
                // steps do not read it.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Remove Key Registry 00010418 (CS2)
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00010418";
                // Matches the ControlSet002 key step for 00000418 with only the identifier in the
                // path changed.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F"
                });
                this.Remove_Process.Start();

                this.Remove_Process.WaitForExit();

                // Remove Value Registry 00010418
                this.component_Removed = "00010418";
                // component_Removed must already be 00010418 here; otherwise these value steps
                // would target the 00000418 values a second time.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F /V \"",
                    this.component_Removed,
                    "\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F /V \"",
                    this.component_Removed,
                    "\""
                });
                this.Remove_Process.Start();

                this.Remove_Process.WaitForExit();

                // Remove Value Registry 00010418
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F /V \"",
                    this.component_Removed,
                    "\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F /V \"",
                    this.component_Removed,
                    "\""
                });
                this.Remove_Process.Start();

                this.Remove_Process.WaitForExit();

                // Remove Key Registry 00020418 (CS1)
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00020418";
                // Third layout key, 00020418, handled in the same order again.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Remove Key Registry 00020418 (CS2)
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00020418";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F"
                });
                this.Remove_Process.Start();

                this.Remove_Process.WaitForExit();

                // Remove Value Registry 00020418
                this.component_Removed = "00020418";
                // component_Removed changed to 00020418 just before this step, so all four value
                // deletions below target that name.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F /V \"",
                    this.component_Removed,
                    "\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F /V \"",
                    this.component_Removed,
                    "\""
                });
                this.Remove_Process.Start();

                this.Remove_Process.WaitForExit();

                // Remove Value Registry 00020418
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                // Last Nls\Locale pair; after its ControlSet002 run the process object is closed.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F /V \"",
                    this.component_Removed,
                    "\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"",
                    this.folder_Removed,
                    "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                    this.folder_Removed,
                    "\" /F /V \"",
                    this.component_Removed,
                    "\""
                });
                this.Remove_Process.Start();

                // This final wait must finish before Close below frees the Process object's
                // resources; Close is reached only when every step ran without an exception.
                this.Remove_Process.WaitForExit();

                // Close
                this.Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // Any exception stops all remaining steps at once; deletions already carried out
                // stay in effect, as nothing here restores them.
                e = ex;
                text = string.Concat(new string[]
                {
                    text,
                    e.Message,
                    ""
                });
                // RemoverApply_Error is called without arguments, so it receives neither the
                // message in text nor which step failed.
                this.RemoverApply_Error();
            }
            // Placed after the try/catch, so totalCompo is reported as progress whether every step
            // finished or an exception cut the sequence short.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
