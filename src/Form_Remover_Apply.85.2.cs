/*
 * Strips driver components from a mounted offline Windows image, and from its mounted boot image
 * when that option is checked. Each step sets the shared fields component_Removed and
 * folder_Removed, then builds a cmd /C line for the shared Remove_Process. That line finds matches
 * (DIR piped to findstr for folders, WHERE for files, REG QUERY for keys), uses SetACL to make the
 * Administrators group owner with full control, and then deletes each match. Because every
 * argument string reads those fields when it is built, each step must set them before its
 * Arguments assignment. Any exception ends the remaining steps and goes to RemoverApply_Error.
 * Every method finishes by reporting totalCompo to bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply
    {
        /// <summary>
        /// Runs twelve steps against WR8_MountFolder and the WR8_ hives, file system first and
        /// registry last, then nine matching steps against the boot mount. Each step waits for its
        /// process before the next one starts.
        /// </summary>
        private void RemoveDrivers_PcmciaSupport()
        {
            // worked stays true throughout; its only use is the comparison that gates the
            // boot-image steps.
            Boolean worked = true;
            // e and err are filled only in the catch block.
            Exception e = null;
            string err = null;

            // An exception from any Start or WaitForExit jumps straight to the catch, skipping
            // every later step, including the boot steps. Progress is still reported afterwards.
            try
            {
                //Drivers PCMCIA - Step 1
                component_Removed = "pcmcia.inf";
                // Steps 1 and 2 match the narrower "pcmcia.inf". From step 3 on, the term is
                // widened to "pcmcia".
                folder_Removed = @"Windows\winsxs";
                // With WR8_MountFolder "C:\Mount", DIR lists every folder under
                // C:\Mount\Windows\winsxs as a full path, and findstr keeps the lines that contain
                // "pcmcia.inf". Each kept line becomes %X; tokens=* with an empty delimiter keeps
                // paths that contain spaces whole. The ^ escapes the pipe so it belongs to the
                // inner command. The & joins run in order even if one part fails, and RD /S /Q
                // runs twice on each path. A single % is used because this is a command line, not
                // a batch file.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                    WR8_MountFolder + @"\" + folder_Removed +
                    @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // Each Start launches a separate cmd on the shared Process, and the WaitForExit
                // after it waits on that most recently started process before the next step.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //Drivers PCMCIA - Step 2
                folder_Removed = @"Windows\winsxs";
                // WHERE /r searches the folder recursively for files named like *pcmcia.inf* and
                // prints their full paths. DEL /F /Q /A:A forces read-only files, does not prompt,
                // and only deletes files that carry the archive attribute.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed +
                    @""" ""*" + component_Removed + @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Drivers PCMCIA - Step 3
                component_Removed = "pcmcia";
                // The term was just widened to "pcmcia", so any name containing it now matches,
                // not only pcmcia.inf. This step removes the matching package folders in the
                // driver store.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                    WR8_MountFolder + @"\" + folder_Removed +
                    @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //Drivers PCMCIA - Step 4
                folder_Removed = @"Windows\winsxs";
                // This repeats the winsxs folder search of step 1 with the wider term. It catches
                // folders whose path contains "pcmcia" but not "pcmcia.inf".
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                    WR8_MountFolder + @"\" + folder_Removed +
                    @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Drivers PCMCIA - Step 5
                folder_Removed = @"Windows\Inf";
                // Deletes files under Windows\Inf whose names contain "pcmcia".
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed +
                    @""" ""*" + component_Removed + @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //Drivers PCMCIA - Step 6
                folder_Removed = @"Windows\System32\Drivers";
                // Deletes the matching files under System32\Drivers.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed +
                    @""" ""*" + component_Removed + @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //Drivers PCMCIA - Step 7
                folder_Removed = @"Windows\System32\DriverStore";
                // This searches all of DriverStore recursively, so it also reaches files outside
                // the FileRepository folders handled in step 3.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed +
                    @""" ""*" + component_Removed + @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //Drivers PCMCIA - Step 8
                folder_Removed = @"Windows\winsxs";
                // This repeats the winsxs file search of step 2 with the wider term.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed +
                    @""" ""*" + component_Removed + @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Drivers PCMCIA - Step 9
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Registry paths are not prefixed with the mount folder. They name keys of the
                // running registry under HKLM\WR8_Software, so the step finds something only when
                // the image's hive is available at that path. REG QUERY /S /K /F lists every
                // subkey whose name matches *pcmcia*. SetACL then works on each key with -ot reg,
                // and REG DELETE /F removes it without a prompt.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed +
                    @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //Drivers PCMCIA - Step 10
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                // Same key search under the image's Setup key.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed +
                    @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //Drivers PCMCIA - Step 11
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                // Removes matching service keys from ControlSet001 of the image's system hive.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed +
                    @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //Drivers PCMCIA - Step 12
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // Removes matching keys from the image's DriverDatabase.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed +
                    @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close releases the resources of the last process started; the boot block that
                // follows reuses the same Remove_Process object.
                Remove_Process.Close();

                // Since worked is true, the boot steps run only when the ActivateBootMount box is
                // checked. They use WR8_MountBootFolder and the WR8_Boot_ hives instead of the
                // main ones.
                if(ActivateBootMount.Checked == worked)
                {
                    //Drivers PCMCIA - BOOT - Step 1
                    component_Removed = "pcmcia";
                    // In the boot image the folder search covers all of System32 rather than only
                    // the driver store.
                    folder_Removed = @"Windows\System32";
                    // Same folder-removal command as the main image, rooted at WR8_MountBootFolder
                    // and matching any folder path that contains "pcmcia".
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                        WR8_MountBootFolder + @"\" + folder_Removed +
                        @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                        @"RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    //Drivers PCMCIA - BOOT - Step 2
                    folder_Removed = @"Windows\winsxs";
                    // Removes matching winsxs folders in the boot image.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                        WR8_MountBootFolder + @"\" + folder_Removed +
                        @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                        @"RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    //Drivers PCMCIA - BOOT - Step 3
                    folder_Removed = @"Windows\Inf";
                    // Deletes matching files under the boot image's Windows\Inf.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                        WR8_MountBootFolder + @"\" + folder_Removed +
                        @""" ""*" + component_Removed + @"*""') DO " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                        @"DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    //Drivers PCMCIA - BOOT - Step 4
                    folder_Removed = @"Windows\System32";
                    // A recursive WHERE over System32 covers Drivers and DriverStore in one step,
                    // which the main image handles as separate steps.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                        WR8_MountBootFolder + @"\" + folder_Removed +
                        @""" ""*" + component_Removed + @"*""') DO " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                        @"DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    //Drivers PCMCIA - BOOT - Step 5
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // In the boot image, only winsxs\Manifests is searched for files, not all of
                    // winsxs.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                        WR8_MountBootFolder + @"\" + folder_Removed +
                        @""" ""*" + component_Removed + @"*""') DO " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                        @"DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    //Drivers PCMCIA - BOOT - Step 6
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    // HKEY_LOCAL_MACHINE is the long form of HKLM, which REG accepts the same way.
                    // The key lives in the boot image's software hive.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                        @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    //Drivers PCMCIA - BOOT - Step 7
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Same key search under the boot hive's SideBySide\Winners.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                        @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    //Drivers PCMCIA - BOOT - Step 8
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    // Removes matching service keys from the boot system hive.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                        @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    //Drivers PCMCIA - BOOT - Step 9
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    // Removes matching keys from the boot system hive's DriverDatabase.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                        folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                        @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Closes the process after the last boot step.
                    Remove_Process.Close();
                }
            }
            catch (Exception error)
            {
                // Keeps the caught exception.
                e = error;
                // Concatenating with empty strings leaves err equal to the exception's message.
                err = "" + e.Message + "";
                // RemoverApply_Error is called with no arguments, so neither e nor err is passed
                // to it from here.
                RemoverApply_Error();
            }
            // This runs both after success and after a caught failure. It passes totalCompo as the
            // progress value to the BackgroundWorker, which raises ProgressChanged with it.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        //Remove Brother Drivers - Printer
        private void RemoveDrivers_PrinterBrother()
        {
            // Removes the printer driver matched by "prnbrcl" from the main image only. The winsxs
            // entries and their registry keys are matched first, with the underscore-prefixed
            // form (bare for DriverDatabase keys, which start with it). The driver store and Inf
            // files follow, with the bare form.
            Exception e = null;
            // e and err are filled only in the catch block.
            string err = null;
            try
            {
                //Brother - Driver Printer HL-2270DW-301- Step 1
                component_Removed = "_prnbrcl";
                // Folders are kept when their full path contains "_prnbrcl". Because the
                // underscore is part of the term, a plain "prnbrcl" in a name does not match in
                // this step.
                folder_Removed = @"Windows\winsxs";
                // Same folder-removal command as the PCMCIA steps, rooted at
                // WR8_MountFolder\Windows\winsxs.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                    WR8_MountFolder + @"\" + folder_Removed +
                    @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                //Brother - Driver Printer HL-2270DW-301- Step 2
                folder_Removed = @"Windows\winsxs";
                // Deletes files under winsxs whose names match *_prnbrcl*.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed +
                    @""" ""*" + component_Removed + @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                //Brother - Driver Printer HL-2270DW-301- Step 3
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Removes keys whose names contain "_prnbrcl" under the image's
                // SideBySide\Winners.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed +
                    @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"REG DELETE ""%X"" /F";
                Remove_Process.Start();
                //Brother - Driver Printer HL-2270DW-301- Step 4
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // TrimStart('_') turns "_prnbrcl" into "prnbrcl", so the DriverDatabase filter
                // becomes *prnbrcl*. The field itself keeps the underscore until step 5 reassigns
                // it.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed +
                    @""" /S /K /F ""*" + component_Removed.TrimStart('_') + @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // Waits for the DriverDatabase step before the driver-store steps start.
                Remove_Process.WaitForExit();

                //Brother - Driver Printer HL-2270DW-301- Step 5
                component_Removed = "prnbrcl";
                // From here on the bare "prnbrcl" is used, so any folder or file name that
                // contains it matches.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // Removes driver-store package folders whose path contains "prnbrcl".
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                    WR8_MountFolder + @"\" + folder_Removed +
                    @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                //Brother - Driver Printer HL-2270DW-301- Step 6
                folder_Removed = @"Windows\Inf";
                // Deletes files under Windows\Inf whose names contain "prnbrcl".
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed +
                    @""" ""*" + component_Removed + @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                //Brother - Driver Printer HL-2270DW-301- Step 7
                folder_Removed = @"Windows\System32\DriverStore";
                // Searches DriverStore recursively, which includes FileRepository and the folders
                // beside it.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed +
                    @""" ""*" + component_Removed + @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Releases the process resources once the last step has been waited on.
                Remove_Process.Close();
            }
            catch (Exception error)
            {
                e = error;
                err = "" + e.Message + "";
                // RemoverApply_Error gets no details from here; the message stays in err.
                RemoverApply_Error();
            }
            // Reported after both outcomes, the same way as in the PCMCIA removal.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        //Remove Brother Drivers - Scanner
        private void RemoveDrivers_ScannerBrother()
        {
            // Removes the scanner driver matched by "wiabr00b" from the main image only. It
            // follows the same order as the printer removal: underscored ".inf" form for winsxs
            // and registry (without the underscore for DriverDatabase), then the bare name for the
            // driver store and Inf.
            Exception e = null;
            // e and err are filled only in the catch block.
            string err = null;
            try
            {
                //Brother - Driver Scanner DCP-7180DN USB TWAIN - Step 1
                component_Removed = "_wiabr00b.inf";
                // The term includes both the leading underscore and the ".inf" suffix, so only
                // folder paths containing "_wiabr00b.inf" are removed here.
                folder_Removed = @"Windows\winsxs";
                // Same folder-removal command, rooted at WR8_MountFolder\Windows\winsxs.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                    WR8_MountFolder + @"\" + folder_Removed +
                    @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                //Brother - Driver Scanner DCP-7180DN USB TWAIN - Step 2
                folder_Removed = @"Windows\winsxs";
                // Deletes winsxs files whose names match *_wiabr00b.inf*.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed +
                    @""" ""*" + component_Removed + @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                //Brother - Driver Scanner DCP-7180DN USB TWAIN - Step 3
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Removes keys under SideBySide\Winners whose names contain "_wiabr00b.inf".
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed +
                    @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"REG DELETE ""%X"" /F";
                Remove_Process.Start();
                //Brother - Driver Scanner DCP-7180DN USB TWAIN - Step 4
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // TrimStart('_') turns "_wiabr00b.inf" into "wiabr00b.inf". The ".inf" suffix
                // stays, so the filter is *wiabr00b.inf*.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                    folder_Removed +
                    @""" /S /K /F ""*" + component_Removed.TrimStart('_') + @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // Waits for the DriverDatabase step before the name is shortened.
                Remove_Process.WaitForExit();

                //Brother - Driver Scanner DCP-7180DN USB TWAIN - Step 5
                component_Removed = "wiabr00b";
                // Dropping both the underscore and ".inf" widens the match to any name containing
                // "wiabr00b".
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                    WR8_MountFolder + @"\" + folder_Removed +
                    @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                //Brother - Driver Scanner DCP-7180DN USB TWAIN - Step 6
                folder_Removed = @"Windows\Inf";
                // Deletes files under Windows\Inf whose names contain "wiabr00b".
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed +
                    @""" ""*" + component_Removed + @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                //Brother - Driver Scanner DCP-7180DN USB TWAIN - Step 7
                folder_Removed = @"Windows\System32\DriverStore";
                // Searches DriverStore recursively, including FileRepository.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                    WR8_MountFolder + @"\" + folder_Removed +
                    @""" ""*" + component_Removed + @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Releases the process resources once the last step has been waited on.
                Remove_Process.Close();
            }
            catch (Exception error)
            {
                e = error;
                err = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Reported after both outcomes, the same way as in the other two removals.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
