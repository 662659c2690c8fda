/*
 * Strips the ar-SA language components from an offline Windows image by running a long, fixed
 * sequence of command-shell steps through one shared Remove_Process. Each step sets the shared
 * fields component_Removed (a search pattern) and folder_Removed (a path under the mount root or a
 * registry key). It then builds a cmd /C command line from them, starts it, and waits for it to
 * exit before the next step overwrites the arguments. Folder steps list directories and filter
 * them with findstr, file steps search with WHERE, and registry steps search with REG QUERY. Every
 * hit is first passed to SetACL to change its owner and grant access, then removed. A second pass
 * repeats a subset of the steps against the boot image when ActivateBootMount is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region // Apply To Image Functions //
        #region // Languages - Removers //
        /// <summary>
        /// Does all the work in one try block, so an exception at any step abandons every step
        /// after it. Failures inside the launched commands do not throw, because exit codes are
        /// never read. A command that finds nothing or cannot delete something simply lets the
        /// sequence continue. Field order matters because later steps reuse the component_Removed
        /// value set by earlier ones. For example, the BitLocker, Backup, FileMaps, Manifests and
        /// registry steps after the winsxs folder step all still search for "ar-sa".
        /// </summary>
        private void RemoveLanguages_arSA()
        {
            // Receives the caught exception in the catch block and stays null when every step
            // finishes.
            Exception e1 = null;
            string errorMessage;

            try
            {
                // Remove ink
                component_Removed = "ar-SA";
                // Paths in folder_Removed are relative to the mount root, and the command joins
                // them as WR8_MountFolder + \ + folder_Removed. For example, a mount at C:\Mount
                // gives C:\Mount\Program Files\Common Files\microsoft shared\ink.
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                // Folder-pass shape: DIR /A:D /B /S prints the full path of every directory under
                // the root, and findstr /C: keeps lines containing the literal text of
                // component_Removed, case-sensitively since /I is absent. The pipe is written ^|
                // so cmd passes it into the FOR's inner command instead of splitting the outer
                // line on it. tokens=* with a space delimiter gives %X each whole line, spaces
                // included. %X has one percent sign because it runs from a /C command line, not a
                // batch file.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"';
                // WaitForExit lets this command finish before the next Start is issued.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove folder generic temp "Windows\Boot"
                folder_Removed = @"Windows\Boot";
                // Same folder pass against Windows\Boot. Because findstr matches anywhere in the
                // full path, a folder such as ...\ar-SA\fonts is also listed. DIR /S prints it
                // after its parent, so the parent's RD has normally already removed it when FOR
                // reaches it.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove folder generic temp "Windows\System32\" (WoW 64 bit)
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"';
                // Still matches "ar-SA". The wait keeps this from overlapping the SysWOW64 step that
                // follows.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove folder generic temp "Windows\SysWOW64" (WoW 64 bit)
                folder_Removed = @"Windows\SysWOW64";
                // SysWOW64 needs its own pass because the System32 search above only walks
                // directories under System32.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove folder generic temp "Windows\WinSxS"
                component_Removed = "ar-sa";
                // WinSxS folder names are matched in lowercase, and findstr without /I is
                // case-sensitive, so component_Removed switches to "ar-sa". That value carries
                // through every step up to the change to "arabic" below.
                folder_Removed = @"Windows\winsxs";
                // Each matching side-by-side directory is deleted as a whole tree after SetACL
                // runs on it recursively.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // File-pass steps start here. No new pattern is set, so this step still uses
                // "ar-sa" from the winsxs folder step.
                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
                // File-pass shape: WHERE /r prints the full path of each file under the root whose
                // name matches "*ar-sa*", so parent folder names are not matched. Owner and ACE
                // are set in two separate SetACL runs, then DEL /F /Q /A:A deletes the file. /F
                // overrides read-only, and /A:A selects only files that carry the archive
                // attribute, so a hit without it stays in place.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + '*' + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove WinSxS Backup "Windows\WinSxS\Backup"
                folder_Removed = @"Windows\WinSxS\Backup";
                // Uses the file pass, so only file names containing "ar-sa" are matched; a folder
                // with that name is not removed by this step.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + '*' + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove FileMaps "Windows\WinSxS\FileMaps"
                folder_Removed = @"Windows\winsxs\FileMaps";
                // Same file pass over FileMaps, still matching "ar-sa".
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + '*' + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove WinSxS Manifests "Windows\WinSxS\Manifests"
                folder_Removed = @"Windows\winsxs\Manifests";
                // Deletes manifest files whose names contain "ar-sa". The same folder is searched
                // again for "arabic" further down.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + '*' + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove "Package Detects" from the Registry HKLM "WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect"
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                // Registry shape: REG QUERY /S /K /F "*ar-sa*" walks every subkey under
                // folder_Removed and prints the full path of each key whose name matches. Each
                // printed line goes to SetACL with -ot reg, then to REG DELETE /F, which removes
                // the key and its subkeys without prompting. The path starts with
                // HKEY_LOCAL_MACHINE\WR8_Software, so the image's software hive must already be
                // loaded there; otherwise no matching key is found and nothing is deleted.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + '*' + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove "SideBySide" from the Registry HKLM "WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Same registry pass on the SideBySide Winners key, still matching "ar-sa".
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + '*' + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove language generic temp "Windows\WinSxS"
                component_Removed = "arabic";
                // Second family of names: component_Removed is now "arabic". This directory pass
                // runs two RD calls per hit instead of four.
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove WinSxS Manifests "Windows\WinSxS\Manifests"
                folder_Removed = @"Windows\winsxs\Manifests";
                // Manifests are searched a second time, now for file names containing "arabic".
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + '*' + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove "SideBySide" from the Registry HKLM "WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Winners is queried again for keys whose names contain "arabic"; keys matched by
                // the "ar-sa" pass above are already gone.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + '*' + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove ELS folder generic temp "Windows\Globalization\ELS"
                component_Removed = "7ar.";
                // component_Removed is now "7ar.", so WHERE searches for "*7ar.*" and matches only
                // file names that contain that exact text, dot included.
                folder_Removed = @"Windows\Globalization\ELS";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + '*' + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove LanguageModels folder generic temp "Windows\SKB\LanguageModels"
                component_Removed = "lm.ar";
                // "lm.ar" becomes "*lm.ar*" in the WHERE search. The period is literal there, so
                // only file names holding that exact sequence are deleted from LanguageModels.
                folder_Removed = @"Windows\SKB\LanguageModels";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + '*' + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Sets a new pattern that is used for both this System32 file pass and the
                // SysWOW64 file pass that follows.
                component_Removed = "prm0001";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + '*' + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Remove folder generic temp "Windows\SysWOW64" (WoW 64 bit)
                folder_Removed = @"Windows\SysWOW64";
                // Reuses "prm0001" from the System32 step. This is a file pass, unlike the earlier
                // SysWOW64 step, which removed directories.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + '*' + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ----- In Registry ----- //
                // Remove Registry HKLM "WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Arabic_SaudiArabia"
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Arabic_SaudiArabia";
                // Deletes one known key directly, with no search: both SetACL runs and REG DELETE
                // target folder_Removed itself. If the key is absent, SetACL and REG report errors
                // inside cmd, nothing throws, and the sequence goes on.
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + @" -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + @" -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove Language Components from the Registry HKCR "Classes"
                component_Removed = @"483B0283-25DB-4C92-9C15-A65925CB95CE";
                // component_Removed is a GUID string here. REG QUERY /F with "*...*" matches it
                // anywhere in key names under Classes, so every key carrying it is deleted,
                // wherever it sits in the tree.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + '*' + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove Language Components from the Registry HKCR "Classes"
                component_Removed = @"7EFD3C7E-9E4B-4A93-9503-DECD74C0AC6D";
                // A second GUID pass over the same Classes root. The two passes are independent,
                // so either can find nothing without affecting the other.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + '*' + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + @" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // component_Removed is a value name here, not a key pattern. REG DELETE /V removes
                // only the value called "0401" from the Rfc1766 key, while the SetACL runs before
                // it still change owner and ACEs on the whole key recursively.
                component_Removed = "0401";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + @" -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + @" -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + @" /F /V " + '"' + component_Removed + '"';
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();

                // Remove Boot
                if (ActivateBootMount.Checked)
                {
                    // Remove folder generic temp "Windows\Boot"
                    component_Removed = "ar-SA";
                    // Boot pass: uses the same command shapes, but file paths are rooted at
                    // WR8_MountBootFolder and registry paths at
                    // HKEY_LOCAL_MACHINE\WR8_Boot_Software. It skips the ink, BitLocker, arabic,
                    // ELS, LanguageModels, prm0001, ContentIndex and Classes GUID steps of the
                    // main pass.
                    folder_Removed = @"Windows\Boot";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove folder generic temp "Windows\System32\" (WoW 64 bit)
                    folder_Removed = @"Windows\System32";
                    // Still matches "ar-SA" from the Boot step just above, against the boot
                    // image's System32 tree.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove folder generic temp "Windows\SysWOW64" (WoW 64 bit)
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove folder generic temp "Windows\WinSxS"
                    component_Removed = "ar-sa";
                    // Switches to the lowercase pattern for WinSxS, as in the main pass. The
                    // Backup, FileMaps, Manifests and registry steps below keep it.
                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove WinSxS Backup "Windows\WinSxS\Backup"
                    folder_Removed = @"Windows\WinSxS\Backup";
                    // File pass on the boot image's WinSxS Backup folder; DEL /A:A again limits
                    // deletion to files carrying the archive attribute.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + '*' + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove FileMaps "Windows\WinSxS\FileMaps"
                    folder_Removed = @"Windows\winsxs\FileMaps";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + '*' + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove WinSxS Manifests "Windows\WinSxS\Manifests"
                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + '*' + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                    Remove_Process.Start();

                    // Remove "Package Detects" from the Registry HKLM "WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect"
                    Remove_Process.WaitForExit();
                    // Registry steps of the boot pass target the WR8_Boot_Software hive, which
                    // must be loaded under HKEY_LOCAL_MACHINE for the query to find anything. The
                    // WaitForExit just above ends the Manifests command before these arguments are
                    // set.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + '*' + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + @" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove "SideBySide" from the Registry HKLM "WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Same Winners pass as the main image, still matching "ar-sa", but in the boot
                    // hive.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + '*' + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + @" -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + @" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove Language Components from the Registry HKCR "Classes\MIME\Database\Rfc1766\0401"
                    component_Removed = @"0401";
                    // Same single-value deletion as the main pass, removing the "0401" value from
                    // the boot hive's Rfc1766 key.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + @" -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + '"' + @" -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + @" /F /V " + '"' + component_Removed + '"';
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }

                /* End Remover Languages */
            }

            catch (Exception ex)
            {
                // Any exception from setting arguments, Start or WaitForExit lands here, and none
                // of the later steps run.
                e1 = ex;
                errorMessage = e1.Message + @"";
                RemoverApply_Error();
            }

            // Runs after the try/catch, so progress is reported with totalCompo whether every step
            // finished or one threw.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #endregion
    }
}
