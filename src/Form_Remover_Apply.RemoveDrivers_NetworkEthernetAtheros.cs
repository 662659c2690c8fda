/*
 * Strips driver entries whose names contain the fragments netl1 or netl2 from a mounted Windows
 * image, and also from a second mounted boot image when ActivateBootMount is ticked. Each step
 * sets the shared fields component_Removed and folder_Removed, builds a command line for the
 * shared Remove_Process, starts it and waits, so the steps run one after another. Each command
 * finds matching directories, files or registry keys, makes the Administrators group
 * (S-1-5-32-544) their owner with full control through SetACL from Folder_Apps, and then deletes
 * them. File paths are rooted at WR8_MountFolder or WR8_MountBootFolder, while registry paths are
 * absolute HKLM keys. Progress is then reported with totalCompo, whether the steps finished or an
 * exception stopped them.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs the main image steps for netl1 and then netl2, then the boot image steps for the
        /// same pair. It takes no arguments and returns nothing, so its only effects are the
        /// deletions and the progress report at the end.
        /// </summary>
        void RemoveDrivers_NetworkEthernetAtheros()
        {
            // A single try covers every step, so an exception from any Start or WaitForExit skips
            // all later steps, including the boot image ones, and goes straight to the handler.
            try
            {
                // component_Removed is matched as a substring, not a full name. The DIR steps pass
                // it to findstr, and the WHERE and REG steps wrap it as *netl1*, so any directory,
                // file or key whose name contains it is removed.
                component_Removed = "netl1";

                // folder_Removed is reassigned before every step because each argument string
                // reads it when the string is built. A stale value would aim the command at the
                // previous folder.
                folder_Removed = @"Windows\winsxs";
                // DIR /A:D /B /S lists every directory below the quoted root as one full path per
                // line. The pipe is escaped as ^| so that it runs inside the FOR command instead
                // of splitting the outer line. findstr /C: keeps the lines that contain the
                // literal text, matching case-sensitively. FOR /F with tokens=* hands each whole
                // line, spaces included, to %X. For each path SetACL sets the owner, then adds a
                // full-control entry, recursing into containers and objects, and RD /S /Q removes
                // the tree.
                Remove_Process.StartInfo.Arguments = "/C FOR /F "+ '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                // Start returns at once and does not wait, so each step is followed by WaitForExit
                // and the next step begins only once this command has finished deleting.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
            
                // This is the same folder again, but this pass deletes loose files. Because it
                // runs after the directory pass, files inside directories already removed are
                // gone, and only matches elsewhere in winsxs remain.
                folder_Removed = @"Windows\winsxs";
                // WHERE /r searches the quoted root recursively for files that match the pattern,
                // built as * + component + *, which gives *netl1* on this pass, and prints their
                // full paths. The owner change comes before the full-control grant because, as
                // owner, the Administrators group can rewrite the access list even where the
                // current list denies it. DEL /F /Q /A:A then force-deletes quietly, selecting
                // files that carry the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F "+ '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' +  " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" +'"';
                Remove_Process.Start();
                // WaitForExit applies to the process started last on Remove_Process, so every
                // command is awaited right after it starts.
                Remove_Process.WaitForExit();

                // This step uses the directory form of the command, so whole matching folders
                // under FileRepository go at once. The later DriverStore file pass catches
                // matching files left elsewhere in DriverStore.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // The command text is written out again for every step, so a change to the pattern
                // has to be repeated in each copy, in both the main and the boot blocks.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Windows\Inf gets only the file form of the command, so a matching subfolder
                // there is not removed by this step.
                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" +'"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // Searching all of DriverStore covers FileRepository again. After the directory
                // pass, it finds only files that sat outside matched folders, or whose folder
                // names lacked the fragment.
                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" +'"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
            
                // Registry steps take no mount folder prefix, and the key path is used as given.
                // If the key does not exist, REG QUERY prints nothing to standard output and the
                // FOR loop does no work.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                // REG QUERY with /S /K /F searches subkeys recursively and matches only key names
                // against *netl1*; without /C the match ignores case. SetACL runs on each key with
                // -ot reg, and REG DELETE /F removes the key and its subtree without asking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F"; 
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Service keys whose names contain the fragment are removed under ControlSet001
                // only; no other control set is searched in this method.
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F"; 
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // DriverDatabase is the last of eight steps for netl1 on the main image. The same
                // eight steps run again, in the same order, for netl2 below.
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F"; 
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Every argument string built after this line picks up netl2, because each one
                // reads component_Removed when it is built. netl1 does not contain netl2, so the
                // first pass leaves the second fragment's names untouched.
                component_Removed = "netl2";

                // The netl2 block starts with the same winsxs directory pass, and its command text
                // differs from the netl1 one only through component_Removed.
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // Matching folders for netl2 in FileRepository are removed whole before the Inf
                // and DriverStore file passes that follow.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
            
                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & "+ Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" +'"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" +'"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
            
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                // REG QUERY reads the hive as it stands at this moment, so keys already deleted
                // for netl1 are not listed again; only keys containing netl2 are found.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F"; 
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F"; 
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F"; 
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close releases the resources tied to the last process started on Remove_Process,
                // once the eight netl2 steps on the main image have finished.
                Remove_Process.Close();

                // The boot image is processed only when ActivateBootMount is ticked. Otherwise the
                // method goes straight to the progress report.
                if (ActivateBootMount.Checked == true)
                {
                    // This resets the fragment to netl1, because the field still holds netl2 from
                    // the main image steps.
                    component_Removed = "netl1";

                    // The boot steps differ from the main ones. They remove matching directories
                    // under all of System32 instead of only FileRepository, they add
                    // winsxs\Manifests and the SideBySide\Winners key, and they root file paths at
                    // WR8_MountBootFolder.
                    folder_Removed = @"Windows\System32";
                    // With folder_Removed set to Windows\System32, the listed root becomes
                    // WR8_MountBootFolder followed by \Windows\System32. It is wrapped in quotes
                    // so that spaces in the mount path do not split it.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // This is the winsxs directory pass for the boot image. It starts only after
                    // the System32 directory pass has exited.
                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // DriverStore lies below System32, so this recursive file pass also reaches
                    // DriverStore, and the boot block has no separate DriverStore step.
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // In the boot block only Manifests gets a file pass inside winsxs, whereas the
                    // main image file pass covers all of winsxs.
                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // This path is spelled HKEY_LOCAL_MACHINE while the others use HKLM. REG
                    // accepts both forms, so the step behaves like the others.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F"; 
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // SideBySide\Winners is searched only in the boot block. Keys there whose
                    // names contain the fragment are removed along with their subkeys.
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F"; 
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F"; 
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // This is the ninth and last netl1 step on the boot image. The nine steps
                    // repeat in the same order for netl2 next.
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F"; 
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // This resets the fragment for the boot image's second round. The order of
                    // folders and keys matches the netl1 round above.
                    component_Removed = "netl2";

                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
            
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F"; 
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F"; 
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // This Close ends the boot block. When the box is unticked, the Close after
                    // the main image steps is the last call on Remove_Process in this method.
                    Remove_Process.Close();
                }
            }
            catch (Exception e)
            {
                string text = "" + e.Message + "";
                // RemoverApply_Error is called with no arguments, and execution then falls through
                // to the progress report, so a failed run still reports totalCompo.
                RemoverApply_Error();
            }
            // This line sits outside the try, so it runs after both success and a caught
            // exception. It reports totalCompo, which this method never changes, as the progress
            // value.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
