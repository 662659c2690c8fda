/*
 * Removes theme pictures, lock-screen pictures and three screensavers from the Windows image
 * mounted at WR8_MountFolder, in four private steps of Form_Remover_Apply. Each step writes a /C
 * command line into Remove_Process.StartInfo.Arguments, starts it and waits for it to exit before
 * building the next, so every command runs one after another through the one shared process
 * object. The commands search the image for matching files, folders or registry keys. SetACL.exe
 * from Folder_Apps then gives ownership and full control to the SID S-1-5-32-544 group, and each
 * match is deleted. The lock-screen step can also rewrite Windows.UI.Immersive.dll with
 * ResHacker.exe, and every step reports totalCompo to bGW_RemoverApply, even after an exception.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
      
        #region  **********  RemoveThemes_LockscreenPictures  **********

        /// <summary>
        /// Deletes files whose names begin with img10 to img105 from winsxs and Web in the image.
        /// Then, if WindowsApps holds fewer than two files, it strips 21 IMAGE resources from
        /// Windows.UI.Immersive.dll in System32 and, when present, in SysWOW64. The shared fields
        /// component_Removed and folder_Removed are overwritten at each step, and they keep the
        /// values of the last step reached if an exception ends the method early.
        /// </summary>
        private void RemoveThemes_LockscreenPictures()
        {
            StreamWriter writer = null;
            StreamWriter writer_x64 = null;
            FileInfo script = null;
            FileInfo script_x64 = null;
            string path = null;
            string path_x64 = null;
            Exception ex = null;
            // Counts files, not folders, in the whole WindowsApps tree, and is set only when that
            // folder exists.
            int file_Count;
            string errorMessage = null;
            try
            {
                #region _____img10_____

                // In winsxs the prefix is open, so img10* also matches img100 and img101 through
                // img105, as well as any longer name that starts with img10. The later passes look
                // only in Web.
                component_Removed = "img10";
                folder_Removed = "Windows\\winsxs";
                // FOR /F with tokens=* and an empty delims takes each full path printed by WHERE
                // /r as one %X, spaces included. For each path, SetACL first sets the owner, then
                // grants full control, then DEL runs. The commands are chained with &, so each one
                // runs even if the one before it fails. /A:A limits DEL to files that have the
                // archive attribute. When WHERE finds nothing, its message goes to stderr, so the
                // loop body never runs.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // WaitForExit keeps the next StartInfo.Arguments from being written until this
                // command ends, so the passes never overlap.
                Remove_Process.WaitForExit();

                #endregion

                #region _____img101_____

                component_Removed = "img101";
                folder_Removed = "Windows\\Web";
                // Same command shape as the winsxs pass, but searching Web recursively. The
                // pattern img101* matches img101 and a name such as img1010, but not img102.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion

                #region _____img102_____

                component_Removed = "img102";
                folder_Removed = "Windows\\Web";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion

                #region _____img103_____

                component_Removed = "img103";
                folder_Removed = "Windows\\Web";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion

                #region _____img104_____

                component_Removed = "img104";
                folder_Removed = "Windows\\Web";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion

                #region _____img105_____

                component_Removed = "img105";
                folder_Removed = "Windows\\Web";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion

                // The DLL patch depends on WindowsApps. If that folder is missing, or if it has
                // two or more files anywhere below it, control skips straight to Close. For
                // example, 0 or 1 file passes file_Count < 2, and 2 files do not.
                if (Directory.Exists(WR8_MountFolder + "\\Program Files\\WindowsApps"))
                {
                    // GetFiles with AllDirectories walks every subfolder. A subfolder that cannot
                    // be read throws, which ends the method in the catch.
                    file_Count = Directory.GetFiles(WR8_MountFolder + "\\Program Files\\WindowsApps", "*.*", SearchOption.AllDirectories).Length;

                    if (file_Count < 2)
                    {
                        #region _____Windows.UI.Immersive.dll_____

                        // A single SetACL call carries both actions, setowner then ace, on this
                        // one DLL. The REN then frees the original name so the resource editor can
                        // write its output there. If REN fails, the original stays in place, and
                        // the later IF EXIST leaves it alone.
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\Windows\\System32\\Windows.UI.Immersive.dll\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REN \"" + WR8_MountFolder + "\\Windows\\System32\\Windows.UI.Immersive.dll\" Windows.UI.Immersive_.dll";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        path = Folder_Apps + "\\Temp_32.txt";

                        script = new FileInfo(path);
                        if (script != null)
                        {
                            // CreateText creates the script in Folder_Apps, replacing any file
                            // left under that fixed name.
                            writer = script.CreateText();
                            writer.WriteLine("[FILENAMES]");
                            // The input is the renamed copy and the output is the original name,
                            // so the editor writes a new file instead of changing the file it
                            // reads.
                            writer.WriteLine("Exe=" + WR8_MountFolder + "\\Windows\\System32\\Windows.UI.Immersive_.dll");
                            writer.WriteLine("SaveAs=" + WR8_MountFolder + "\\Windows\\System32\\Windows.UI.Immersive.dll");
                            // The FileInfo becomes its path text here, so the log is
                            // Temp_32.txt.log beside the script. That is the same name deleted
                            // after the run.
                            writer.WriteLine("Log=" + script + ".log");
                            writer.WriteLine("[COMMANDS]");
                            // Twenty-one delete commands follow, one for each IMAGE ID from 39169
                            // to 39189, all with the same language value.
                            writer.WriteLine("-delete IMAGE,39169,1033");
                            writer.WriteLine("-delete IMAGE,39170,1033");
                            writer.WriteLine("-delete IMAGE,39171,1033");
                            writer.WriteLine("-delete IMAGE,39172,1033");
                            writer.WriteLine("-delete IMAGE,39173,1033");
                            writer.WriteLine("-delete IMAGE,39174,1033");
                            writer.WriteLine("-delete IMAGE,39175,1033");
                            writer.WriteLine("-delete IMAGE,39176,1033");
                            writer.WriteLine("-delete IMAGE,39177,1033");
                            writer.WriteLine("-delete IMAGE,39178,1033");
                            writer.WriteLine("-delete IMAGE,39179,1033");
                            writer.WriteLine("-delete IMAGE,39180,1033");
                            writer.WriteLine("-delete IMAGE,39181,1033");
                            writer.WriteLine("-delete IMAGE,39182,1033");
                            writer.WriteLine("-delete IMAGE,39183,1033");
                            writer.WriteLine("-delete IMAGE,39184,1033");
                            writer.WriteLine("-delete IMAGE,39185,1033");
                            writer.WriteLine("-delete IMAGE,39186,1033");
                            writer.WriteLine("-delete IMAGE,39187,1033");
                            writer.WriteLine("-delete IMAGE,39188,1033");
                            writer.WriteLine("-delete IMAGE,39189,1033");
                            // Close flushes the script to disk. It has to happen before ResHacker
                            // starts and reads the file.
                            writer.Close();
                        }

                        // The extra outer quotes are there because /C strips the first and last
                        // quote when the line starts with one. This leaves the quoted program path
                        // and script path intact.
                        Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ResHacker.exe\" -script \"" + script + "\"\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        if (script != null)
                        {
                            // Removes the script, its log and ResHacker.log from Folder_Apps, so
                            // the next run starts without leftovers.
                            File.Delete(path + "");
                            File.Delete(script + ".log");
                            File.Delete(Folder_Apps + "\\ResHacker.log");
                        }

                        // The renamed input is removed only once SaveAs has produced the patched
                        // DLL under the original name; otherwise it takes that name back.
                        Remove_Process.StartInfo.Arguments = "/C IF EXIST \"" + WR8_MountFolder + "\\Windows\\System32\\Windows.UI.Immersive.dll\" (DEL /F \"" + WR8_MountFolder + "\\Windows\\System32\\Windows.UI.Immersive_.dll\") ELSE (REN \"" + WR8_MountFolder + "\\Windows\\System32\\Windows.UI.Immersive_.dll\" Windows.UI.Immersive.dll)";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        #endregion

                        // The SysWOW64 copy is patched only inside the System32 branch. So it also
                        // depends on the WindowsApps count, and it runs only if the image has a
                        // SysWOW64 folder.
                        if (Directory.Exists(WR8_MountFolder + "\\Windows\\SysWOW64"))
                        {
                            #region _____Windows.UI.Immersive.dll_____

                            // Repeats the System32 sequence on the SysWOW64 DLL.
                            Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\Windows\\SysWOW64\\Windows.UI.Immersive.dll\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REN \"" + WR8_MountFolder + "\\Windows\\SysWOW64\\Windows.UI.Immersive.dll\" Windows.UI.Immersive_.dll";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            // Uses a separate script, Temp_64.txt, so this run never reuses the
                            // System32 script or its log name.
                            path_x64 = Folder_Apps + "\\Temp_64.txt";

                            script_x64 = new FileInfo(path_x64);
                            if (script_x64 != null)
                            {
                                writer_x64 = script_x64.CreateText();
                                writer_x64.WriteLine("[FILENAMES]");
                                writer_x64.WriteLine("Exe=" + WR8_MountFolder + "\\Windows\\SysWOW64\\Windows.UI.Immersive_.dll");
                                writer_x64.WriteLine("SaveAs=" + WR8_MountFolder + "\\Windows\\SysWOW64\\Windows.UI.Immersive.dll");
                                writer_x64.WriteLine("Log=" + script_x64 + ".log");
                                writer_x64.WriteLine("[COMMANDS]");
                                writer_x64.WriteLine("-delete IMAGE,39169,1033");
                                writer_x64.WriteLine("-delete IMAGE,39170,1033");
                                writer_x64.WriteLine("-delete IMAGE,39171,1033");
                                writer_x64.WriteLine("-delete IMAGE,39172,1033");
                                writer_x64.WriteLine("-delete IMAGE,39173,1033");
                                writer_x64.WriteLine("-delete IMAGE,39174,1033");
                                writer_x64.WriteLine("-delete IMAGE,39175,1033");
                                writer_x64.WriteLine("-delete IMAGE,39176,1033");
                                writer_x64.WriteLine("-delete IMAGE,39177,1033");
                                writer_x64.WriteLine("-delete IMAGE,39178,1033");
                                writer_x64.WriteLine("-delete IMAGE,39179,1033");
                                writer_x64.WriteLine("-delete IMAGE,39180,1033");
                                writer_x64.WriteLine("-delete IMAGE,39181,1033");
                                writer_x64.WriteLine("-delete IMAGE,39182,1033");
                                writer_x64.WriteLine("-delete IMAGE,39183,1033");
                                writer_x64.WriteLine("-delete IMAGE,39184,1033");
                                writer_x64.WriteLine("-delete IMAGE,39185,1033");
                                writer_x64.WriteLine("-delete IMAGE,39186,1033");
                                writer_x64.WriteLine("-delete IMAGE,39187,1033");
                                writer_x64.WriteLine("-delete IMAGE,39188,1033");
                                writer_x64.WriteLine("-delete IMAGE,39189,1033");
                                writer_x64.Close();
                            }

                            // Runs the SysWOW64 script and waits, so its output exists or has
                            // failed before the keep-or-restore check below.
                            Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ResHacker.exe\" -script \"" + script_x64 + "\"\"";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            if (script_x64 != null)
                            {
                                File.Delete(path_x64 + "");
                                File.Delete(script_x64 + ".log");
                                File.Delete(Folder_Apps + "\\ResHacker.log");
                            }

                            // Same keep-or-restore rule as for System32. If the patched SysWOW64
                            // DLL exists, the _ copy is deleted; otherwise the copy is renamed
                            // back.
                            Remove_Process.StartInfo.Arguments = "/C IF EXIST \"" + WR8_MountFolder + "\\Windows\\SysWOW64\\Windows.UI.Immersive.dll\" (DEL /F \"" + WR8_MountFolder + "\\Windows\\SysWOW64\\Windows.UI.Immersive_.dll\") ELSE (REN \"" + WR8_MountFolder + "\\Windows\\SysWOW64\\Windows.UI.Immersive_.dll\" Windows.UI.Immersive.dll)";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            #endregion
                        }
                    }
                }

                // Reached only when no .NET exception occurred above. A failing shell command does
                // not throw, since only its exit is awaited.
                Remove_Process.Close();
            }
            catch (Exception err)
            {
                ex = err;
                errorMessage = "" + ex.Message + "";
                // An exception, for example from Process.Start or from writing the script, skips
                // every later step and hands over to RemoverApply_Error.
                RemoverApply_Error();
            }
            // totalCompo is reported after both success and failure, so the caller sees this step
            // as finished either way.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion        
       

        #region  **********  RemoveThemes_ScreensaversBlank  **********

        /// <summary>
        /// Removes the blank screensaver from the image. First come its side-by-side folders,
        /// manifests and Winners registry keys that match windows-scrnsave. Then every file with
        /// scrnsave in its name under System32 and SysWOW64 is deleted. The keys are searched under
        /// HKEY_LOCAL_MACHINE\WR8_Software, so they are found only while the image's hive is loaded
        /// under that name.
        /// </summary>
        private void RemoveThemes_ScreensaversBlank()
        {
            Exception ex = null;
            string errorMessage = null;
            try
            {
                #region _____Blank_____

                component_Removed = "windows-scrnsave";
                folder_Removed = "Windows\\winsxs";
                // DIR /A:D /B /S prints the full path of every folder below winsxs. findstr /C:
                // keeps the paths that contain windows-scrnsave as a literal, case-sensitive
                // substring. The ^ escapes the pipe so that it belongs to the command inside FOR
                // and not to the outer line. One SetACL call sets owner and access recursively,
                // then RD /S /Q removes the folder. A matching subfolder of a folder already
                // removed is simply gone by its turn.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";
                // Manifests are files, so this pass uses WHERE. The pattern *windows-scrnsave*
                // matches the text anywhere in the name, unlike the prefix patterns of the picture
                // step.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F lists the full paths of keys below Winners whose names
                // contain windows-scrnsave. With -ot reg, SetACL works on those keys before REG
                // DELETE /F removes each one without a prompt.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion

                #region _____blank_____

                // The second pass uses the shorter scrnsave. A file named, for example,
                // scrnsave.scr anywhere below System32 would be deleted.
                component_Removed = "scrnsave";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\SysWOW64";
                // Same search on SysWOW64. If the image has no such folder, WHERE lists nothing
                // and the loop does nothing.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion

                Remove_Process.Close();
            }
            catch (Exception err)
            {
                ex = err;
                errorMessage = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // Reports totalCompo whether or not the catch ran.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion

        #region  **********  RemoveThemes_ScreensaversBubbles  **********

        /// <summary>
        /// Removes the Bubbles screensaver in the same order as the blank one. It then also deletes
        /// matching keys under the Screensavers key in HKEY_LOCAL_MACHINE\WR8_Default, which is
        /// found only while a hive is loaded there.
        /// </summary>
        private void RemoveThemes_ScreensaversBubbles()
        {
            Exception ex = null;
            string errorMessage = null;
            try
            {
                #region _____Bubbles_____

                component_Removed = "windows-bubbles";
                folder_Removed = "Windows\\winsxs";                
                // findstr matches windows-bubbles case-sensitively, so a folder name must contain
                // it in exactly this case to be removed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Winners keys are searched under WR8_Software, the same place as in the blank
                // screensaver step.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion

                #region _____Bubbles_____

                // *Bubbles* in System32 and SysWOW64 matches every file whose name holds Bubbles
                // anywhere, such as Bubbles.scr.
                component_Removed = "Bubbles";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "Bubbles";                
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Screensavers";
                // Deletes each subkey of the Screensavers key whose name contains Bubbles,
                // including a key named just Bubbles.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion

                Remove_Process.Close();
            }
            catch (Exception err)
            {
                ex = err;
                errorMessage = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // Reports totalCompo on both the success and the error path.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion

        #region  **********  RemoveThemes_ScreensaversMystify  **********

        /// <summary>
        /// Removes the Mystify screensaver with the same passes as the Bubbles step: winsxs
        /// folders, manifests, Winners keys, System32 and SysWOW64 files, and Screensavers keys
        /// under WR8_Default.
        /// </summary>
        private void RemoveThemes_ScreensaversMystify()
        {
            Exception ex = null;
            string errorMessage = null;
            try
            {
                #region _____Mystify_____

                // windows-mystify selects the winsxs folders, manifests and Winners keys. The
                // shorter Mystify is used below for the system folders and the Screensavers keys.
                component_Removed = "windows-mystify";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion

                #region _____Mystify_____

                // Any file below System32 whose name contains Mystify, for example Mystify.scr, is
                // deleted.
                component_Removed = "Mystify";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";               
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\SysWOW64";
                // Same search on SysWOW64. On an image without that folder, WHERE returns no paths
                // and the loop body never runs.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "Mystify";                
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Screensavers";
                // Subkeys of the WR8_Default Screensavers key whose names contain Mystify are
                // given to the S-1-5-32-544 group, then deleted.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion

                Remove_Process.Close();
            }
            catch (Exception err)
            {
                ex = err;
                errorMessage = "" + ex.Message + "";
                // Any exception here ends the remaining Mystify passes and hands over to
                // RemoverApply_Error.
                RemoverApply_Error();
            }
            // Reports totalCompo whether this step finished or stopped in the catch.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion                                 
               
    }




}
