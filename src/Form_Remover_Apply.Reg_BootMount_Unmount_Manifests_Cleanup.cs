/*
 * Drives a command shell through the shared Remove_Process object to service offline Windows
 * images. It unloads and loads registry hives under HKLM, mounts and commits the Setup image
 * inside Sources\boot.wim with ImageX, and strips side-by-side components matching
 * component_Removed from the mounted image. Each step sets StartInfo.Arguments to a /C command
 * line, starts it and waits, so steps run strictly in sequence. The methods share fields:
 * component_Removed holds the boot image index inside BootMount and BootUnmount, which both leave
 * it empty on return, and the name pattern read by Manifests_Cleanup. Reg_BootMount reads hive
 * files from inside WR8_MountBootFolder, so it belongs after BootMount, and Reg_BootUnmount
 * belongs before BootUnmount commits and deletes that folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Security.Principal;
using System.Diagnostics;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        // ********************************************************************************************************
        //  REGISTRY HIVES
        // ********************************************************************************************************
        private void Reg_WindowsUnmount()
        {
            // Ends any running registry editor first, since keys it has open could keep a hive in
            // use during REG UNLOAD. The exit code is never checked, so having no editor running
            // is not treated as an error.
            Remove_Process.StartInfo.Arguments = "/C TASKKILL /F /IM regedit.exe";
            // Remove_Process is one shared object: each step only swaps its arguments, starts it
            // and blocks on WaitForExit, so no two commands overlap and later ones see the effects
            // of earlier ones.
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //
            Remove_Process.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Default";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //
            Remove_Process.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Software";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //
            Remove_Process.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_System";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //
            Remove_Process.Close();
        }
        // -------------------------------------------------------------------------------------------------------
        private void Reg_BootMount()
        {
            // Same regedit shutdown as in the unload methods, run before new hives are attached
            // under HKLM.
            Remove_Process.StartInfo.Arguments = "/C TASKKILL /F /IM regedit.exe";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //
            Remove_Process.StartInfo.Arguments = "/C REG LOAD HKLM\\WR8_Boot_Default \"" + WR8_MountBootFolder + "\\Users\\Default\\NTUSER.DAT\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //
            Remove_Process.StartInfo.Arguments = "/C REG LOAD HKLM\\WR8_Boot_Software \"" + WR8_MountBootFolder + "\\Windows\\System32\\config\\SOFTWARE\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //
            Remove_Process.StartInfo.Arguments = "/C REG LOAD HKLM\\WR8_Boot_System \"" + WR8_MountBootFolder + "\\Windows\\System32\\config\\SYSTEM\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //
            Remove_Process.Close();
        }
        // -------------------------------------------------------------------------------------------------------
        private void Reg_BootUnmount()
        {
            Remove_Process.StartInfo.Arguments = "/C TASKKILL /F /IM regedit.exe";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //
            Remove_Process.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Boot_Default";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //
            Remove_Process.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Boot_Software";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //
            Remove_Process.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Boot_System";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            //
            Remove_Process.Close();
        }

        //  BOOT.WIM : OPERATIONS FUNCTIONS
        // ********************************************************************************************************
        private void BootMount()
        {
            //
            Process imageXProcess = null;
            XmlDocument XmlDoc      = null;
            XmlNodeList XmlList     = null;
            int o, t;
            //
            string errorMessage            = null;
            Exception error         = null;
            StreamWriter logWriter        = null;
            //
            component_Removed       = "";

            // --------------------------------------------------
            if (File.Exists(Folder_Apps + "\\Boot_Edition.xml") == true)
            {
                // Removes any leftover info file from an earlier run, so the file loaded below can
                // only come from this ImageX call.
                File.Delete(Folder_Apps + "\\Boot_Edition.xml");
            }
            // --------------------------------------------------
            // GET SETUP IMAGE INDEX OF BOOT.WIM
            try
            {
                imageXProcess                                        = new System.Diagnostics.Process();
                imageXProcess.StartInfo.FileName                     = "cmd.exe";
                imageXProcess.StartInfo.UseShellExecute              = false;
                imageXProcess.StartInfo.CreateNoWindow               = true;
                imageXProcess.StartInfo.RedirectStandardOutput       = true;
                // Runs ImageX /xml /info on the extracted boot.wim through cmd so its output can
                // be redirected into Boot_Edition.xml. The whole command is wrapped in an extra
                // pair of quotes because cmd /C strips the first and last quote when the line
                // starts with one, which keeps the quoted paths intact.
                imageXProcess.StartInfo.Arguments                    = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\Sources\\boot.wim\" > \"" + Folder_Apps + "\\Boot_Edition.xml\"\"";
                imageXProcess.Start();
                imageXProcess.WaitForExit();
                imageXProcess.Close();
                //
                if (File.Exists(Folder_Apps + "\\Boot_Edition.xml") == true)
                {
                    // The info file is hidden while it exists; it is deleted again on both the
                    // success and the error path.
                    File.SetAttributes(Folder_Apps + "\\Boot_Edition.xml", FileAttributes.Hidden);
                }
                XmlDoc                                          = new XmlDocument();
                // If ImageX wrote nothing, the file is missing or not XML, so Load throws. Control
                // then jumps to the catch, which logs the failure and leaves boot.wim unmounted.
                XmlDoc.Load(Folder_Apps + "\\Boot_Edition.xml");
                // Picks the image index: each IMAGE element is scanned for a NAME child containing
                // "Microsoft Windows Setup", and that element's first attribute is taken as the
                // index. For example, an IMAGE whose first attribute is 2 and whose NAME is
                // "Microsoft Windows Setup (x64)" yields "2". When several match the last wins;
                // when none does, component_Removed stays empty and nothing is mounted.
                XmlList                                         = XmlDoc.GetElementsByTagName("IMAGE");
                //
                for (t = 0; t < XmlList.Count; t++)
                {
                    for (o = 0; o < XmlList.Item(t).ChildNodes.Count; o++)
                    {
                        if (XmlList.Item(t).ChildNodes.Item(o).Name == "NAME")
                        {
                            if (XmlList.Item(t).ChildNodes.Item(o).InnerText.Contains("Microsoft Windows Setup") == true)
                            {
                                component_Removed               = "" + XmlList.Item(t).Attributes.Item(0).InnerText + "";
                            }
                        }
                    }
                }
                // --------------------------------------------------
                if (component_Removed != "")
                {
                    // --------------------------------------------------
                    Remove_Process.StartInfo.Arguments          = "/C RMDIR /S /Q \"" + WR8_MountBootFolder + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // --------------------------------------------------
                    Remove_Process.StartInfo.Arguments          = "/C MKDIR \"" + WR8_MountBootFolder + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // --------------------------------------------------
                    Remove_Process.StartInfo.Arguments          = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /MOUNTRW \"" + Folder_Extract + "\\sources\\boot.wim\" " + component_Removed + " \"" + WR8_MountBootFolder + "\"\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // --------------------------------------------------
                    Remove_Process.Close();
                }
                // --------------------------------------------------
                if (File.Exists(Folder_Apps + "\\Boot_Edition.xml") == true)
                {
                    // Removes the info file after a successful pass so no hidden file is left
                    // behind.
                    File.Delete(Folder_Apps + "\\Boot_Edition.xml");
                }
                // --------------------------------------------------
            }
            catch (Exception error1)
            {
                error                                           = error1;
                errorMessage                                           = "" + error.Message + "";
                // --------------------------------------------------
                if (File.Exists(Folder_Apps + "\\Boot_Edition.xml") == true)
                {
                    File.Delete(Folder_Apps + "\\Boot_Edition.xml");
                }
                // --------------------------------------------------
                logWriter                                             = File.AppendText("BelraTro.log");
                logWriter.WriteLine("ERROR : An error has been detected while trying to create the folder \"MOUNT\\TEMP_Boot\" == > Your Boot.wim file has not been customized and/or reduced");
                logWriter.Flush();
                logWriter.Close();
                logWriter.Dispose();
                // --------------------------------------------------
                component_Removed       = "";
                // --------------------------------------------------
            }
            // --------------------------------------------------
            component_Removed           = "";
            // --------------------------------------------------
        }      
        // -------------------------------------------------------------------------------------------------------
        private void BootUnmount()
        {
            //
            Process imageXProcess        = null;
            XmlDocument XmlDoc      = null;
            XmlNodeList XmlList     = null;
            int i, o, t;
            //
            string errorMessage            = null;
            Exception error         = null;
            StreamWriter logWriter        = null;
            // --------------------------------------------------
            component_Removed       = "";
            // folder_Removed is used here as a flag: "1" means the option to drop unneeded boot
            // editions is on.
            folder_Removed          = "";
            // --------------------------------------------------
            if (File.Exists(Folder_Apps + "\\Boot_Edition.xml") == true)
            {
                File.Delete(Folder_Apps + "\\Boot_Edition.xml");
            }
            // --------------------------------------------------
            // GET SETUP IMAGE INDEX OF BOOT.WIM
            try
            {
                imageXProcess                                        = new System.Diagnostics.Process();
                imageXProcess.StartInfo.FileName                     = "cmd.exe";     
                imageXProcess.StartInfo.UseShellExecute              = false; 
                imageXProcess.StartInfo.CreateNoWindow               = true; 
                imageXProcess.StartInfo.RedirectStandardOutput       = true;
                // Reads the image list of boot.wim before the commit below, with the same quoting
                // rule as in BootMount; the XML is parsed only after the commit.
                imageXProcess.StartInfo.Arguments                    = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\Sources\\boot.wim\" > \"" + Folder_Apps + "\\Boot_Edition.xml\"\"";
                imageXProcess.Start();
                imageXProcess.WaitForExit();
                imageXProcess.Close();
                //
                Remove_Process.StartInfo.Arguments              = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /unmount /commit \"" + WR8_MountBootFolder + "\"\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //
                XmlDoc                                          = new XmlDocument();
                XmlDoc.Load(Folder_Apps + "\\Boot_Edition.xml");
                // Same index search as in BootMount: the last IMAGE whose NAME contains "Microsoft
                // Windows Setup" supplies its first attribute.
                XmlList                                         = XmlDoc.GetElementsByTagName("IMAGE");
                //
                for (t = 0; t < XmlList.Count; t++)
                {
                    for (o = 0; o < XmlList.Item(t).ChildNodes.Count; o++)
                    {
                        if (XmlList.Item(t).ChildNodes.Item(o).Name == "NAME")
                        {
                            if (XmlList.Item(t).ChildNodes.Item(o).InnerText.Contains("Microsoft Windows Setup") == true)
                            {
                                component_Removed               = "" + XmlList.Item(t).Attributes.Item(0).InnerText + "";
                            }
                        }
                    }
                }
                // --------------------------------------------------
                // --------------------------------------------------
                XmlDoc.Load(Folder_Apps + "\\Temp.xml");
                // The same XmlDocument is reloaded from Temp.xml, replacing the boot info tree.
                // Its Element nodes are matched by attribute position, not by attribute name.
                XmlList                                         = XmlDoc.GetElementsByTagName("Element");
                //
                for (i = 0; i < XmlList.Count; i++)
                {
                    // Only an entry whose first attribute is "Optimizations" and second is "ISO -
                    // Boot - Delete Unneeded Editions" counts. A third attribute of "true" or "OK"
                    // sets the flag; any other value, or no such entry, leaves it empty.
                    if (XmlList.Item(i).Attributes.Item(0).InnerText == "Optimizations" && XmlList.Item(i).Attributes.Item(1).InnerText == "ISO - Boot - Delete Unneeded Editions")
                    {
                        if (XmlList.Item(i).Attributes.Item(2).InnerText == "true" || XmlList.Item(i).Attributes.Item(2).InnerText == "OK")
                        {
                            folder_Removed                      = "1";
                        }
                    }
                }
                // --------------------------------------------------
                if (component_Removed != "")
                {
                    // --------------------------------------------------
                    if (folder_Removed == "1")
                    {
                        // With the flag set, only the Setup image is exported, so index 2 of a
                        // two-image boot.wim becomes a single-image boot_TEMP.wim. Without the
                        // flag, "*" exports every image. Either way a new, maximally compressed
                        // file is written beside the original.
                        Remove_Process.StartInfo.Arguments      = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /EXPORT \"" + Folder_Extract + "\\Sources\\boot.wim\" " + component_Removed + " \"" + Folder_Extract + "\\Sources\\boot_TEMP.wim\" /COMPRESS maximum\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                    }
                    else
                    {
                        Remove_Process.StartInfo.Arguments      = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /EXPORT \"" + Folder_Extract + "\\Sources\\boot.wim\" * \"" + Folder_Extract + "\\Sources\\boot_TEMP.wim\" /COMPRESS maximum\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                    }
                    // --------------------------------------------------
                    if (Remove_Process.ExitCode == 0)
                    {
                        Remove_Process.StartInfo.Arguments      = "/C DEL /F \"" + Folder_Extract + "\\Sources\\boot.wim\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        //
                        Remove_Process.StartInfo.Arguments      = "/C REN \"" + Folder_Extract + "\\Sources\\boot_TEMP.wim\" boot.wim";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                    }
                    // --------------------------------------------------
                    Remove_Process.StartInfo.Arguments          = "/C DEL /F \"" + Folder_Apps + "\\Boot_Edition.xml\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // --------------------------------------------------
                    Remove_Process.StartInfo.Arguments          = "/C RMDIR /S /Q \"" + WR8_MountBootFolder + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // --------------------------------------------------
                    Remove_Process.Close();
                }
                // --------------------------------------------------
            }
            catch (Exception error1)
            {
                error                                           = error1;
                errorMessage                                           = "" + error.Message + "";
                // --------------------------------------------------
                if (File.Exists(Folder_Apps + "\\Boot_Edition.xml") == true)
                {
                    File.Delete(Folder_Apps + "\\Boot_Edition.xml");
                }
                // --------------------------------------------------
                logWriter                                             = File.AppendText("BelraTro.log");
                logWriter.WriteLine("ERROR : An error has been detected while trying to delete the folder \"MOUNT\\TEMP_Boot\" == > Your Boot.wim file has not been customized and/or reduced");
                logWriter.Flush();
                logWriter.Close();
                logWriter.Dispose();
                // --------------------------------------------------
                component_Removed                               = "";
                folder_Removed                                  = "";
                // --------------------------------------------------
            }
            // --------------------------------------------------
            component_Removed                                   = "";
            folder_Removed                                      = "";
            // --------------------------------------------------      
        }
        // ********************************************************************************************************
        //  WINSXS MANIFESTS FUNCTION : Manifests_Cleanup()
        // ********************************************************************************************************
        private void Manifests_Cleanup()
        {
            // The outer try covers the DEBUG branch, while the normal branch has its own try that
            // reports through RemoverApply_Error. The outer catch therefore logs failures from the
            // DEBUG branch or from that handler.
            try
            {
                // In DEBUG mode, matching WinSxS entries are moved aside instead of deleted, into
                // a folder under Folder_Mount. That folder is named after the second attribute of
                // item i of Xml_Temp_BelraTro_List; i is not a local of this method.
                if (DEBUG.Checked)             /* DEBUGMODE | REG/FOLDER REMOVALS WITH LOCKS */
                {
                    // --------------------------------------------------
                    // MOUNT FOLDER - CREATE BACKUP FOLDER BY NODE
                    if (Directory.Exists(Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "") == false)
                    {
                        Directory.CreateDirectory(Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                    }
                    // --------------------------------------------------
                    folder_Removed                          = "Windows\\WinSxS";
                    // Lists every directory under WinSxS recursively and keeps the lines that
                    // contain component_Removed as a literal substring (findstr /C:). For each, it
                    // makes Administrators (S-1-5-32-544) the owner, grants full control to
                    // Administrators and Users (S-1-5-32-545) recursively, then moves it into a
                    // subfolder named after component_Removed. The pipe is escaped as ^| so cmd
                    // passes it into the FOR command rather than applying it to FOR itself.
                    Remove_Process.StartInfo.Arguments      = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & MOVE /Y \"%X\" \"" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "\\" + component_Removed + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // --------------------------------------------------
                    Remove_Process.StartInfo.Arguments      = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & MOVE /Y \"%X\" \"" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "\"";
                    Remove_Process.Start();
                    // --------------------------------------------------
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                else
                {
                    // --------------------------------------------------
                    try
                    {
                        // --------------------------------------------------
                        if (Directory.Exists(WR8_MountFolder + "\\Windows\\WinSxS\\Manifests") == true)
                        {
                            // --------------------------------------------------
                            String[] Manifests      = Directory.GetFiles(WR8_MountFolder + "\\Windows\\WinSxS\\Manifests\\", "*" + component_Removed + "*");
                            System.Collections.IEnumerator m        = Manifests.GetEnumerator();
                            String manifestPath;
                            String componentFolderName;
                            //
                            if (Manifests.Length > 0)
                            {
                                // --------------------------------------------------
                                while (m.MoveNext())
                                {
                                    // --------------------------------------------------
                                    manifestPath                                      = (string)m.Current;
                                    // Strips the Manifests directory prefix and the ".manifest"
                                    // text to get the component folder name, so
                                    // ...\WinSxS\Manifests\x86_demo_1.0.manifest gives
                                    // x86_demo_1.0. This works because GetFiles returns paths
                                    // built from the same prefix string used in Replace.
                                    componentFolderName                                   = "" + manifestPath.ToString().Replace(WR8_MountFolder + "\\Windows\\WinSxS\\Manifests\\", "").Replace(".manifest", "") + "";
                                    // --------------------------------------------------
                                    folder_Removed                              = "" + WR8_MountFolder + "\\Windows\\WinSxS\\" + componentFolderName + "";
                                    // Changes owner and ACL on WinSxS\<name> recursively before RD
                                    // /S /Q removes it. The three commands are joined with &, so
                                    // each runs regardless of how the previous one ended.
                                    Remove_Process.StartInfo.Arguments          = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & RD /S /Q \"" + folder_Removed + "\"";
                                    Remove_Process.Start();
                                    Remove_Process.WaitForExit();
                                    // --------------------------------------------------
                                    folder_Removed                              = "" + WR8_MountFolder + "\\Windows\\WinSxS\\Manifests\\" + componentFolderName + ".manifest";
                                    // Deletes the matching manifest the same way; DEL /A:A selects
                                    // only files carrying the archive attribute, and /F includes
                                    // read-only ones.
                                    Remove_Process.StartInfo.Arguments          = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + folder_Removed + "\"";
                                    Remove_Process.Start();
                                    Remove_Process.WaitForExit();
                                    // --------------------------------------------------
                                    if (Directory.Exists(WR8_MountFolder + "\\Windows\\WinSxS\\Backup") == true)
                                    {
                                        // --------------------------------------------------
                                        folder_Removed                              = "" + WR8_MountFolder + "\\Windows\\WinSxS\\Backup\\" + componentFolderName + ".manifest";
                                        Remove_Process.StartInfo.Arguments          = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + folder_Removed + "\"";
                                        Remove_Process.Start();
                                    }
                                    // --------------------------------------------------
                                    Remove_Process.WaitForExit();
                                    Remove_Process.Close();
                                    // --------------------------------------------------
                                }
                            }
                            // --------------------------------------------------
                            folder_Removed                              = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\ComponentDetect";
                            Remove_Process.StartInfo.Arguments          = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();
                            // --------------------------------------------------
                            folder_Removed                              = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                            // Same search, ACL change and deletion under SideBySide\Winners.
                            Remove_Process.StartInfo.Arguments          = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            // --------------------------------------------------
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                            // --------------------------------------------------
                        }
                    }
                    catch (Exception error2)
                    {
                        // --------------------------------------------------
                        string Error2                           = null;
                        Exception error                         = null;
                        //
                        error                                   = error2;
                        // Exceptions, such as from GetFiles or from starting a process, skip the
                        // remaining steps and go to RemoverApply_Error; a command that merely
                        // fails inside cmd does not reach this handler.
                        Error2                                  = "" + error.Message + "";
                        // --------------------------------------------------
                        RemoverApply_Error();
                    }
                } // END OF IF CONDITIONERS SWITCHING BEETWEEN DEBUG/NORMAL MODES
            }
            // --------------------------------------------------
            catch (Exception error1)
            {
                // --------------------------------------------------
                string errorMessage                            = null;
                Exception error                         = null;
                string Error1                           = null;
                Exception error2                        = null;
                StreamWriter logWriter                        = null;
                //
                error                                   = error1;
                //
                error2                                  = null;
                errorMessage                                   = "" + error.Message + "";
                Error1                                  = "ERROR : Code 01";
                // --------------------------------------------------
                logWriter                                     = File.AppendText("BelraTro.log");
                // Writes one timestamped line naming the current node, the second attribute of
                // item i, with the fixed text "ERROR : Code 01".
                logWriter.WriteLine("" + DateTime.Now + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + " : " + Error1 + "");
                logWriter.Flush();
                logWriter.Close();
                logWriter.Dispose();
                // --------------------------------------------------
            }
            // --------------------------------------------------
        }
    }
    // ********************************************************************************************************
}
