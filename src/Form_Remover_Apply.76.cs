/*
 * Strips four driver components out of a Windows image mounted at WR8_MountFolder and out of keys
 * under HKLM\WR8_Software and HKLM\WR8_System, by running cmd command lines through the shared
 * Remove_Process. Each method writes a component name into component_Removed and a search root
 * into folder_Removed, then builds a FOR /F loop that lists matching folders, files or registry
 * keys. For each hit, the loop runs the ACL tool from Folder_Apps to take ownership and grant full
 * control before RD, DEL or REG DELETE removes the item. Commands run one after another because
 * every Start is followed by WaitForExit, and their exit codes and output are never examined; only
 * a .NET exception reaches RemoverApply_Error. Every method ends by reporting totalCompo on
 * bGW_RemoverApply, even after an error.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        // delete driver _prnrccl
        private void RemoveDrivers_PrinterRicoh()
        {
            // Each driver is removed in two passes. Step 1 uses the underscore-prefixed name and
            // clears WinSxS plus the SideBySide and DriverDatabase keys, but DriverDatabase takes
            // the bare name, since its package keys start with it. Step 2 uses the bare name
            // and clears the driver store and Inf. Every command first makes S-1-5-32-544, the
            // built-in Administrators group, the owner, then grants it full control, then deletes.
            string error = null;
            Exception e = null;

            try
            {
                // step 1
                component_Removed = "_prnrccl";
                folder_Removed = @"Windows\WinSxS";
                // Start returns at once, so each command is waited on before the next. Arguments is
                // read at each Start, which is why it is reassigned before every call. A single %
                // in %X works because this runs through cmd /C rather than from a batch file. The
                // ^ keeps the pipe inside the FOR's own command instead of the outer cmd.
                // "tokens=* delims= " keeps each whole line, so paths with spaces stay intact.
                // With WR8_MountFolder = C:\Mount, the DIR root becomes "C:\Mount\Windows\WinSxS".
                // Ownership is set before the ACE because owning the object is what allows its
                // DACL to be rewritten. The & joins run each part whatever the previous one
                // returned. RD is issued twice on the same path.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // If cmd cannot be launched, Start throws and control jumps to the catch block,
                // skipping every later command of this method.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS";
                // WHERE /r searches the tree recursively and prints the full path of each matching
                // file; the pattern here becomes "*_prnrccl*", so a file named x_prnrccl.y
                // anywhere below WinSxS is listed. DEL /A:A selects only files that carry the
                // archive attribute, and /F lets it remove read-only ones.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S /K /F walks every subkey of Winners and prints the full path of
                // each key whose name matches the wildcard; /K limits matching to key names, so
                // values and data are not searched. If the key does not exist, the error goes to
                // stderr, which FOR /F does not read, so the loop runs zero times.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This runs after the WinSxS and SideBySide commands above have finished.
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // TrimStart('_') removes every leading underscore: "_prnrccl" becomes "prnrccl",
                // giving the pattern "*prnrccl*" here, while the two WinSxS commands and the
                // Winners query above use "*_prnrccl*".
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed.TrimStart('_') + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // This waits for the process started last, so no command of this step is still
                // running when step 2 begins.
                Remove_Process.WaitForExit();

                // step 2
                component_Removed = "prnrccl";
                // Step 2 drops the underscore by assignment rather than by TrimStart, so all three
                // commands below match the bare name. folder_Removed is relative to
                // WR8_MountFolder for the file commands but an absolute HKLM path for the REG
                // commands.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // findstr compares case-sensitively against the whole path that DIR prints,
                // including WR8_MountFolder. A folder therefore matches when prnrccl appears in
                // its own name or in any folder above it, and subfolders of a matched folder are
                // listed too.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                 
                folder_Removed = @"Windows\Inf";
                // Every file below Windows\Inf whose name contains prnrccl and has the archive
                // attribute is owned, opened up and deleted, one file per loop iteration.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                // WHERE /r over DriverStore also walks FileRepository, after the RD command above
                // has finished.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // Once this returns, the Close below releases the resources held for the last cmd
                // run; it sits inside try, so an earlier exception skips it.
                Remove_Process.WaitForExit();

                // Cleanup
                Remove_Process.Close();                
            }
            catch (Exception Ex)
            {
                e = Ex;
                error = "" + e.Message + "";
                // Any exception from Start or WaitForExit lands here, and the commands after the
                // failing one are not run. The message is copied into error, and
                // RemoverApply_Error is called without arguments.
                RemoverApply_Error();
            }
            // This call sits outside the try block, so it runs after success and after a handled
            // exception alike; the value passed is totalCompo, not a count of what was removed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }


        // delete driver _prnsacl
        private void RemoveDrivers_PrinterSamsung()
        {
            string error = null;
            Exception e = null;

            try
            {
                // step 1
                component_Removed = "_prnsacl";
                // The sequence matches the method above with component "_prnsacl". The order
                // matters: the bare-name DriverStore sweep in step 2 starts only after the WinSxS
                // folders and files and both registry searches are done.
                folder_Removed = @"Windows\WinSxS";
                // Example: with WR8_MountFolder "D:\Img", the inner listing is DIR /A:D /B /S
                // "D:\Img\Windows\WinSxS" piped to findstr /C:"_prnsacl". Each printed folder then
                // goes through the owner command, the ACE command and two RD calls in turn.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS";
                // If no file matches, WHERE prints nothing to stdout and the DO part never runs.
                // WaitForExit still returns normally, so the method cannot tell an empty search
                // from a successful delete.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // -ot reg tells the ACL tool that %X is a registry key, and -rec cont_obj applies
                // owner and ACE to all its subkeys as well. REG DELETE /F then removes the key
                // with its whole subtree and no prompt.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // The pattern here is "*prnsacl*", so any key below DriverDatabase whose name
                // contains prnsacl is matched, whether or not an underscore precedes it.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed.TrimStart('_') + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // This waits on the DriverDatabase query. The three commands started before it
                // have already been waited on.
                Remove_Process.WaitForExit();

                // step 2
                component_Removed = "prnsacl";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // The same DIR and findstr listing as in step 1, now rooted at FileRepository and
                // filtering on "prnsacl" without the underscore.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                                 
                folder_Removed = @"Windows\Inf";
                // Because folder_Removed was just reassigned, this WHERE is rooted at Windows\Inf;
                // reusing the previous value would search FileRepository again instead.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                // This pass runs after the RD step on FileRepository, so it removes matching files
                // outside the folders that step already deleted, anywhere else under DriverStore.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                                                
                Remove_Process.WaitForExit();

                // Cleanup
                Remove_Process.Close();
            }
            catch (Exception Ex)
            {
                e = Ex;
                error = "" + e.Message + "";
                // A failure in step 1 also skips every step 2 command for this component, because
                // the single try wraps both passes.
                RemoverApply_Error();
            }
            // Each method reports the current totalCompo, and none of them changes it, so
            // consecutive calls report the same number.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }


        // delete driver _wiasa00
        private void RemoveDrivers_ScannerSamsung()
        {
            string error = null;
            Exception e = null;

            try
            {
                // step 1
                component_Removed = "_wiasa00";
                folder_Removed = @"Windows\WinSxS";
                // Same two-pass layout with "_wiasa00". DIR /A:D lists directories only, so files
                // whose names contain the string are left to the WHERE command that follows.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\WinSxS";
                // This uses the same WinSxS root as the DIR pass, but WHERE lists files instead of
                // folders; files inside folders removed a moment ago are no longer found.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // SideBySide\Winners is searched with the underscored pattern "*_wiasa00*", so a
                // key containing wiasa00 without the leading underscore is not matched here.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // After TrimStart the pattern is "*wiasa00*", so this query also matches keys that
                // the underscored Winners pattern would miss.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed.TrimStart('_') + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // step 2
                component_Removed = "wiasa00";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // RD /S removes the folder with all its contents, and /Q skips the confirmation. A
                // path that is already gone makes RD print an error to stderr, which is not
                // captured.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                                 
                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                // Files under DriverStore whose names contain wiasa00 are deleted here, including
                // any that sit directly in DriverStore rather than in FileRepository.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Cleanup
                Remove_Process.Close();
            }
            catch (Exception Ex)
            {
                e = Ex;
                error = "" + e.Message + "";
                // The catch covers both steps, so an exception anywhere leaves the image partly
                // cleaned for this component, with the later commands not run.
                RemoverApply_Error();
            }
            // Progress is reported here whether the try block finished or was cut short by an
            // exception.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // delete driver _prntscl
        private void RemoveDrivers_PrinterToshiba()
        {
            string error = null;
            Exception e = null;

            try
            {
                // step 1
                component_Removed = "_prntscl";
                folder_Removed = @"Windows\WinSxS";
                // Component "_prntscl" goes through the same pipeline. The & separators let the RD
                // calls run even if the ACL tool fails on a folder, and -silent keeps the tool
                // from printing status for each object.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                 
                folder_Removed = @"Windows\WinSxS";
                // The WHERE pattern here is "*_prntscl*", rooted at the mounted Windows\WinSxS, so
                // only names containing the underscored form are deleted in this pass.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Keys found under Winners get owner and full control recursively through -rec
                // cont_obj before REG DELETE removes them.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // Keys under DriverDatabase whose names contain prntscl are taken over and
                // deleted with /F, without a prompt.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed.TrimStart('_') + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                                
                Remove_Process.WaitForExit();

                // step 2
                component_Removed = "prntscl";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // component_Removed is reassigned to the bare name, so folders under
                // FileRepository whose path contains prntscl are matched, with or without an
                // underscore before it.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                 
                folder_Removed = @"Windows\Inf";
                // The Inf search uses "*prntscl*" with the archive-attribute filter, the same as
                // the other three methods use for their own names.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";
                // This is the last command of the method; after its WaitForExit, Close runs and
                // the method reports progress.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                                                
                Remove_Process.WaitForExit();

                // Cleanup
                Remove_Process.Close();
            }
            catch (Exception Ex)
            {
                e = Ex;
                error = "" + e.Message + "";
                // Only exceptions raised in .NET reach this handler; a command that cmd runs but
                // that fails, such as RD on a locked folder, does not.
                RemoverApply_Error();
            }
            // Reached after the catch too, so the caller always gets one progress report per
            // method call unless RemoverApply_Error throws.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
