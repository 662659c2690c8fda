/*
 * Replaces cursor files and the imageres.dll and Shell32.dll libraries inside the Windows folder
 * tree under WR8_MountFolder, and writes an accent value into a registry key under
 * HKEY_LOCAL_MACHINE\WR8_Default. Each action is driven by attribute 3 of the XML node at index i
 * in Xml_Temp_BelraTro_List. Every method reuses the one Remove_Process object: it sets
 * StartInfo.Arguments to a shell command line, starts the process and waits for it to exit before
 * building the next command, so the commands run strictly in order. File replacement follows one
 * sequence: take ownership and full control with SetACL, delete the old file, then copy the new
 * one in. Every method ends by reporting totalCompo through bGW_RemoverApply, whether or not work
 * was done or an exception was caught.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Replaces the text-select cursor. Attribute 3 of node i must hold the full path of the
        /// replacement .cur or .ani file. When that file does not exist, nothing in the image is
        /// touched and only the progress report runs.
        /// </summary>
        private void Appearance_CursorText()
        {
            Exception Error = null;
            string Error_Message = null;
            try
            {
                // The existence check is made on the source file, not on the target in the image.
                // A missing or mistyped source path therefore leaves the current cursor in place
                // rather than deleting it with no replacement.
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText + ""))
                {
                    // component_Removed and folder_Removed are shared fields, so later code sees
                    // the values from whichever method ran last. Here component_Removed is first a
                    // bare name stem, used as a wildcard pattern, and becomes a full file name
                    // only after the extension check below.
                    component_Removed = "aero_text"; folder_Removed = @"Windows\Cursors";
                    // WHERE /r searches the Cursors folder recursively for any file whose name
                    // contains the stem, so aero_text.cur and any longer name such as
                    // aero_text_l.cur both match. FOR /F with tokens=* keeps each whole output
                    // line, including spaces, as %X. For every match, ownership and a full-control
                    // entry are set before DEL runs, and the & separator runs each command
                    // whatever the previous one returned. DEL's /A:A only selects files that have
                    // the archive attribute set.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                        WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // The process must finish before StartInfo.Arguments is replaced. Otherwise
                    // the copy could start before the old files are deleted, and the new file
                    // could then be removed by the delete.
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    // The target name takes its extension from the source path by substring match,
                    // and the .ani test runs second, so it wins when both appear. For example,
                    // C:\new\beam.ani gives aero_text.ani, and C:\x.cursors\a.png gives
                    // aero_text.cur. A path with neither substring leaves the bare name aero_text.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText.Contains(".cur")) { component_Removed = "aero_text.cur"; }
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText.Contains(".ani")) { component_Removed = "aero_text.ani"; }
                    // Copies the source under the derived name into
                    // WR8_MountFolder\Windows\Cursors. The exit code is not read, so a failed copy
                    // raises no exception here.
                    Remove_Process.StartInfo.Arguments = @"/C COPY """ + Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText +
                        @""" """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @"""";
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    // After the copy, ownership of the new file is set to NT
                    // SERVICE\TrustedInstaller. This reverses the ownership change that SetACL
                    // applied to the deleted files.
                    Remove_Process.StartInfo.Arguments = @"/C icacls """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" /setowner ""NT SERVICE\TrustedInstaller"" /t";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
            }
            catch (Exception Error_Temp) { Error = Error_Temp; Error_Message = "" + Error.Message + "";  RemoverApply_Error(); }
            // Sits outside the try block, so the progress report is sent after a success, a
            // skipped source or a caught exception. Only exceptions thrown in .NET reach the
            // catch; a command that fails inside the shell does not.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Same sequence as Appearance_CursorText, applied to the aero_unavail cursor files in
        /// Windows\Cursors.
        /// </summary>
        private void Appearance_CursorUnavailable()
        {
            Exception Error = null;
            string Error_Message = null;
            try
            {
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText + ""))
                {
                    // The stem aero_unavail becomes the WHERE pattern *aero_unavail*. Every file
                    // in the Cursors tree whose name contains it is given new ownership and then
                    // deleted.
                    component_Removed = "aero_unavail"; folder_Removed = @"Windows\Cursors";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                        WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    // For a source path such as D:\set\no.cur, the target becomes
                    // aero_unavail.cur. If the path also contains .ani anywhere, the next line
                    // overrides it to aero_unavail.ani.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText.Contains(".cur")) { component_Removed = "aero_unavail.cur"; }
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText.Contains(".ani")) { component_Removed = "aero_unavail.ani"; }
                    Remove_Process.StartInfo.Arguments = @"/C COPY """ + Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText +
                        @""" """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @"""";
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = @"/C icacls """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" /setowner ""NT SERVICE\TrustedInstaller"" /t";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
            }
            catch (Exception Error_Temp) { Error = Error_Temp; Error_Message = "" + Error.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Same sequence as Appearance_CursorText, applied to the aero_up cursor files.
        /// </summary>
        private void Appearance_CursorUp()
        {
            Exception Error = null;
            string Error_Message = null;
            try
            {
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText + ""))
                {
                    // The wildcard *aero_up* matches any name containing aero_up, including longer
                    // names such as aero_up_l.cur. All of those files are deleted before the
                    // single replacement is copied in.
                    component_Removed = "aero_up"; folder_Removed = @"Windows\Cursors";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                        WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText.Contains(".cur")) { component_Removed = "aero_up.cur"; }
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText.Contains(".ani")) { component_Removed = "aero_up.ani"; }
                    Remove_Process.StartInfo.Arguments = @"/C COPY """ + Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText +
                        @""" """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @"""";
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = @"/C icacls """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" /setowner ""NT SERVICE\TrustedInstaller"" /t";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
            }
            catch (Exception Error_Temp) { Error = Error_Temp; Error_Message = "" + Error.Message + "";  RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Same sequence as Appearance_CursorText, applied to the aero_working cursor files.
        /// </summary>
        private void Appearance_CursorWorking()
        {
            Exception Error = null;
            string Error_Message = null;
            try
            {
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText + ""))
                {
                    component_Removed = "aero_working"; folder_Removed = @"Windows\Cursors";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                        WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    // Example trace: a source of E:\theme\busy.ani fails the .cur test and passes
                    // the .ani test. The file is copied as Windows\Cursors\aero_working.ani and
                    // then handed to TrustedInstaller.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText.Contains(".cur")) { component_Removed = "aero_working.cur"; }
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText.Contains(".ani")) { component_Removed = "aero_working.ani"; }
                    Remove_Process.StartInfo.Arguments = @"/C COPY """ + Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText +
                        @""" """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @"""";
                    Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = @"/C icacls """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @""" /setowner ""NT SERVICE\TrustedInstaller"" /t";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
            }
            catch (Exception Error_Temp) { Error = Error_Temp; Error_Message = "" + Error.Message + "";  RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Replaces Windows\System32\imageres.dll in the image with the file at the path in
        /// attribute 3. Unlike the cursor methods, it targets one fixed file name instead of a
        /// wildcard search, and it does not reset the owner after copying.
        /// </summary>
        private void Appearance_Imageres()
        {
            Exception Error = null;
            string Error_Message = null;
            try
            {
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText + ""))
                {
                    component_Removed = "imageres.dll"; folder_Removed = @"Windows\System32";
                    // One SetACL call applies both actions to the single DLL: it sets the owner to
                    // the SID S-1-5-32-544, then grants that SID full control. Neither is
                    // recursive.
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ +
                        WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed +
                        @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -silent";
                    // The delete runs only after SetACL has exited, because the file's ownership
                    // and permissions must already be changed when DEL runs.
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.StartInfo.Arguments = @"/C DEL /F /Q /A:A """ +
                        WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @"""";
                    // From here component_Removed holds the source path rather than a file name.
                    // Code that reads it after this method sees that path.
                    Remove_Process.Start(); Remove_Process.WaitForExit(); component_Removed = "" +
                        Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText + ""; folder_Removed = @"Windows\System32";
                    // The destination name is written out as imageres.dll instead of being built
                    // from component_Removed. The source file is always copied under the system
                    // name, whatever it is called itself.
                    Remove_Process.StartInfo.Arguments = @"/C COPY """ +
                        Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText + @""" """ +
                        WR8_MountFolder + @"\" + folder_Removed + @"\imageres.dll""";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                // Runs on both branches, so the process object's resources are also released when
                // the source file did not exist.
                Remove_Process.Close();
            }
            catch (Exception Error_Temp) { Error = Error_Temp; Error_Message = "" + Error.Message + "";  RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Replaces Windows\System32\Shell32.dll in the image. It uses the same take-ownership,
        /// delete and copy sequence as Appearance_Imageres, with the path from attribute 3 as the
        /// source.
        /// </summary>
        private void Appearance_Shell32()
        {
            Exception Error = null;
            string Error_Message = null;
            try
            {
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText + ""))
                {
                    // The target is addressed by the exact name Shell32.dll. No wildcard search is
                    // made, so only that one file is given new ownership and then deleted.
                    component_Removed = "Shell32.dll"; folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ +
                        WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed +
                        @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -silent";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.StartInfo.Arguments = @"/C DEL /F /Q /A:A """ +
                        WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + @"""";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); component_Removed = "" +
                        Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText + ""; folder_Removed = @"Windows\System32";
                    // The copy always lands as Shell32.dll, so a source file with any name
                    // replaces the system library in place.
                    Remove_Process.StartInfo.Arguments = @"/C COPY """ +
                        Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText + @""" """ +
                        WR8_MountFolder + @"\" + folder_Removed + @"\Shell32.dll""";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
            }
            catch (Exception Error_Temp) { Error = Error_Temp; Error_Message = "" + Error.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Writes the MotionAccentId_v1.00 DWORD under Explorer\Accent in the
        /// HKEY_LOCAL_MACHINE\WR8_Default key. The value is chosen by the two-digit code in
        /// attribute 3. No file is checked; the code alone decides whether a write happens.
        /// </summary>
        private void Appearance_ModernUIBackground()
        {
            Exception Error = null;
            string Error_Message = null;
            try
            {
                // The codes are compared as exact strings, so only "01" to "20" match. A value
                // such as "1", " 01" or "21" matches no branch, writes nothing and still reaches
                // the progress report. Because each code is distinct, at most one REG ADD runs per
                // call.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "01")
                {
                    // /F overwrites an existing value without prompting, and /T REG_DWORD with /D
                    // stores the hex constant given for this code.
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000dd";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "02")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000d7";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "03")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000de";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "04")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000dc";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "05")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000d6";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "06")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000d8";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "07")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000ca";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "08")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000cb";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "09")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000d2";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "10")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000d1";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "11")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000c8";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "12")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000d5";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "13")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000cd";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "14")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000d0";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "15")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000c9";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "16")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000cc";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "17")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000d4";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "18")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000ce";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "19")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000d9";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "20")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\" +
                        @"Windows\CurrentVersion\Explorer\Accent"" /F /V ""MotionAccentId_v1.00"" /T REG_DWORD /D 0x000000db";
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
            }
            catch (Exception Error_Temp) { Error = Error_Temp; Error_Message = "" + Error.Message + ""; RemoverApply_Error(); }
            // Reported even when no code matched, so the progress count advances once per call
            // whatever attribute 3 held.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
