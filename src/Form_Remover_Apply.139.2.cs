/*
 * Removes the traces of three Chinese keyboard layouts from a Windows image mounted at
 * WR8_MountFolder, and from its registry hives loaded under HKEY_LOCAL_MACHINE as WR8_Software and
 * WR8_System. Each method writes the shared fields component_Removed and folder_Removed, builds a
 * command line from them into Remove_Process.StartInfo.Arguments, and starts that same Process
 * object again. Only Arguments changes between runs, so the rest of StartInfo must already be set.
 * Every target first gets its owner set to the built-in Administrators group (S-1-5-32-544) and a
 * full-control entry through SetACL.exe from Folder_Apps, and is then deleted. Exceptions go to
 * RemoverApply_Error, and each method ends by reporting totalCompo to bGW_RemoverApply.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        // Remove Keyboards_zhHK
        private void RemoveKeyboards_zhHK()
                {
                    // Errores and Ex are only filled inside the catch below; this void method
                    // returns neither of them.
                    string Errores = ""; // Error capturing string.
                    Exception Ex = null;
            
                    try
                    {
                        // File 1
                        component_Removed = "0c04_";
                        // This path is relative to the image root; the command below puts a
                        // backslash between WR8_MountFolder and this path.
                        folder_Removed = @"Windows\winsxs\Manifests";
                        // FOR /F with tokens=* reads each output line of WHERE as one whole path,
                        // so paths with spaces stay intact. WHERE /r searches the folder
                        // recursively for names matching the pattern. With component_Removed
                        // "0c04_", the search is WHERE /r on WR8_MountFolder plus
                        // \Windows\winsxs\Manifests for "*0c04_*". For each hit, SetACL sets the
                        // owner, a second SetACL call adds full control, and DEL removes the file.
                        // The steps are joined with &, so DEL runs even when a SetACL step fails.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        // DEL's /A:A switch limits deletion to files that have the archive
                        // attribute set. %X has a single percent sign, which is the form FOR takes
                        // on a command line rather than in a batch file.
                        Remove_Process.Start();

                        // File 2
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                        // This is the registry form of the same loop. REG QUERY with /S /K /F
                        // searches only key names, recursively below PackageDetect, for *0c04_*.
                        // Each returned line is passed to SetACL with -ot reg and then to REG
                        // DELETE /F, which removes the key without prompting. The path resolves
                        // only if the software hive is loaded as WR8_Software.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        Remove_Process.Start();

                        // File 3
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                        // This is the same key search and delete, applied below
                        // SideBySide\Winners.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        Remove_Process.Start();
                        // WaitForExit applies to the process most recently started on
                        // Remove_Process, which here is the Winners query.
                        Remove_Process.WaitForExit();

                        // Registries
                        // Registry 0c04 
                        // WR8_System Online (Offline) -> HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000c04
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000c04";
                        // The key path is fixed here, so no FOR loop is needed. SetACL with -rec
                        // cont_obj applies the owner and full control to the key and to everything
                        // below it. REG DELETE /F without /V then removes the whole 00000c04 key
                        // under Keyboard Layouts.
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        Remove_Process.Start();
                        // WR8_System Online (Offline) -> HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00000c04
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00000c04";
                        // This repeats the step for ControlSet002, so both control sets in the
                        // image's system hive lose the layout key.
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Registry 00000c04 
                        component_Removed = "00000c04";
                        // WR8_System Online (Offline) -> HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                        // From here on, component_Removed is a value name, not a search pattern.
                        // REG DELETE with /V removes only the value named 00000c04 from
                        // DosKeybCodes and leaves the key in place. SetACL still recurses over the
                        // whole DosKeybCodes key before the deletion.
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        // WR8_System Online (Offline) -> HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                        // This is the same value removal in ControlSet002's DosKeybCodes key.
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Registry 00000c04
                        // WR8_System Online (Offline) -> HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                        // This removes the same value from Nls\Locale. It relies on
                        // component_Removed still holding 00000c04 from the assignment above, so
                        // that assignment must come first.
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        // WR8_System Online (Offline) -> HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Close frees the resources held by Remove_Process. It is reached only
                        // when no step above threw an exception.
                        Remove_Process.Close();
                    }
                    catch (Exception ex)
                    {
                        Ex = ex;
                        Errores = Errores + ex.Message + "";
                        // Only .NET exceptions reach this handler, for example when Start fails.
                        // The commands' exit codes are never read, so a SetACL, DEL or REG step
                        // that fails inside the command line does not come here.
                        RemoverApply_Error();

                        // Continue
                    }

                    // This runs after both a normal finish and a caught error, and passes
                    // totalCompo as the progress value.
                    bGW_RemoverApply.ReportProgress(totalCompo);
                }


        // Remove Keyboards_zhCN
        private void RemoveKeyboards_zhCN()
                {
                    string Errores = ""; // Error capturing string.
                    Exception Ex = null;

                    try
                    {
                        // File 1
                        component_Removed = "0804_";
                        // Here the whole winsxs folder is searched for directories, not just a
                        // subfolder for files.
                        folder_Removed = @"Windows\winsxs";
                        // DIR /A:D /B /S lists every directory below the folder as one full path
                        // per line. The pipe is written ^| so that it stays inside FOR's quoted
                        // inner command and does not split the outer command line. findstr /C:
                        // keeps each line that contains "0804_" as literal text anywhere in the
                        // path, including in a parent folder's name. A single SetACL call carries
                        // both the setowner and the ace action. RD /S /Q then removes the
                        // directory tree without prompting.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                        Remove_Process.Start();
                        // Waiting here lets the directory removal finish before the FileMaps and
                        // Manifests searches run against the same tree.
                        Remove_Process.WaitForExit();

                        // File 2
                        folder_Removed = @"Windows\winsxs\FileMaps";
                        // This is the file search and delete from the Manifests step, here in
                        // FileMaps. With "0804_", the pattern becomes *0804_*.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // File 3
                        folder_Removed = @"Windows\winsxs\Manifests";
                        // This is the same pattern applied to the Manifests folder.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // File 4
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                        // Key names below PackageDetect that contain 0804_ are found recursively,
                        // given Administrators ownership and full control, and deleted.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // File 5
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                        // This is the same key search below SideBySide\Winners, still using the
                        // 0804_ pattern.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        Remove_Process.Start();
                        // Each of the five commands is awaited before the next one starts; this
                        // waits for the last one.
                        Remove_Process.WaitForExit();

                        // Registries
                        // Registry 0804
                        // WR8_System Online (Offline) -> HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000804
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000804";
                        // This deletes the whole 00000804 key under Keyboard Layouts in
                        // ControlSet001. ControlSet002 follows.
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        // WR8_System Online (Offline) -> HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00000804
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00000804";
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Registry 00000804 
                        component_Removed = "00000804";
                        // WR8_System Online (Offline) -> HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                        // Because of /V "00000804", only that value leaves DosKeybCodes; the key
                        // and its other values stay.
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        // WR8_System Online (Offline) -> HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Registry 00000804 
                        // WR8_System Online (Offline) -> HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                        // This removes the value named 00000804 from Nls\Locale in ControlSet001,
                        // then in ControlSet002 on the next step.
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        // WR8_System Online (Offline) -> HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Like the handler above, this is reached only on a run with no exception.
                        // The catch path continues straight to the progress report.
                        Remove_Process.Close();
                    }
                    catch (Exception ex)
                    {
                        Ex = ex;
                        Errores = Errores + ex.Message + "";
                        // Failures inside the command lines do not land here, because no exit code
                        // is checked.
                        RemoverApply_Error();

                        // Continue
                    }

                    // The progress value reported is totalCompo, whether the steps above completed
                    // or an exception was caught.
                    bGW_RemoverApply.ReportProgress(totalCompo);
                }


        // Remove Keyboards_zhTW
        private void RemoveKeyboards_zhTW()
        {
            string Errores = ""; // Error capturing string.
            Exception Ex = null;

            try
            {
                // File 1
                component_Removed = "0404_";
                // The 0404_ pattern is used for the winsxs, FileMaps, Manifests, PackageDetect and
                // Winners steps until component_Removed is reassigned below.
                folder_Removed = @"Windows\winsxs";
                // This is the same directory sweep as for 0804_. Every directory under winsxs
                // whose full path contains 0404_ gets its owner and full control set and is then
                // removed with RD /S /Q.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                // File 2
                folder_Removed = @"Windows\winsxs\FileMaps";
                // Files under FileMaps whose names match *0404_* get Administrators ownership and
                // full control, and are then deleted if they carry the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // File 3
                folder_Removed = @"Windows\winsxs\Manifests";
                // This is the same file search and delete, applied recursively under Manifests.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // File 4
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                // Keys below PackageDetect whose names contain 0404_ are found with REG QUERY /S
                // /K /F and deleted with REG DELETE /F.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // File 5
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // This is the same key search below SideBySide\Winners in the WR8_Software hive.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\"" + " /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This waits for the most recent Start on Remove_Process, which is the Winners
                // query.
                Remove_Process.WaitForExit();

                // Registries
                // Registry 0404
                // WR8_System Online (Offline) -> HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000404
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000404";
                // The whole 00000404 key under Keyboard Layouts in ControlSet001 is deleted, after
                // SetACL has recursed over it.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                // WR8_System Online (Offline) -> HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00000404
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\00000404";
                // This is the ControlSet002 counterpart, so both control sets are treated alike.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry 00000404 
                component_Removed = "00000404";
                // WR8_System Online (Offline) -> HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                // component_Removed now names a value. REG DELETE /V removes the value 00000404
                // from DosKeybCodes and leaves the key in place.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                // WR8_System Online (Offline) -> HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry 00000404 
                // WR8_System Online (Offline) -> HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                // This is the same value removal from Nls\Locale. The ControlSet002 copy follows,
                // again using 00000404.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                // WR8_System Online (Offline) -> HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close runs only when every Start above succeeded without an exception.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                Ex = ex;
                Errores = Errores + ex.Message + "";
                // Any exception skips the remaining steps and Close. RemoverApply_Error is then
                // called, and the method continues to the progress report.
                RemoverApply_Error();

                // Continue
            }

            // totalCompo is reported as the progress value on both the normal path and the error
            // path.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
