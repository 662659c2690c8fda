/*
 * Strips Control Panel pieces (telephony, power options, programs and features, recovery) out of a
 * Windows image mounted at WR8_MountFolder by running shell command lines through the shared
 * Remove_Process object. Each method sets the shared fields component_Removed and folder_Removed,
 * builds a FOR /F loop from them, and starts the process. Each match that loop finds in the files
 * or registry is handed to SetACL to take ownership and grant full access, then deleted. The same
 * Process object is reused for every step, so each method assigns Arguments right before each
 * Start. Every method ends by calling bGW_RemoverApply.ReportProgress, whether or not a step
 * threw.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region ControlPanel & Modem

        /// <summary>
        /// Deletes every file whose name contains telephon.cpl under the image's System32, SysWOW64
        /// and WinSxS, then deletes the Classes keys whose names contain one GUID, in that order.
        /// </summary>
        private void RemoveAccessories_ControlPanelPhoneandModemFiles()
        {
            string line;
            Exception e = null;

            try
            {
                // component_Removed and folder_Removed are shared fields rather than locals, so
                // every step must assign them before its Arguments string is built; the values
                // left by the last step stay set after the method returns.
                component_Removed = "telephon.cpl";
                folder_Removed = "Windows\\System32";

                // WHERE /r searches the folder recursively for the pattern *telephon.cpl*. FOR /F
                // with tokens=* and an empty delims takes each whole output line, spaces included,
                // as %X. If WR8_MountFolder were D:\Img, a match such as
                // D:\Img\Windows\System32\telephon.cpl gets its owner set to S-1-5-32-544, then a
                // full-control ACE for that SID, and is then removed by DEL. DEL's /A:A restricts
                // it to files carrying the archive attribute.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                // Arguments of a running process cannot be swapped safely, so this step must
                // finish before StartInfo is rewritten for the next folder.
                Remove_Process.WaitForExit();

                // Only the folder changes; component_Removed still holds telephon.cpl from the
                // first step.
                folder_Removed = "Windows\\SysWOW64";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();


                Remove_Process.WaitForExit();

                // Each file search is waited on before the next one starts.
                folder_Removed = "Windows\\WinSxS";

                // Because WHERE /r recurses, this reaches every component subfolder of WinSxS, and
                // the leading and trailing wildcards match any file name that merely contains the
                // text.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                Remove_Process.WaitForExit();
                
                // From here the target is the registry: component_Removed now holds a GUID and
                // folder_Removed a key path under the loaded WR8_Software hive.
                component_Removed = @"40419485-C444-4567-851A-2DD7BFA1684D";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                // REG QUERY with /S and /K searches key names only, recursively, for any name
                // containing the GUID, and prints each full key path. SetACL is switched to -ot
                // reg for those paths, and REG DELETE /F removes each key and its subkeys without
                // prompting.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();


                Remove_Process.WaitForExit(); // Wait for reg key delete to take effect or the next action will fail due to missing reg key.
                
                #region Dispose

                // Close is reached only when every step above ran without throwing.
                Remove_Process.Close();
                
                #endregion
            }
            catch (Exception ex)
            {
                // An exception from any step skips all later steps, including Close, and control
                // passes to RemoverApply_Error.
                e = ex;

                line = ""
                    + e.Message
                    + "";
                RemoverApply_Error();
            }

            // Sits outside the try so progress is reported on both the success and the error path,
            // always with the current totalCompo value.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Deletes the ControlPanel NameSpace key named by one GUID from both the native and the
        /// Wow6432Node registry views of the image.
        /// </summary>
        private void RemoveAccessories_ControlPanelPowerOptions()
        {
            string line;
            Exception e = null;

            try
            {
                component_Removed = "025A5937-A6BE-4686-A844-36FE4BEC8B6D";
                // The long root name HKEY_LOCAL_MACHINE is used here; REG accepts it
                // interchangeably with the HKLM form used in other methods.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();


                // component_Removed is left unchanged, so the same GUID is searched in the 32-bit
                // registry view.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                
                Remove_Process.WaitForExit(); // Wait for reg key delete to take effect or the next action will fail due to missing reg key.
                
                #region Dispose

                Remove_Process.Close();
                
                #endregion
            }
            catch (Exception ex)
            {
                e = ex;

                line = ""
                    + e.Message
                    + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion
        #region ControlPanel & PowerOptions

        /// <summary>
        /// Removes the power options component in four stages: its WinSxS directories, its
        /// manifests, its SideBySide Winners keys, then powercpl.dll and powercpl.ptxml from
        /// System32 and SysWOW64. It finishes by deleting Classes keys for five GUIDs.
        /// </summary>
        private void RemoveAccessories_ControlPanelPowerOptionsFiles()
        {
            string line;
            Exception e = null;

            try
            {
                component_Removed = "windows-powercpl";
                folder_Removed = "Windows\\winsxs";

                // DIR /A:D /B /S lists every directory under winsxs as a bare full path. The caret
                // escapes the pipe so findstr runs inside the FOR's command rather than on the
                // outer line. findstr /C: matches the text literally and, without /I,
                // case-sensitively, so windows-powercpl must match exactly. A matching directory
                // and each of its subdirectories are all listed, and RD /S /Q deletes the whole
                // tree. When the loop later reaches a subdirectory of a tree already removed, its
                // RD commands find nothing.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                
                // Manifests are single files rather than directories, so this step switches back
                // to WHERE and DEL using the same windows-powercpl text.
                folder_Removed = "Windows\\winsxs\\Manifests";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Here the same text is matched against key names under SideBySide\Winners, so any
                // Winners key whose name contains windows-powercpl is deleted.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();


                Remove_Process.WaitForExit();
                
                // From here component_Removed holds an exact file name. The wildcard pattern still
                // matches longer names containing it, and WHERE /r also descends into System32's
                // subfolders.
                component_Removed = "powercpl.dll";
                folder_Removed = "Windows\\System32";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\SysWOW64";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // The two-folder sweep of System32 and SysWOW64 is repeated for the second file
                // name.
                component_Removed = "powercpl.ptxml";
                folder_Removed = "Windows\\System32";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\SysWOW64";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();


                Remove_Process.WaitForExit();
                
                // The Classes sweeps that follow differ only in the GUID. Each one deletes every
                // key under Classes whose name contains that GUID, wherever it sits in the
                // subtree.
                component_Removed = @"025A5937-A6BE-4686-A844-36FE4BEC8B6D";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();


                Remove_Process.WaitForExit();
                
                
                // The remaining class GUIDs are each matched as a substring under Classes, the
                // same way as the one above. Each sweep is waited on before the next one starts.
                component_Removed = @"5BFF4E02-D379-4050-A382-C6504A980D46";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                
                Remove_Process.WaitForExit();
                component_Removed = @"BBD8C065-5E6C-4e88-BFD7-BE3E6D1C063B";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                component_Removed = @"BF85540E-0DF3-47bc-AC5D-305442704708";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                component_Removed = @"3F66389B-BA65-4782-BA9D-B66367C8E7F1";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();


                
                Remove_Process.WaitForExit(); // Wait for reg key delete to take effect or the next action will fail due to missing reg key.
                
                #region Dispose

                // As in the other methods, reaching this line means all ten steps above completed
                // without an exception.
                Remove_Process.Close();
                
                #endregion
            }
            catch (Exception ex)
            {
                e = ex;

                line = ""
                    + e.Message
                    + "";
                // Any failure above skips the remaining GUID sweeps and Close, then hands off to
                // RemoverApply_Error.
                RemoverApply_Error();
            }

            // Reported after the try/catch, so one report is made per call regardless of outcome.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion
        #region ControlPanel & ProgramsAndFeatures

        /// <summary>
        /// Deletes the Programs and Features ControlPanel NameSpace key, found by GUID, from both
        /// the native and Wow6432Node views of the image's software hive.
        /// </summary>
        private void RemoveAccessories_ControlPanelProgramsandFeatures()
        {
            string line;
            Exception e = null;

            try
            {
                component_Removed = "7b81be6a-ce2b-4676-a29e-eb907a5126c5";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();


                // The GUID set above is reused; only the registry view changes.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                
                // The process is closed only after this last sweep has been waited on.
                Remove_Process.WaitForExit(); // Wait for reg key delete to take effect or the next action will fail due to missing reg key.
                
                #region Dispose

                Remove_Process.Close();
                
                #endregion
            }
            catch (Exception ex)
            {
                e = ex;

                line = ""
                    + e.Message
                    + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the windows-appwiz component directories and manifests, its SideBySide Winners
        /// keys, then appwiz.cpl from System32 and SysWOW64. It ends by deleting Classes keys named
        /// with the same GUID the namespace method uses.
        /// </summary>
        private void RemoveAccessories_ControlPanelProgramsandFeaturesFiles()
        {
            string line;
            Exception e = null;

            try
            {
                component_Removed = "windows-appwiz";
                folder_Removed = "Windows\\winsxs";

                // Same directory sweep as the power options method: any winsxs directory path
                // containing windows-appwiz, matched case-sensitively by findstr, is taken over
                // and removed as a whole tree.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();

                
                // WHERE with the wildcard pattern catches every manifest file whose name contains
                // windows-appwiz.
                folder_Removed = "Windows\\winsxs\\Manifests";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();


                // Key names under SideBySide\Winners containing windows-appwiz are matched with
                // REG QUERY's /F pattern.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();


                Remove_Process.WaitForExit();
                
                // With *appwiz.cpl* and a recursive WHERE, names such as appwiz.cpl.mui in
                // language subfolders also match and are deleted along with appwiz.cpl itself.
                component_Removed = "appwiz.cpl";
                folder_Removed = "Windows\\System32";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                // The 32-bit system folder is swept for the same name.
                folder_Removed = "Windows\\SysWOW64";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();


                Remove_Process.WaitForExit();
                
                // This is the same GUID as the ControlPanel NameSpace entry removed by
                // RemoveAccessories_ControlPanelProgramsandFeatures, now matched anywhere under
                // Classes.
                component_Removed = @"7b81be6a-ce2b-4676-a29e-eb907a5126c5";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();


                Remove_Process.WaitForExit(); // Wait for reg key delete to take effect or the next action will fail due to missing reg key.

                #region Dispose

                // Close is skipped if any step above threw.
                Remove_Process.Close();
                
                #endregion
            }
            catch (Exception ex)
            {
                e = ex;

                line = ""
                    + e.Message
                    + "";
                // Reached on the first exception from any step; none of the later steps run after
                // it.
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion
        #region ControlPanel & Recovery

        /// <summary>
        /// Deletes the Recovery ControlPanel NameSpace key, found by GUID, from both the native and
        /// Wow6432Node views of the image's software hive, following the same pattern as the other
        /// namespace methods.
        /// </summary>
        private void RemoveAccessories_ControlPanelRecovery()
        {
            string line;
            Exception e = null;

            try
            {
                // Matched as a substring of key names, so a key whose name wraps the GUID in
                // braces is found too.
                component_Removed = "9FE63AFD-59CF-4419-9775-ABCC3849F861";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();


                // Only the registry view changes; component_Removed keeps the GUID set above.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                
                Remove_Process.WaitForExit(); // Wait for reg key delete to take effect or the next action will fail due to missing reg key.
                
                #region Dispose

                // This Close runs only if both sweeps above started without throwing.
                Remove_Process.Close();
                
                #endregion
            }
            catch (Exception ex)
            {
                e = ex;

                line = ""
                    + e.Message
                    + "";
                // An exception from either sweep ends the method's work here, before Close.
                RemoverApply_Error();
            }

            // Called on both paths, so the caller's progress moves once for this component whether
            // or not it was removed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
