/*
 * Removes two storage-driver components, matched by the name fragments "iastorv" and "iastorav",
 * from the Windows image under WR8_MountFolder. When the boot-mount checkbox is ticked, it also
 * removes them from the image under WR8_MountBootFolder. Each step writes a command line into the
 * shared Remove_Process and starts it, and the shell then finds matching directories, files or
 * registry keys, takes ownership of each, grants full access and deletes it. The form fields
 * component_Removed and folder_Removed hold the current fragment and search root between steps,
 * and each Arguments string reads them at the moment it is built. Any exception ends the remaining
 * steps and goes to RemoverApply_Error, and progress is reported afterwards either way.
 */
using System;
using System.Media;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Principal;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs synchronously on the calling thread and returns after the last WaitForExit or after
        /// an exception. Steps are grouped into batches. Inside a batch, commands are started one
        /// after another with no waiting, and a WaitForExit ends each batch. WaitForExit waits on
        /// the process the object started last, so earlier commands of the same batch may still be
        /// running when the next batch begins.
        /// </summary>
        private void RemoveDrivers_StorageIntel()
        {
            // Everything sits in one try, so an exception from any Start skips every later step,
            // including the boot-image pass. Process.Start throws, for example, when the
            // executable named in StartInfo cannot be launched.
            try
            {
                // STORAGE INTEL IRST INF, SYS AND DLL REMOVE
                component_Removed = "iastorv";
                // This path is relative to the image root. Each command joins WR8_MountFolder, a
                // backslash and this value, so a mount folder C:\Mount gives
                // C:\Mount\Windows\System32\DriverStore\FileRepository.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // FOR /F with tokens=* and an empty delims hands each output line whole to %X, so
                // paths with spaces stay intact. DIR /A:D /B /S lists every subdirectory as a full
                // path, and the escaped ^| pipes that list into findstr inside the quoted FOR
                // command. findstr /C: keeps lines that contain the fragment as a literal,
                // case-sensitive string, so "iastorv" never matches a name that holds only
                // "iastorav". For each match, SetACL sets the owner and then adds a full-control
                // entry, recursing into the contents, before RD /S /Q removes the tree.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" ^| findstr /C:\"" + @"" + component_Removed + "\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
                // The command is started without waiting, and the next one is built and launched
                // at once, so this search and the WinSxS search below can run at the same time.
                // The whole path is tested, so subfolders of a matching folder match too, and once
                // the parent is gone their RD finds nothing.
                Remove_Process.Start();
                // STORAGE INTEL IRST INF, SYS AND DLL REMOVE
                folder_Removed = @"Windows\WinSxS";
                // The same directory pattern is applied to WinSxS. Only folder_Removed changes,
                // and component_Removed keeps its value from the step above.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" ^| findstr /C:\"" + @"" + component_Removed + "\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
                Remove_Process.Start();
                // Closes the directory batch, so the file searches below start only after the most
                // recently started directory command has exited.
                Remove_Process.WaitForExit();
                // STORAGE INTEL IRST INF, SYS AND DLL REMOVE
                folder_Removed = @"Windows\Inf";
                // WHERE /r lists every file under the root whose name fits *fragment*, one full
                // path per line, so this step targets single files rather than folders. DEL /F
                // also removes read-only files, /Q skips prompts, and /A:A limits deletion to
                // files that carry the archive attribute. When the root is missing or nothing
                // matches, WHERE writes nothing to standard output, so the loop body never runs.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" " + "\"*" + @"" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";
                Remove_Process.Start();
                // STORAGE INTEL IRST INF, SYS AND DLL REMOVE
                folder_Removed = @"Windows\System32\Drivers";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" " + "\"*" + @"" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";
                // The main image is searched only in System32\Drivers. The boot pass below
                // searches all of System32 instead.
                Remove_Process.Start();
                // STORAGE INTEL IRST INF, SYS AND DLL REMOVE
                folder_Removed = @"Windows\System32\DriverStore";
                // The DriverStore root includes FileRepository. Files inside folders the first
                // batch already removed no longer show up, so this step reaches matching files
                // elsewhere under DriverStore and in folders that were not removed.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" " + "\"*" + @"" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";
                Remove_Process.Start();
                // STORAGE INTEL IRST INF, SYS AND DLL REMOVE
                folder_Removed = @"Windows\WinSxS\Manifests";
                // Manifests lies under WinSxS, whose matching folders were handled earlier. This
                // step catches single manifest files whose names contain the fragment.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" " + "\"*" + @"" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";
                Remove_Process.Start();
                // Ends the file batch before the registry work starts.
                Remove_Process.WaitForExit();
                // STORAGE INTEL IRST REGISTRIES REMOVE
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S /K /F "*fragment*" searches key names recursively under the given
                // key and prints full key paths. FOR /F passes each path to SetACL with -ot reg,
                // and then REG DELETE /F removes the key without a prompt. The WR8_ keys must
                // exist under HKLM when this runs. If they do not, REG QUERY finds nothing and the
                // loop does nothing.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @"" + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                Remove_Process.Start();
                // STORAGE INTEL IRST REGISTRIES REMOVE
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                // Searches the Setup subtree of the same software key with the same pattern.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @"" + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                Remove_Process.Start();
                // STORAGE INTEL IRST REGISTRIES REMOVE
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                // Only ControlSet001 is searched. REG DELETE removes a key with all its subkeys,
                // so matching subkeys listed after their parent are already gone when their turn
                // comes.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @"" + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                Remove_Process.Start();
                // STORAGE INTEL IRST REGISTRIES REMOVE
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @"" + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                Remove_Process.Start();
                // Ends the iastorv pass. The iastorav pass below repeats the same four batches,
                // and this wait keeps it from starting while the last registry command is still
                // running.
                Remove_Process.WaitForExit();
                // STORAGE INTEL RST INF, SYS AND DLL REMOVE
                component_Removed = "iastorav";
                // From here the second pass runs with component_Removed set to "iastorav". Every
                // step mirrors the matching step of the first pass with only the fragment changed.
                // "iastorav" has an "a" between "iastor" and "v", so it is not a substring of
                // "iastorv" and the two passes match different names.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" ^| findstr /C:\"" + @"" + component_Removed + "\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
                Remove_Process.Start();
                // STORAGE INTEL RST INF, SYS AND DLL REMOVE
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" ^| findstr /C:\"" + @"" + component_Removed + "\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // STORAGE INTEL RST INF, SYS AND DLL REMOVE
                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" " + "\"*" + @"" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";
                Remove_Process.Start();
                // STORAGE INTEL RST INF, SYS AND DLL REMOVE
                folder_Removed = @"Windows\System32\Drivers";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" " + "\"*" + @"" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";
                Remove_Process.Start();
                // STORAGE INTEL RST INF, SYS AND DLL REMOVE
                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" " + "\"*" + @"" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";
                Remove_Process.Start();
                // STORAGE INTEL RST INF, SYS AND DLL REMOVE
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" " + "\"*" + @"" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";
                Remove_Process.Start();
                // Ends the iastorav file batch, so its registry deletions start only after the
                // last file command has exited.
                Remove_Process.WaitForExit();
                // STORAGE INTEL RST REGISTRIES REMOVE
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @"" + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                Remove_Process.Start();
                // STORAGE INTEL RST REGISTRIES REMOVE
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @"" + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                Remove_Process.Start();
                // STORAGE INTEL RST REGISTRIES REMOVE
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @"" + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                Remove_Process.Start();
                // STORAGE INTEL RST REGISTRIES REMOVE
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @"" + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                Remove_Process.Start();
                // Last wait for the main image. After it, no main-image command started by this
                // method is still tracked by Remove_Process.
                Remove_Process.WaitForExit();
                // Close releases the resources tied to the last started process. The Process
                // object and its StartInfo stay in place, and the boot block below starts new
                // commands with them.
                Remove_Process.Close();

                // The boot-image pass runs only when ActivateBootMount is checked; otherwise
                // control goes straight to the progress report. The checkbox is read at this
                // moment, so its state when execution reaches this line decides the outcome.
                if(ActivateBootMount.Checked == true) //only make on activated boot mount function
                {
                    // STORAGE INTEL IRST INF, SYS AND DLL REMOVE
                    component_Removed = "iastorv";
                    // In the boot image, directories are searched under all of System32, which
                    // includes DriverStore\FileRepository, rather than under FileRepository alone
                    // as in the main image.
                    folder_Removed = @"Windows\System32";
                    // The command has the same shape as the main-image directory step but is
                    // rooted at WR8_MountBootFolder. WR8_MountFolder is not used anywhere in this
                    // block.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" ^| findstr /C:\"" + @"" + component_Removed + "\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
                    Remove_Process.Start();
                    // STORAGE INTEL IRST INF, SYS AND DLL REMOVE
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" ^| findstr /C:\"" + @"" + component_Removed + "\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
                    Remove_Process.Start();
                    // Ends the boot directory batch before the file searches.
                    Remove_Process.WaitForExit();
                    // STORAGE INTEL IRST INF, SYS AND DLL REMOVE
                    folder_Removed = @"Windows\Inf";
                    // Uses the same WHERE and DEL pattern as the main image, rooted at the boot
                    // mount.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" " + "\"*" + @"" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";
                    Remove_Process.Start();
                    // STORAGE INTEL IRST INF, SYS AND DLL REMOVE
                    folder_Removed = @"Windows\System32";
                    // One System32-wide file search takes the place of the separate Drivers and
                    // DriverStore searches made on the main image.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" " + "\"*" + @"" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";
                    Remove_Process.Start();
                    // STORAGE INTEL IRST INF, SYS AND DLL REMOVE
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" " + "\"*" + @"" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // STORAGE INTEL IRST REGISTRIES REMOVE
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @"" + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                    Remove_Process.Start();
                    // STORAGE INTEL IRST REGISTRIES REMOVE
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @"" + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                    Remove_Process.Start();
                    // STORAGE INTEL IRST REGISTRIES REMOVE
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @"" + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                    Remove_Process.Start();
                    // STORAGE INTEL IRST REGISTRIES REMOVE
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @"" + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                    Remove_Process.Start();
                    // Ends the iastorv boot pass.
                    Remove_Process.WaitForExit();
                    // STORAGE INTEL RST INF, SYS AND DLL REMOVE
                    component_Removed = "iastorav";
                    // The iastorav boot pass mirrors the iastorv boot pass step for step, with
                    // only component_Removed changed.
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" ^| findstr /C:\"" + @"" + component_Removed + "\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
                    Remove_Process.Start();
                    // STORAGE INTEL RST INF, SYS AND DLL REMOVE
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" ^| findstr /C:\"" + @"" + component_Removed + "\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // STORAGE INTEL RST INF, SYS AND DLL REMOVE
                    folder_Removed = @"Windows\Inf";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" " + "\"*" + @"" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";
                    Remove_Process.Start();
                    // STORAGE INTEL RST INF, SYS AND DLL REMOVE
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" " + "\"*" + @"" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";
                    Remove_Process.Start();
                    // STORAGE INTEL RST INF, SYS AND DLL REMOVE
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"" + "\\" + @"" + folder_Removed + @"" + "\" " + "\"*" + @"" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // STORAGE INTEL RST REGISTRIES REMOVE
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @"" + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                    Remove_Process.Start();
                    // STORAGE INTEL RST REGISTRIES REMOVE
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @"" + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                    Remove_Process.Start();
                    // STORAGE INTEL RST REGISTRIES REMOVE
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @"" + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                    Remove_Process.Start();
                    // STORAGE INTEL RST REGISTRIES REMOVE
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @"" + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent & " + Folder_Apps + @"" + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent & REG DELETE " + "\"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Releases the process after the boot pass. When the checkbox is unchecked,
                    // the Close at the end of the main pass is the last one.
                    Remove_Process.Close();
                }
            }
            catch (Exception)
            {
                // Only exceptions raised in this method arrive here, such as a failure to launch a
                // process. Commands that fail inside the shell raise nothing, and ExitCode is
                // never read. The exception object is discarded, RemoverApply_Error handles the
                // reporting, and execution then falls through to the progress report.
                RemoverApply_Error();
            }
            // Runs after both the try and the catch, so totalCompo is reported whether the removal
            // finished or failed. The reported value is the field's current value, not a count
            // computed in this method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
