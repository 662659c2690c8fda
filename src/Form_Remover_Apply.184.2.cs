/*
 * Removes Polish language folders, files and registry keys from a mounted Windows file tree and
 * its registry hives by driving cmd.exe through one shared Process. RemoveLanguages_plPL builds a
 * command line for each step. Each command finds matching paths, runs SetACL.exe from Folder_Apps
 * to change owner and grant full access, and then deletes what it found. component_Removed and
 * folder_Removed are scratch state shared by every step, so both must be set before the Arguments
 * string that reads them is built. When ActivateBootMount is checked, a shorter pass repeats
 * against WR8_MountBootFolder and the WR8_Boot_Software hive, and progress is reported through
 * bGW_RemoverApply at the end.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Directory that holds SetACL.exe; every command pastes it directly in front of
        /// \SetACL.exe, without quotes.
        /// </summary>
        private string Folder_Apps;
        // Proceso de ejecución.
        private Process Remove_Process;
        /// <summary>
        /// Value passed to ReportProgress once the method finishes, whether or not a step threw.
        /// </summary>
        private int totalCompo;
        // Variable de la carpeta en donde se realizan los cambios dentro del sistema.
        private string WR8_MountFolder;
        // Variable del Boot en donde se realizan los cambios dentro del sistema.
        private string WR8_MountBootFolder;

        /// <summary>
        /// Search text for the current step. findstr /C: matches it as a literal, case-sensitive
        /// substring, while WHERE and REG QUERY /F wrap it as *text*. In the Rfc1766 steps it is
        /// instead the exact value name given to REG DELETE /V.
        /// </summary>
        private string component_Removed;
        /// <summary>
        /// For file steps this is a path relative to the mount folder. For registry steps it is a
        /// full HKEY_LOCAL_MACHINE path and is used without any mount prefix.
        /// </summary>
        private string folder_Removed;
        /// <summary>
        /// Worker whose ReportProgress is called as the method's last action.
        /// </summary>
        private BackgroundWorker bGW_RemoverApply;

        /// <summary>
        /// Its Checked state decides whether the second pass over the boot mount runs.
        /// </summary>
        private CheckBox ActivateBootMount;

        /// <summary>
        /// Runs the steps in a fixed order, each as a cmd /C line on Remove_Process. Steps between
        /// two WaitForExit calls are started without waiting, so they can run at the same time. A
        /// step that matches nothing just runs an empty FOR loop.
        /// </summary>
        private void RemoveLanguages_plPL()
        {
            // Compared against ActivateBootMount.Checked, so the boot pass runs only when the box
            // is checked.
            Boolean yes = true;

            // An exception at any step skips every later step, but commands already started keep
            // running.
            try
            {
                // The mixed-case form suits the findstr searches below, since findstr /C: is
                // case-sensitive. The winsxs group later switches to lowercase.
                component_Removed = "pl-PL";

                // Carpetas correspondientes
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink";

                // Este remueve.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                
                // DIR /A:D /B /S prints every subfolder as a full path, and findstr keeps the
                // lines containing the text. FOR /F with tokens=* and an empty delims hands each
                // whole line, spaces included, to %X. SetACL then changes owner and adds a
                // full-control entry recursively, and RD /S /Q removes the tree. Commands joined
                // with & run even if the one before fails.
                Remove_Process.Start();

                // Same folder search, now under Windows\Boot; started while the previous command
                // may still be running.
                folder_Removed = @"Windows\Boot";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                
                Remove_Process.Start();

                // Same search under System32, again launched without waiting.
                folder_Removed = @"Windows\System32";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                
                Remove_Process.Start();

                // Last of the four unwaited folder searches for pl-PL.
                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                
                Remove_Process.Start();

                // Waits for the process most recently started, the SysWOW64 search; earlier ones
                // in the group are not waited on individually.
                Remove_Process.WaitForExit();

                // Carpeta winsxs.
                component_Removed = "pl-pl";
                // Lowercase "pl-pl" is needed here because findstr compares case-sensitively: with
                // this text, a folder named only with "pl-PL" is not matched in this pass.
                folder_Removed = @"Windows\winsxs";

                // Este remueve.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();

                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";

                // This form deletes files rather than folders. WHERE /r lists every file under the
                // folder whose name matches *pl-pl*, and SetACL runs twice, once to set the owner
                // and once to add the access entry. DEL /F also removes read-only files, and /A:A
                // restricts deletion to files that have the archive attribute.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                // Same file deletion under the Backup subfolder; path letter case does not matter
                // to the file system.
                folder_Removed = @"Windows\WinSxS\Backup";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                // Same file deletion applied to FileMaps.
                folder_Removed = @"Windows\winsxs\FileMaps";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                // Same file deletion applied to Manifests.
                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                // A registry path, not joined to WR8_MountFolder; it names keys directly under
                // HKEY_LOCAL_MACHINE\WR8_Software.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";

                // REG QUERY /S /K /F "*pl-pl*" searches key names only, recursively, and prints
                // each matching key path. FOR /F passes each printed line to SetACL with -ot reg,
                // and REG DELETE /F then removes that key without prompting.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                // Same key-name search and delete under SideBySide\Winners.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                // Waits for the Winners command before the "polish" group begins.
                Remove_Process.WaitForExit();

                // Carpeta winsxs.
                component_Removed = "polish";
                // Switches the search text to "polish" and repeats the folder search in winsxs.
                folder_Removed = @"Windows\winsxs";

                // Este remueve.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                
                Remove_Process.Start();

                // File search for *polish* under Manifests, started alongside the folder search.
                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                // Key-name search for *polish* under Winners.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                // Waits for the Winners command started just before.
                Remove_Process.WaitForExit();

                // Carpeta ELS.
                component_Removed = "7pl.";
                // The WHERE pattern becomes "*7pl.*", so any file name containing the four
                // characters 7pl. anywhere is deleted.
                folder_Removed = @"Windows\Globalization\ELS";

                // Este remueve.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                
                Remove_Process.Start();

                // The ELS step is waited on alone before the SKB step.
                Remove_Process.WaitForExit();

                // Carpeta SKB
                component_Removed = "lm.pl";
                // The pattern becomes "*lm.pl*" under LanguageModels.
                folder_Removed = @"Windows\SKB\LanguageModels";

                // Este remueve.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                
                Remove_Process.Start();

                // The SKB step is waited on before the System32 and SysWOW64 searches.
                Remove_Process.WaitForExit();

                // Carpeta System32 y SysWOW64
                component_Removed = "prm0015";
                // Deletes files matching *prm0015* under System32; the SysWOW64 twin is started
                // right after, with one wait covering the last.
                folder_Removed = @"Windows\System32";

                // Este remueve.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                
                Remove_Process.Start();

                // Same *prm0015* file deletion under SysWOW64.
                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Here the text is a value name, not a pattern. REG DELETE /V removes only the
                // value with this exact name and keeps the Rfc1766 key itself.
                component_Removed = "0415";
                // No FOR loop: SetACL acts on this one key before the single value is deleted.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";

                // Este remueve.
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                
                Remove_Process.Start();

                // Waits for the value deletion before the key-removal steps.
                Remove_Process.WaitForExit();

                // Without /V, REG DELETE /F removes the whole Polish_Default key and its subkeys.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Polish_Default";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                
                Remove_Process.Start();

                // Key-name search across the entire Classes tree of WR8_Software; every key whose
                // name contains this text is deleted.
                component_Removed = "C6C0D6F7-7BFD-4D5B-B106-E01CD098229C";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                
                Remove_Process.Start();

                // Second identifier searched the same way under Classes, started without waiting
                // for the first.
                component_Removed = "8920EB24-620E-4671-AFC9-CBAF732D6737";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                
                Remove_Process.Start();

                // Waits for the last Classes search started, then Close releases the component.
                // The boot pass below reuses the same object and StartInfo.
                Remove_Process.WaitForExit();

                Remove_Process.Close();

                // The boot pass repeats a subset of the steps against WR8_MountBootFolder and the
                // WR8_Boot_Software hive. It leaves out the BitLocker, polish, ELS, SKB, prm0015,
                // ContentIndex and Classes steps.
                if (ActivateBootMount.Checked == yes)
                {
                    // Resets to the mixed-case text, since the main pass left component_Removed as
                    // "0415".
                    component_Removed = "pl-PL";

                    // Carpetas correspondientes
                    folder_Removed = @"Windows\Boot";

                    // Este remueve.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                
                    // Same folder search as the main pass, with RD repeated four times per match
                    // instead of twice.
                    Remove_Process.Start();

                    // Unlike the main pass, the Boot search is waited on before System32 starts.
                    Remove_Process.WaitForExit();

                    // Folder search under the boot System32.
                    folder_Removed = @"Windows\System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                
                    Remove_Process.Start();

                    // Folder search under the boot SysWOW64, started while System32 may still run.
                    folder_Removed = @"Windows\SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                
                    Remove_Process.Start();

                    // Waits for the SysWOW64 search before the winsxs group.
                    Remove_Process.WaitForExit();

                    // Carpeta winsxs.
                    component_Removed = "pl-pl";
                    // Lowercase text again for the case-sensitive findstr in winsxs.
                    folder_Removed = @"Windows\winsxs";

                    // Este remueve.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                    Remove_Process.Start();

                    // From here on, files matching *pl-pl* are deleted with the WHERE and DEL
                    // form.
                    folder_Removed = @"Windows\WinSxS\Backup";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                    Remove_Process.Start();

                    // Backup is waited on before FileMaps starts.
                    Remove_Process.WaitForExit();

                    // File deletion under the boot FileMaps.
                    folder_Removed = @"Windows\winsxs\FileMaps";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                    Remove_Process.Start();

                    // File deletion under the boot Manifests.
                    folder_Removed = @"Windows\winsxs\Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                    Remove_Process.Start();

                    // Waits before the registry steps on the boot hive.
                    Remove_Process.WaitForExit();

                    // Key-name search and delete under the WR8_Boot_Software PackageDetect key.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                    Remove_Process.Start();

                    // Same search under the WR8_Boot_Software Winners key.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                    Remove_Process.Start();

                    // Waits for the Winners command before the single-value deletion.
                    Remove_Process.WaitForExit();

                    // Again an exact value name for REG DELETE /V rather than a search pattern.
                    component_Removed = "0415";
                    // Only this value is removed; the Rfc1766 key in the boot hive stays.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";

                    // Este remueve.
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                
                    Remove_Process.Start();

                    // Waits for the value deletion before the component is closed.
                    Remove_Process.WaitForExit();

                    // Ends the boot pass by releasing the process component.
                    Remove_Process.Close();
                }
            }
            catch (Exception e)
            {
                string ErrorMessage = "" + e.Message + "";
                // Hands the failure to RemoverApply_Error; nothing already deleted is restored.
                RemoverApply_Error();
            }

            // Sits after the try/catch, so the same progress value is reported on both success and
            // failure.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
