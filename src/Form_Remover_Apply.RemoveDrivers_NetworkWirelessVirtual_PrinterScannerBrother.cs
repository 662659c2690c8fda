/*
 * Deletes three driver sets from a Windows image mounted under WR8_MountFolder and from registry
 * keys under HKLM\WR8_Software and HKLM\WR8_System: a virtual wireless set of three components, a
 * printer driver and a scanner driver. Each method sets the shared fields component_Removed and
 * folder_Removed, builds a cmd command line into the shared Remove_Process, starts it and mostly
 * waits for it, then moves to the next folder or key. Every command lists matching paths or keys,
 * makes the Administrators group (S-1-5-32-544) their owner with full control through SetACL.exe
 * in Folder_Apps, and then deletes them. An exception goes to RemoverApply_Error, and each method
 * then reports totalCompo to bGW_RemoverApply whether or not a step failed.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        // FUNCTIONS

        // NETWORK WITH SPECIAL DRIVERS

        // NETWORK WIRELESS VIRTUAL WITH DRIVERS

        void RemoveDrivers_NetworkWirelessVirtual()
        {
            string errorMessage = null;
            Exception e = null;
            // An exception from any Start or WaitForExit skips every later step and the Close call
            // and goes straight to the catch block; steps already run are not undone.
            try
            {
                // Remove Driver

                component_Removed = @"vwifibus";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // FOR /F captures the full output of DIR /A:D /B /S (every subfolder as an
                // absolute path), filtered by findstr /C, a literal substring match on the whole
                // path, and runs the DO part once per line; tokens=* with an empty delimiter keeps
                // paths with spaces whole. The ^ escapes the pipe so it belongs to the inner
                // command. For each path SetACL sets the owner and a full-control ACE recursively
                // (-rec cont_obj), then RD /S /Q removes the tree. The commands are joined with &,
                // so each runs even if the one before fails.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");

                // Since the list is captured before the loop body runs, subfolders of an already
                // removed match are still visited; RD on them just fails and the loop goes on.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // WinSxS Paths

                folder_Removed = @"Windows\WinSxS";
                // Same directory pass over all of WinSxS, which includes WinSxS\Manifests; only
                // folders are handled here, and files in Manifests are left to the WHERE pass
                // further down.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");

                Remove_Process.Start();
                // WaitForExit waits only for the cmd started most recently. The FileRepository cmd
                // started above was already waited on.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                // Files, not folders, from here on: WHERE /r walks the folder recursively and
                // prints full paths of files whose names match *vwifibus*. With WR8_MountFolder =
                // C:\Mount the inner command reads WHERE /r "C:\Mount\Windows\Inf" "*vwifibus*".
                // When nothing matches, WHERE writes its message to stderr, which FOR /F does not
                // read, so the loop body runs zero times.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\Drivers";
                // Same file pass over System32\Drivers, run only for vwifibus in this method. DEL
                // /F /Q /A:A deletes without a prompt, forces read-only files, and selects only
                // files that carry the archive attribute, so a match without that attribute stays
                // in place.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                // Walks all of DriverStore recursively, FileRepository included, so it reaches
                // files matching the name that the folder pass did not remove, for example files
                // inside folders whose own paths did not contain the component.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS\Manifests";
                // File pass over WinSxS\Manifests; the WinSxS step above acted only on
                // directories, so matching manifest files are deleted here.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Registry pass: REG QUERY /S /K /F lists every subkey of the Winners key whose
                // name matches *vwifibus*, as full key paths; each goes through SetACL with -ot
                // reg and is then removed, with its subkeys, by REG DELETE /F without a prompt.
                // The key path is not joined with WR8_MountFolder, so it is looked up in the
                // registry as it stands; if it is absent, REG QUERY reports on stderr and nothing
                // is deleted.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                // Same registry pass over ControlSet001\Services, run only for vwifibus; a
                // matching service key is deleted together with all its subkeys and values.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Repeat changing the component name

                component_Removed = @"netvwififlt";
                // Remove Driver

                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // Second pass, for netvwififlt: the same FileRepository, WinSxS, Inf, DriverStore,
                // Manifests and Winners steps as the first pass, without the System32\Drivers and
                // Services steps.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // WinSxS Paths

                folder_Removed = @"Windows\WinSxS";
                // Directory scan of WinSxS for netvwififlt; as in the first pass, findstr matches
                // the text anywhere in the full path, so folders below a matching folder are
                // listed as well.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                // Files under Windows\Inf whose names match *netvwififlt* are taken over and
                // deleted, subject to the /A:A filter.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Last step of the netvwififlt pass; the next assignment to component_Removed
                // starts the netvwifimp pass with the same list of steps.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Repeat changing the component name

                component_Removed = @"netvwifimp";
                // Remove Driver

                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // Third pass, for netvwifimp, starting with FileRepository folders whose paths
                // contain that text.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // WinSxS Paths

                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                // Inf files whose names match *netvwifimp*; the WHERE pattern matches the text
                // anywhere in the name, not just at the start.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Winners subkeys matching *netvwifimp*; this is the final cmd of the method, and
                // no Services step follows for this component.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");

                Remove_Process.Start();
                // Once this last cmd has exited, Close releases the resources held by
                // Remove_Process before the progress report.
                Remove_Process.WaitForExit();

                // Close the process without error

                Remove_Process.Close();

            }
            catch (Exception ex)
            {
                // Reached only on failure; the remaining steps and Close are skipped, but control
                // still falls through to the progress report below.
                e = ex;
                errorMessage = (@"" + e.Message + @"");
                RemoverApply_Error();
            }

            // Progress bar

            bGW_RemoverApply.ReportProgress(totalCompo);

            // EXIT OF FUNCTION

        }

        // PRINTER WITH BROTHER DRIVERS

        void RemoveDrivers_PrinterBrother()
        {
            // Removes the printer driver in two passes. "_prnbrcl" covers WinSxS and the Winners
            // key, and "prnbrcl" covers DriverDatabase, FileRepository, Inf and DriverStore.
            string errorMessage = null;
            Exception e = null;
            // A failing Start or WaitForExit leaves the later steps undone and jumps to the catch
            // block.
            try
            {
                // Remove Driver

                component_Removed = @"_prnbrcl";
                // WinSxS Paths

                folder_Removed = @"Windows\WinSxS";
                // Directory scan of WinSxS for the literal text _prnbrcl; with the leading
                // underscore, a path is selected only where that text follows an underscore.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS";
                // Second pass over the same WinSxS tree, this time for files: WHERE /r matches
                // file names against *_prnbrcl*, which reaches manifests and other files in
                // folders the directory pass did not select.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Winners subkeys whose names match *_prnbrcl* are taken over by the
                // Administrators group and deleted together with their subkeys.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // TrimStart('_') returns a new string without the leading underscores, so this
                // query gets "prnbrcl" while component_Removed itself still holds "_prnbrcl".
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // DriverDatabase keys come from the hive at HKLM\WR8_System. Any key whose name
                // holds the bare "prnbrcl" is taken over and deleted.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed.TrimStart('_') + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Repeat changing the component name

                component_Removed = @"prnbrcl";
                // Remove Driver

                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // Second pass with the bare name: FileRepository folders whose paths contain
                // prnbrcl anywhere are taken over and removed with RD /S /Q.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                // Files under Windows\Inf whose names match *prnbrcl* are deleted, subject to the
                // /A:A archive-attribute filter.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                // Recursive file pass over all of DriverStore, reaching files that still match
                // after the FileRepository folders were removed.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");

                Remove_Process.Start();
                // Each cmd is waited on before the next starts, so none is still running when
                // Close is called.
                Remove_Process.WaitForExit();

                // Close the process without error

                Remove_Process.Close();

            }
            catch (Exception ex)
            {
                e = ex;
                errorMessage = (@"" + e.Message + @"");
                RemoverApply_Error();
            }

            // Progress bar

            bGW_RemoverApply.ReportProgress(totalCompo);

            // EXIT OF FUNCTION

        }

        // SCANNER WITH BROTHER DRIVERS

        void RemoveDrivers_ScannerBrother()
        {
            // Removes the scanner driver the same way as the printer, in two passes.
            // "_wiabr00b.inf" covers WinSxS and the Winners key, "wiabr00b.inf" covers
            // DriverDatabase, and "wiabr00b" covers FileRepository, Inf and DriverStore.
            string errorMessage = null;
            Exception e = null;
            // An exception from any Start or WaitForExit skips the rest, including Close, and goes
            // to the catch block.
            try
            {
                // Remove Driver

                component_Removed = @"_wiabr00b.inf";
                // WinSxS Paths

                folder_Removed = @"Windows\WinSxS";
                // Directory scan of WinSxS for the literal text _wiabr00b.inf; findstr /C treats
                // the dot as a plain character, so only paths containing exactly that text are
                // selected.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");

                Remove_Process.Start();

                folder_Removed = @"Windows\WinSxS";
                // File pass over the same tree with the pattern *_wiabr00b.inf*, so a file name
                // has to contain the underscore, the stem and the .inf text in that order to
                // match.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");

                Remove_Process.Start();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Winners subkeys whose names match *_wiabr00b.inf* are taken over and deleted
                // with their subkeys.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");

                Remove_Process.Start();

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // TrimStart turns "_wiabr00b.inf" into "wiabr00b.inf" for this query only, so
                // DriverDatabase keys match *wiabr00b.inf* without the underscore.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed.TrimStart('_') + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");

                Remove_Process.Start();
                // WaitForExit applies to the cmd started for the DriverDatabase query, the most
                // recent one.
                Remove_Process.WaitForExit();

                // Repeat changing the component name

                component_Removed = @"wiabr00b";
                // Remove Driver

                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // The bare stem "wiabr00b" without .inf, so FileRepository folders whose paths
                // contain wiabr00b in any form are removed.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");

                Remove_Process.Start();

                folder_Removed = @"Windows\Inf";
                // Inf files matching *wiabr00b*, which covers the .inf file and any other file
                // with that text in its name.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");

                Remove_Process.Start();

                folder_Removed = @"Windows\System32\DriverStore";
                // Recursive file pass over all of DriverStore for names matching *wiabr00b*.
                Remove_Process.StartInfo.Arguments = (@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");

                Remove_Process.Start();
                // Waits for the DriverStore cmd, the most recently started one, before Close.
                Remove_Process.WaitForExit();

                // Close the process without error

                Remove_Process.Close();

            }
            catch (Exception ex)
            {
                // Reached only on failure; Close is skipped, and the progress report below still
                // runs.
                e = ex;
                errorMessage = (@"" + e.Message + @"");
                RemoverApply_Error();
            }

            // Progress bar

            bGW_RemoverApply.ReportProgress(totalCompo);

            // EXIT OF FUNCTION

        }
    }
}
