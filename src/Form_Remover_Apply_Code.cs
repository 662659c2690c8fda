/*
 * Strips every file, folder and registry key whose name contains one component string from a
 * Windows image mounted at WR8_MountFolder, and also from a second image at WR8_MountBootFolder
 * when ActivateBootMount is checked. For each target location it writes a command-shell line into
 * the shared Remove_Process start info and starts it. The passes run in three groups: recursive
 * folder passes, then recursive file passes, then registry key passes. Each match is first handed
 * to SetACL, which gives BUILTIN\Administrators ownership and full control, and is then deleted.
 * The form fields component_Removed and folder_Removed carry the current target between steps, a
 * WaitForExit ends each group, and progress is reported on bGW_RemoverApply at the end whether or
 * not an error occurred.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every pass reuses one Process object: setting StartInfo.Arguments and calling Start
        /// launches a new shell each time, so a pass started without a wait may still be running
        /// when the next begins; each WaitForExit waits for the shell started just before it.
        /// </summary>
        private void RemoveDrivers_StorageIntel()
        {
            // firstCheck is true and never changes, so the test further down amounts to
            // ActivateBootMount.Checked being true.
            bool firstCheck = true;
            // E and txtINFO are only filled in by the catch block.
            Exception E = null;
            string txtINFO = null;
            try
            {
                // Matched as a substring: findstr /C: treats it as a literal, case-sensitive
                // string, while the WHERE and REG patterns wrap it as *iastorv* and ignore case.
                component_Removed = "iastorv";
                // Relative to the mount, since each path is built as WR8_MountFolder + "\" +
                // folder_Removed.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // Folder pass, e.g. with WR8_MountFolder = D:\Mount: DIR /A:D /B /S
                // "D:\Mount\Windows\System32\DriverStore\FileRepository" piped to findstr, where ^
                // keeps the pipe inside the quoted FOR command. tokens=* with a space delimiter
                // keeps each full path, spaces included, in %X. SetACL sets owner S-1-5-32-544,
                // then grants it full control, recursively; RD /S /Q then deletes the tree, issued
                // twice. The & separators run each step even if the previous one failed.
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + "\"tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " ^| " + "findstr /C:" + "\"" + component_Removed + "\"" + "'" + ") DO " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                // Not waited on; this shell may still be running while the winsxs pass starts.
                Remove_Process.Start();
                folder_Removed = "Windows\\winsxs";
                // Same folder pass over the whole winsxs tree.
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + "\"tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " ^| " + "findstr /C:" + "\"" + component_Removed + "\"" + "'" + ") DO " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                // Waits for the winsxs shell before the file passes begin.
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\Inf";
                // File pass: WHERE /r walks the folder tree for file names matching *iastorv* and
                // prints full paths, one per %X. After SetACL takes ownership and grants full
                // control, DEL /F /Q /A:A removes the file, forcing read-only ones; /A:A limits it
                // to files with the archive attribute, so a match without that attribute stays in
                // place.
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + "\"tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                // Same file pass over System32\Drivers, again started without a wait.
                folder_Removed = "Windows\\System32\\Drivers";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + "\"tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                // Searches the whole DriverStore tree, which includes the FileRepository folder
                // handled by the first folder pass.
                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + "\"tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + "\"tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                Remove_Process.Start();
                // Waits for the Manifests shell before the registry passes begin.
                Remove_Process.WaitForExit();
                // Registry paths are used as given, not joined with the mount folder; they name
                // keys under HKLM called WR8_Software and WR8_System.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Registry pass: REG QUERY /S /K /F "*iastorv*" searches subkey names only,
                // recursively, and prints each full key path into %X. SetACL runs with -ot reg to
                // take ownership and grant full control on the key and its subtree, then REG
                // DELETE /F removes it without a prompt.
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + "\"tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "')" + " DO " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + "\"tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "')" + " DO " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                // ControlSet001 is the only control set searched.
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + "\"tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "')" + " DO " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + "\"tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "')" + " DO " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                // Waits for the DriverDatabase shell; Close then releases the Process object's
                // resources before the boot-image passes reuse it.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
                // Runs only when ActivateBootMount is checked; otherwise only the main image is
                // cleaned.
                if (ActivateBootMount.Checked == firstCheck)
                {
                    component_Removed = "iastorv";
                    // The boot-image folder pass starts from all of System32 under
                    // WR8_MountBootFolder, not from the driver repository.
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + "\"tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + @"\" + folder_Removed + "\"" + " ^| " + "findstr /C:" + "\"" + component_Removed + "\"" + "'" + ") DO " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + "\"tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + @"\" + folder_Removed + "\"" + " ^| " + "findstr /C:" + "\"" + component_Removed + "\"" + "'" + ") DO " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    // Waits for the boot winsxs shell before its file passes.
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\Inf";
                    Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + "\"tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountBootFolder + @"\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    // One System32 file pass here covers what the main image split into Drivers
                    // and DriverStore.
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + "\"tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountBootFolder + @"\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + "\"tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountBootFolder + @"\" + folder_Removed + "\"" + " " + "\"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Written with the long root name; REG accepts HKEY_LOCAL_MACHINE and HKLM
                    // alike. Boot keys sit under WR8_Boot_Software and WR8_Boot_System.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + "\"tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "')" + " DO " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + "\"tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "')" + " DO " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + "\"tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "')" + " DO " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = "/C " + "FOR /F " + "\"tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "')" + " DO " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    Remove_Process.Start();
                    // Same wait-then-Close step as at the end of the main-image passes.
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // Keeps the exception, and txtINFO its message text.
                E = ex;
                txtINFO = "" + E.Message + "";
                // An exception thrown by any Start skips every remaining pass, including the
                // boot-image ones.
                RemoverApply_Error();
            }
            // Outside the try, so totalCompo is reported whether the passes completed or an
            // exception was handled.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
