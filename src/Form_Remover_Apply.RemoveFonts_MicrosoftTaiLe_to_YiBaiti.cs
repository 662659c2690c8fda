/*
 * Removes four font sets from a Windows image mounted at WR8_MountFolder, one method per set, all
 * following the same sequence of shell commands. Each step writes the shared fields
 * component_Removed and folder_Removed, builds Remove_Process.StartInfo.Arguments from them, and
 * starts the process. The steps cover three places. The first is component folders, manifests and
 * SideBySide Winners keys. The second is font files under Windows\Fonts. The third is named values
 * under the Fonts registry key. Every target is first given an owner and a full-control ACE with
 * SetACL, then deleted. An exception goes to RemoverApply_Error, and
 * bGW_RemoverApply.ReportProgress(totalCompo) runs afterwards either way.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Fonts Remover

        /// <summary>
        /// Removes Microsoft Tai Le Fonts.
        /// </summary>
        private void RemoveFonts_MicrosoftTaiLe()
        {
            // Both locals start null and are set only in the catch block, and they live only for
            // this call.
            string errorMessage = null;
            Exception error = null;

            // The try spans every step, so the first exception from Start or WaitForExit skips all
            // later steps, Close included. A command that fails inside the child process throws
            // nothing here, since no exit code is read.
            try
            {
                // Each Arguments string takes the values these shared fields hold at the moment it
                // is concatenated, so every assignment must come before the string that uses it.
                component_Removed = "windows-font-truetype-tai_le";
                // Folder step: FOR /F with tokens=* hands each whole output line to %X. DIR /A:D
                // /B /S lists every directory under the mounted winsxs as a full path, and findstr
                // /C: keeps the lines containing the component text literally. The pipe is escaped
                // with ^ so that it runs inside the FOR command. Example: with WR8_MountFolder
                // "D:\Mount", the search covers "D:\Mount\Windows\winsxs" and keeps paths
                // containing "windows-font-truetype-tai_le". Each kept path gets owner and ACE set
                // recursively in one SetACL call, then RD /S /Q removes the tree.
                folder_Removed = @"Windows\winsxs";

                // Component Family & Folder.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                    WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                // Start returns as soon as the command is launched, and nothing waits before
                // Arguments is rewritten and Start is called again, so this step can still be
                // running during the next ones.
                Remove_Process.Start();

                // Component Family Manifest.
                folder_Removed = @"Windows\winsxs\Manifests";

                // Manifest step: WHERE /r searches winsxs\Manifests and its subfolders for files
                // matching "*windows-font-truetype-tai_le*". Each hit gets two SetACL calls, owner
                // then ACE, and then DEL. With /F, DEL also removes read-only files, and /A:A
                // limits it to files that carry the archive attribute.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                    @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr " +
                    @"""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file " +
                    @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                // Component Family Registry Winners.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\" +
                    @"CurrentVersion\SideBySide\Winners";

                // This path is not joined to WR8_MountFolder; it names the WR8_Software key
                // directly under HKEY_LOCAL_MACHINE. REG QUERY /S /K /F searches only key names,
                // recursively, for the pattern. Each output line goes to SetACL with -ot reg and
                // then to REG DELETE /F, which removes the key and its subkeys.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" " +
                    @"-rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                // WaitForExit waits only for the process most recently started, this Winners
                // command, and not for the folder and manifest commands started before it.
                Remove_Process.WaitForExit();


                // From here component_Removed holds a file-name fragment rather than a component
                // name, so the pattern below becomes "*taile*".
                component_Removed = @"taile";

                // Font File.
                folder_Removed = @"Windows\Fonts";

                // WHERE /r matches every file under the mounted Windows\Fonts, in any subfolder,
                // whose name contains "taile". Each match is re-owned, granted access and deleted
                // with the same DEL flags as the manifests.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj " +
                    @"-silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();


                // Now component_Removed holds a registry value name, which is used whole after /V
                // rather than as a search pattern.
                component_Removed = @"Microsoft Tai Le (TrueType)";

                // SOFTWARE Registry
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows " +
                    @"NT\CurrentVersion\Fonts";

                // No search loop here: SetACL re-owns the whole Fonts key and adds the ACE
                // recursively, then REG DELETE /V /F removes only the value with exactly this
                // name. If the value is absent, REG DELETE fails inside the child and this method
                // does not notice.
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                    @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                    @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec " +
                    @"cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";

                Remove_Process.Start();


                // Second value under the same key; the folder_Removed assignment repeats the same
                // path, so both ACL changes are applied to the whole key again.
                component_Removed = @"Microsoft Tai Le Bold (TrueType)";

                // SOFTWARE Registry
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows " +
                    @"NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                    @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                    @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec " +
                    @"cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";

                // Started without waiting for the previous value command, so the two deletions can
                // overlap.
                Remove_Process.Start();

                // Only this last command is awaited before Close.
                Remove_Process.WaitForExit();

                // Reached only when no step threw; it releases the resources held for the last
                // process started.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                error = ex;
                errorMessage = "" + error.Message + "";
                // RemoverApply_Error takes no arguments, so neither the caught exception nor
                // errorMessage reaches it.
                RemoverApply_Error();
            }

            // Outside the try, so progress is reported with totalCompo whether the steps finished
            // or an exception was caught.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes Microsoft Uighur Fonts.
        /// </summary>
        private void RemoveFonts_MicrosoftUighur()
        {
            string errorMessage = null;
            Exception error = null;

            try
            {
                // Same sequence as the Tai Le method with this component text, which findstr /C:,
                // WHERE and REG QUERY /F all take as it stands, so a match must contain it
                // exactly.
                component_Removed = "windows-f..ype-microsoftuighur";
                folder_Removed = @"Windows\winsxs";

                // Component Family & Folder.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                    WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                // Launched without waiting; the manifest and Winners commands below are started
                // while it may still run.
                Remove_Process.Start();

                // Component Family Manifest.
                folder_Removed = @"Windows\winsxs\Manifests";

                // Searches winsxs\Manifests recursively for files matching
                // "*windows-f..ype-microsoftuighur*" and deletes each one after the two SetACL
                // calls.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                    @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr " +
                    @"""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file " +
                    @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                // Component Family Registry Winners.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\" +
                    @"CurrentVersion\SideBySide\Winners";

                // Matches Winners key names containing the same component text and deletes each
                // matching key after SetACL.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" " +
                    @"-rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                // Waits for the Winners command alone before the Fonts steps begin.
                Remove_Process.WaitForExit();


                // The font-file pattern becomes "*msuighu*", matched against file names under the
                // mounted Windows\Fonts.
                component_Removed = @"msuighu";

                // Font File.
                folder_Removed = @"Windows\Fonts";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj " +
                    @"-silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();


                // Regular and bold values are deleted by two separate commands, each applying
                // SetACL to the whole Fonts key first.
                component_Removed = @"Microsoft Uighur (TrueType)";

                // SOFTWARE Registry
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows " +
                    @"NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                    @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                    @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec " +
                    @"cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";

                Remove_Process.Start();


                component_Removed = @"Microsoft Uighur Bold (TrueType)";

                // SOFTWARE Registry
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows " +
                    @"NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                    @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                    @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec " +
                    @"cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";

                // Not awaited before it, the regular-value command may still be running when this
                // one starts.
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Skipped when any earlier step threw.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                error = ex;
                errorMessage = "" + error.Message + "";
                // The catch handles any exception type the same way, then control falls through to
                // the progress report.
                RemoverApply_Error();
            }

            // Reported once per method, so a caller counting progress sees one report per font
            // set.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes Microsoft Yahei Fonts.
        /// </summary>
        private void RemoveFonts_MicrosoftYaHei()
        {
            string errorMessage = null;
            Exception error = null;

            try
            {
                // YaHei runs the component steps twice, once for this text and once for the bold
                // text below, before touching font files.
                component_Removed = "windows-f..type-microsoftyahei";
                folder_Removed = @"Windows\winsxs";

                // Component Family & Folder.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                    WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                // Not awaited; this folder deletion can overlap the manifest and Winners commands
                // that follow.
                Remove_Process.Start();

                // Component Family Manifest.
                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                    @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr " +
                    @"""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file " +
                    @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                // Component Family Registry Winners.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\" +
                    @"CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" " +
                    @"-rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                // This wait covers only the first family's Winners command, so earlier commands
                // may still be running when the bold family's commands start.
                Remove_Process.WaitForExit();

                // The first text is not contained in this one, so the first pass's searches do not
                // match names holding only this text. The folder, manifest and Winners searches
                // are therefore repeated.
                component_Removed = @"windows-f..-microsoftyaheibold";
                folder_Removed = @"Windows\winsxs";

                // Component Microsoft YaHei Bold Family & Folder.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                    WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();

                // Component Family Manifest.
                folder_Removed = @"Windows\winsxs\Manifests";

                // Manifest search for "*windows-f..-microsoftyaheibold*", with the same ACL and
                // DEL handling as the first family.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                    @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr " +
                    @"""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file " +
                    @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                // Component Family Registry Winners.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\" +
                    @"CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" " +
                    @"-rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                // Waits for the bold family's Winners command before the font files are touched.
                Remove_Process.WaitForExit();


                // Pattern "*msyh*" matches every file name under Windows\Fonts containing msyh,
                // regular, bold and light alike.
                component_Removed = @"msyh";

                // Font File.
                folder_Removed = @"Windows\Fonts";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj " +
                    @"-silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();


                // The whole string sits inside the quotes after /V, so cmd does not treat its & as
                // a command separator, and REG DELETE receives it as one value name.
                component_Removed = @"Microsoft YaHei (TrueType) & Microsoft YaHei UI (TrueType)";

                // SOFTWARE Registry
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows " +
                    @"NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                    @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                    @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec " +
                    @"cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";

                Remove_Process.Start();


                // Light value name, passed the same way as a single quoted string.
                component_Removed = @"Microsoft YaHei Light (TrueType) & Microsoft YaHei UI Light (TrueType)";

                // SOFTWARE Registry
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows " +
                    @"NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                    @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                    @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec " +
                    @"cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";

                Remove_Process.Start();


                // Bold value name; the command applies SetACL to the Fonts key again before
                // deleting.
                component_Removed = @"Microsoft YaHei Bold (TrueType) & Microsoft YaHei UI Bold (TrueType)";

                // SOFTWARE Registry
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows " +
                    @"NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                    @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                    @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec " +
                    @"cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";

                Remove_Process.Start();

                // Waits for the bold-value command only.
                Remove_Process.WaitForExit();

                // Releases the process resources; skipped if any step threw.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                error = ex;
                errorMessage = "" + error.Message + "";
                // The error path ends the method's steps early, while the progress report below
                // still runs.
                RemoverApply_Error();
            }

            // Same progress value as the other methods, taken from totalCompo, not from how many
            // steps ran.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes Microsoft Yi Baiti Fonts.
        /// </summary>
        private void RemoveFonts_MicrosoftYiBaiti()
        {
            string errorMessage = null;
            Exception error = null;

            try
            {
                // Yi Baiti has one component family and a single registry value, so its sequence
                // is the shortest of the four.
                component_Removed = "windows-font-truetype-yibaiti";
                folder_Removed = @"Windows\winsxs";

                // Component Family & Folder.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                    WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                // Not awaited before the manifest command is built and started.
                Remove_Process.Start();

                // Component Family Manifest.
                folder_Removed = @"Windows\winsxs\Manifests";

                // Manifest files matching "*windows-font-truetype-yibaiti*" are re-owned, granted
                // access and deleted when they carry the archive attribute.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed +
                    @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr " +
                    @"""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file " +
                    @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                // Component Family Registry Winners.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\" +
                    @"CurrentVersion\SideBySide\Winners";

                // Winners key names matching the component text are deleted with their subkeys
                // after SetACL.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" " +
                    @"-rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                // Waits only for the Winners command just started.
                Remove_Process.WaitForExit();


                // The file pattern becomes "*msyi*" under the mounted Windows\Fonts, in any
                // subfolder.
                component_Removed = @"msyi";

                // Font File.
                folder_Removed = @"Windows\Fonts";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj " +
                    @"-silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();


                // Only one value name is removed for this font.
                component_Removed = @"Microsoft Yi Baiti (TrueType)";

                // SOFTWARE Registry
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows " +
                    @"NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                    @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                    @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec " +
                    @"cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";

                Remove_Process.Start();

                // The final wait covers only the value deletion; the font-file command started
                // before it is not awaited.
                Remove_Process.WaitForExit();

                // Runs only if no step threw.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                error = ex;
                errorMessage = "" + error.Message + "";
                // After this call the method continues to the progress report.
                RemoverApply_Error();
            }

            // Called on both the success and the error path.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion Fonts Remover
    }
}
