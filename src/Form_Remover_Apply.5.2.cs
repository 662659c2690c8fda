/*
 * Prepares the boot.wim of an extracted Windows setup image for offline editing, and applies
 * desktop-appearance settings described by an XML element list. BootMount finds the "Microsoft
 * Windows Setup" image in boot.wim and mounts it read-write into WR8_MountBootFolder.
 * Reg_BootMount then loads that image's hives under HKLM, and Reg_BootUnmount unloads them before
 * BootUnmount commits the mount and rebuilds boot.wim. Element_Appearance dispatches the current
 * element, Xml_Temp_BelraTro_List.Item(i), by the name in its second attribute, behind three
 * activation checkboxes. Every external command goes through the shared Remove_Process, and
 * component_Removed and folder_Removed are reused as scratch fields.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Registry - Folder

        /// <summary>
        /// Loads three hives from the mounted boot image as temporary HKLM keys: the default user
        /// profile (NTUSER.DAT), SOFTWARE and SYSTEM. It needs BootMount to have filled
        /// WR8_MountBootFolder first. The keys stay loaded until Reg_BootUnmount runs, which should
        /// happen before BootUnmount commits, because REG LOAD keeps the hive files open. Exit
        /// codes are never read, so a hive that fails to load is not reported here.
        /// </summary>
        private void Reg_BootMount()
        {
            // Regedit is force-closed first so that an open editor window is not holding or
            // browsing the keys that are loaded next; each command is awaited so the steps run
            // strictly in order.
            Remove_Process.StartInfo.Arguments = "/C TASKKILL /F /IM regedit.exe";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // The hive path is quoted because the mount folder may contain spaces. The key names
            // WR8_Boot_Default, WR8_Boot_Software and WR8_Boot_System must match the names
            // Reg_BootUnmount unloads.
            Remove_Process.StartInfo.Arguments = "/C REG LOAD HKLM\\WR8_Boot_Default \"" + WR8_MountBootFolder + "\\Users\\Default\\NTUSER.DAT\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            Remove_Process.StartInfo.Arguments = "/C REG LOAD HKLM\\WR8_Boot_Software \"" + WR8_MountBootFolder + "\\Windows\\System32\\config\\SOFTWARE\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            Remove_Process.StartInfo.Arguments = "/C REG LOAD HKLM\\WR8_Boot_System \"" + WR8_MountBootFolder + "\\Windows\\System32\\config\\SYSTEM\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }

        /// <summary>
        /// Reverses Reg_BootMount by unloading the same three HKLM key names, so the hive files
        /// inside the mounted image are released before ImageX commits it.
        /// </summary>
        private void Reg_BootUnmount()
        {
            // Regedit is killed again, since an open view of a loaded key can stop REG UNLOAD from
            // releasing it.
            Remove_Process.StartInfo.Arguments = "/C TASKKILL /F /IM regedit.exe";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            Remove_Process.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Boot_Default";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            Remove_Process.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Boot_Software";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            Remove_Process.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Boot_System";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }

        #endregion

        #region Files - Boot.wim

        /// <summary>
        /// Builds an XML description of boot.wim with ImageX, searches it for the image whose NAME
        /// contains "Microsoft Windows Setup", and mounts that image read-write into
        /// WR8_MountBootFolder. If no image matches, nothing is mounted and no error is logged.
        /// component_Removed holds the found index only while the method runs and is cleared on
        /// every exit path.
        /// </summary>
        private void BootMount()
        {
            Process Boot_Mount = new Process();
            int j, k;
            XmlNodeList im_Lists = null;
            component_Removed = "";
            // A leftover Boot_Edition.xml from an earlier run is deleted first, so the XML parsed
            // below is always the one this call produces.
            if (File.Exists("" + Folder_Apps + "\\Boot_Edition.xml")) File.Delete("" + Folder_Apps + "\\Boot_Edition.xml");
            try
            {
                // ImageX is run through cmd.exe with no window. The "> file" redirection inside
                // the /C command is what writes the XML to disk; the redirected standard output of
                // the process is not read.
                Boot_Mount.StartInfo.FileName = "cmd.exe";
                Boot_Mount.StartInfo.UseShellExecute = false;
                Boot_Mount.StartInfo.CreateNoWindow = true;
                Boot_Mount.StartInfo.RedirectStandardOutput = true;
                Boot_Mount.StartInfo.Arguments = "/C " + Folder_Apps + "\\ImageX.exe /xml /info \"" + Folder_Extract + "\\Sources\\boot.wim\" > " + Folder_Apps + "\\Boot_Edition.xml";
                Boot_Mount.Start();
                Boot_Mount.WaitForExit();
                Boot_Mount.Close();
                XmlDocument Edition_boot = new XmlDocument();
                Edition_boot.Load("" + Folder_Apps + "\\Boot_Edition.xml");
                // Each IMAGE element describes one image in boot.wim. Its first attribute is taken
                // as the image index that ImageX expects on the command line.
                im_Lists = Edition_boot.GetElementsByTagName("IMAGE");
                for (j = 0; j < im_Lists.Count; j++)
                {
                    for (k = 0; k < im_Lists.Item(j).ChildNodes.Count; k++)
                    {
                        // Contains is used, not equality, so any NAME that includes the text
                        // matches. If several images match, the loop keeps overwriting, so the
                        // last match wins. For example, IMAGE elements with attributes 1 and 2,
                        // where only image 2 is named "Microsoft Windows Setup (x64)", leave
                        // component_Removed = "2".
                        if (im_Lists.Item(j).ChildNodes.Item(k).Name == "NAME" && im_Lists.Item(j).ChildNodes.Item(k).InnerText.Contains("Microsoft Windows Setup"))
                            component_Removed = "" + im_Lists.Item(j).Attributes.Item(0).InnerText + "";
                    }
                }
                // An empty index means no Setup image was found, so the mount steps are skipped.
                if (component_Removed != "")
                {
                    // The mount folder is deleted and recreated so ImageX mounts into an empty
                    // directory; files left from an earlier mount would otherwise mix with the
                    // image contents.
                    Remove_Process.StartInfo.Arguments = "/C RMDIR /S /Q \"" + WR8_MountBootFolder + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C MKDIR \"" + WR8_MountBootFolder + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The call passes the index found above, e.g. ImageX.exe /MOUNTRW
                    // "<extract>\sources\boot.wim" 2 "<mount folder>".
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\ImageX.exe /MOUNTRW \"" + Folder_Extract + "\\sources\\boot.wim\" " + component_Removed + " \"" + WR8_MountBootFolder + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                // The temporary XML is removed once the index has been used; the catch block
                // removes it too, so it does not remain after a failure.
                if (File.Exists("" + Folder_Apps + "\\Boot_Edition.xml")) File.Delete("" + Folder_Apps + "\\Boot_Edition.xml");
            }
            catch (Exception e)
            {
                // The exception message is copied into a local that is not used further; the only
                // record of the failure is the line added to the log file below.
                string result;
                result = "" + e.Message + "";
                if (File.Exists("" + Folder_Apps + "\\Boot_Edition.xml")) File.Delete("" + Folder_Apps + "\\Boot_Edition.xml");
                // BelraTro.log is a relative path, so it is appended in the process's current
                // working directory, and File.AppendText creates it if it is absent.
                using (StreamWriter sw_Boot = File.AppendText("BelraTro.log"))
                {
                    sw_Boot.WriteLine("ERROR : An error has been detected while trying to create the folder \"MOUNT\\TEMP_Boot\" == > Your Boot.wim file has not been customized and/or reduced");
                    sw_Boot.Flush();
                    sw_Boot.Close();
                }
                component_Removed = "";
            }
            // The index is cleared after both the normal and the failing path, so later code never
            // sees a stale value from this method.
            component_Removed = "";
        }

        /// <summary>
        /// Commits and unmounts the boot image, then rebuilds boot.wim by exporting either only the
        /// Setup image or every image into boot_TEMP.wim and swapping it in. The choice depends on
        /// the "ISO - Boot - Delete Unneeded Editions" entry in Temp.xml. The mount folder is
        /// removed at the end. Like BootMount, it clears component_Removed and folder_Removed on
        /// every exit.
        /// </summary>
        private void BootUnmount()
        {
            XmlNodeList im_Lists = null;
            Process BootUnmount_Process = new Process();
            int m, n, o;
            component_Removed = "";
            folder_Removed = "";
            if (File.Exists("" + Folder_Apps + "\\Boot_Edition.xml")) File.Delete("" + Folder_Apps + "\\Boot_Edition.xml");
            try
            {
                BootUnmount_Process.StartInfo.FileName = "cmd.exe";
                BootUnmount_Process.StartInfo.UseShellExecute = false;
                BootUnmount_Process.StartInfo.CreateNoWindow = true;
                BootUnmount_Process.StartInfo.RedirectStandardOutput = true;
                // The image XML is produced before unmounting, using the same ImageX /info call as
                // BootMount, so the Setup image index can be found again here.
                BootUnmount_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\ImageX.exe /xml /info \"" + Folder_Extract + "\\Sources\\boot.wim\" > " + Folder_Apps + "\\Boot_Edition.xml";
                BootUnmount_Process.Start();
                BootUnmount_Process.WaitForExit();
                BootUnmount_Process.Close();
                // /commit writes the changes made in the mount folder back into boot.wim; the
                // export below therefore copies the customized image.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\ImageX.exe /unmount /commit \"" + WR8_MountBootFolder + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                XmlDocument Edition_boot = new XmlDocument();
                Edition_boot.Load("" + Folder_Apps + "\\Boot_Edition.xml");
                im_Lists = Edition_boot.GetElementsByTagName("IMAGE");
                for (m = 0; m < im_Lists.Count; m++)
                {
                    for (n = 0; n < im_Lists.Item(m).ChildNodes.Count; n++)
                    {
                        // This is the same search as in BootMount: the last IMAGE whose NAME
                        // contains "Microsoft Windows Setup" supplies the index.
                        if (im_Lists.Item(m).ChildNodes.Item(n).Name == "NAME" && im_Lists.Item(m).ChildNodes.Item(n).InnerText.Contains("Microsoft Windows Setup"))
                            component_Removed = "" + im_Lists.Item(m).Attributes.Item(0).InnerText + "";
                    }
                }
                // Temp.xml is read from Folder_Apps and must exist, otherwise Load throws and the
                // catch block logs the failure. Its Element entries are read by attribute
                // position: 0 category, 1 name, 2 state.
                Edition_boot.Load("" + Folder_Apps + "\\Temp.xml");
                im_Lists = Edition_boot.GetElementsByTagName("Element");
                for (o = 0; o < im_Lists.Count; o++)
                {
                    if (im_Lists.Item(o).Attributes.Item(0).InnerText == "Optimizations" && im_Lists.Item(o).Attributes.Item(1).InnerText == "ISO - Boot - Delete Unneeded Editions")
                    {
                        // Both "true" and "OK" count as enabled, and folder_Removed = "1" is the
                        // only flag value tested later.
                        if (im_Lists.Item(o).Attributes.Item(2).InnerText == "true" || im_Lists.Item(o).Attributes.Item(2).InnerText == "OK")
                            folder_Removed = "1";
                    }
                }
                // With no Setup image index, boot.wim is left as committed and only the cleanup
                // steps run.
                if (component_Removed != "")
                {
                    if (folder_Removed == "1")
                    {
                        // Exporting a single index writes a boot_TEMP.wim that contains only that
                        // image, which drops the other editions. For example, with index 2 the new
                        // file holds image 2 alone.
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\ImageX.exe /EXPORT \"" + Folder_Extract + "\\Sources\\boot.wim\" " + component_Removed + " \"" + Folder_Extract + "\\Sources\\boot_TEMP.wim\" /COMPRESS maximum";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                    }
                    else
                    {
                        // "*" exports every image, so all editions are kept. The export still
                        // repacks the file with maximum compression.
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\ImageX.exe /EXPORT \"" + Folder_Extract + "\\Sources\\boot.wim\" * \"" + Folder_Extract + "\\Sources\\boot_TEMP.wim\" /COMPRESS maximum";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                    }
                    // The original is deleted and the export renamed to boot.wim. These steps must
                    // follow the export; if the export failed, boot.wim is still deleted and REN
                    // has nothing to rename.
                    Remove_Process.StartInfo.Arguments = "/C DEL /F \"" + Folder_Extract + "\\Sources\\boot.wim\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REN \"" + Folder_Extract + "\\Sources\\boot_TEMP.wim\" boot.wim";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                // Cleanup runs whether or not an export happened: the temporary XML is deleted and
                // the mount folder removed, leaving WR8_MountBootFolder absent until the next
                // BootMount recreates it.
                Remove_Process.StartInfo.Arguments = "/C DEL /F \"" + Folder_Apps + "\\Boot_Edition.xml\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C RMDIR /S /Q \"" + WR8_MountBootFolder + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                // As in BootMount, the message is only kept in a local variable; the log line and
                // the cleared fields are the visible results of a failure.
                string result;
                result = "" + e.Message + "";
                if (File.Exists("" + Folder_Apps + "\\Boot_Edition.xml")) File.Delete("" + Folder_Apps + "\\Boot_Edition.xml");
                using (StreamWriter sw_Boot = File.AppendText("BelraTro.log"))
                {
                    sw_Boot.WriteLine("ERROR : An error has been detected while trying to delete the folder \"MOUNT\\TEMP_Boot\" == > Your Boot.wim file has not been customized and/or reduced");
                    sw_Boot.Flush();
                    sw_Boot.Close();
                }
                component_Removed = "";
                folder_Removed = "";
            }
            // Both scratch fields are reset again after the try/catch, so each exit path leaves
            // them empty.
            component_Removed = "";
            folder_Removed = "";
        }

        #endregion

        #region ISO - Apply - Appearance

        /// <summary>
        /// Handles one element of the apply list, selected by the class field i, by comparing its
        /// second attribute with fixed names. An "Activate ..." element ticks its checkbox, and
        /// later elements of that group are applied only while the box is ticked. The activation
        /// element must therefore come before the entries it enables in the list. The tick is never
        /// cleared here, so it stays for all later elements.
        /// </summary>
        private void Element_Appearance()
        {
            // Each group is gated by comparing a checkbox's Checked state with this flag.
            bool one = true;

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Activate Desktop Context Menu")
            {
                ActivateDesktopContextMenu.Checked = true;
                // The existing CommandStore verbs and the desktop Power menu are deleted first, so
                // the Appearance_* methods rebuild the menu from the elements alone. Each
                // SubCommands list then starts empty.
                Remove_Process.StartInfo.Arguments = "/C REG DELETE \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Safemode\" /F";
                Remove_Process.Start();
                Remove_Process.StartInfo.Arguments = "/C REG DELETE \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Hibernate\" /F";
                Remove_Process.Start();
                Remove_Process.StartInfo.Arguments = "/C REG DELETE \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\SignOut\" /F";
                Remove_Process.Start();
                Remove_Process.StartInfo.Arguments = "/C REG DELETE \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Restart\" /F";
                Remove_Process.Start();
                Remove_Process.StartInfo.Arguments = "/C REG DELETE \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Shutdown\" /F";
                Remove_Process.Start();
                Remove_Process.StartInfo.Arguments = "/C REG DELETE \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\HybridShutdown\" /F";
                Remove_Process.Start();
                Remove_Process.StartInfo.Arguments = "/C REG DELETE \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F";
                Remove_Process.Start();
                // Only the last delete is waited on before progress is reported.
                Remove_Process.WaitForExit();
                // totalCompo is passed as the progress value, so the report carries the shared
                // counter and not a per-element percentage.
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
            // These run only after "Activate Desktop Context Menu" has ticked the box. Each adds
            // one verb and appends its name to the Power menu's SubCommands, so the list order
            // follows the element order.
            if (ActivateDesktopContextMenu.Checked == one)
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Safe Mode") Appearance_SafeMode();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hibernate") Appearance_Hibernate();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Logout") Appearance_Logout();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Restart") Appearance_Restart();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Shutdown") Appearance_Shutdown();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Shutdown (Hybrid)") Appearance_HybridShutdown();
            }

            // Theme support only ticks its checkbox and reports progress; the actual work is done
            // by the handlers gated below.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Activate Theme Support")
            {
                ActivateThemeSupport.Checked = true;
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
            // Each name maps to exactly one handler. Names are compared exactly, so a different
            // spelling or case matches nothing and the element is silently skipped.
            if (ActivateThemeSupport.Checked == one)
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Background - Boot") Appearance_BackgroundBoot();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Background - Boot Window") Appearance_BackgroundBootWindow();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Background - Lockscreen") Appearance_BackgroundLockscreen();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Background - Logo") Appearance_BackgroundLogo();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Background - Picture Password") Appearance_BackgroundPicturePassword();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Background - Wallpaper") Appearance_BackgroundWallpaper();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Arrow") Appearance_CursorArrow();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Busy") Appearance_CursorBusy();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Cross") Appearance_CursorCross();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Help") Appearance_CursorHelp();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Link") Appearance_CursorLink();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Move") Appearance_CursorMove();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Pen") Appearance_CursorPen();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Resize Diagonal 1") Appearance_CursorResizeDiagonal1();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Resize Diagonal 2") Appearance_CursorResizeDiagonal2();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Resize Horizontal") Appearance_CursorResizeHorizontal();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Resize Vertical") Appearance_CursorResizeVertical();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Text") Appearance_CursorText();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Unavailable") Appearance_CursorUnavailable();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Up") Appearance_CursorUp();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Working") Appearance_CursorWorking();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Imageres.dll") Appearance_Imageres();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Shell32.dll") Appearance_Shell32();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Modern UI Background") Appearance_ModernUIBackground();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Modern UI Color (Accent)") Appearance_ModernUIColorAccent();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Modern UI Color (Background)") Appearance_ModernUIColorBackground();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Modern UI Color (Login)") Appearance_ModernUIColorLogin();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Theme") Appearance_WindowsTheme();
            }

            // This is the third gate and follows the same pattern: tick the checkbox, report
            // progress, and let later elements of this group through.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Activate Various Customizations")
            {
                ActivateVariousCustomizations.Checked = true;
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
            if (ActivateVariousCustomizations.Checked == one)
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel View") Appearance_ControlPanelView();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Mouse - Sensitivity") Appearance_MouseSensitivity();
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Open Files Click") Appearance_OpenFilesClick();
                // Taskbar position is not written here. Error_Code is set to "1" and the element's
                // value (fourth attribute) is kept in component_Removed, reusing that scratch
                // field.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Taskbar Position")
                {
                    Error_Code = "1";
                    component_Removed = "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "";
                }
                // Taskbar size is handled the same way, with its value kept in folder_Removed
                // instead.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Taskbar Size")
                {
                    Error_Code = "1";
                    folder_Removed = "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Adds a "Safemode" verb to the CommandStore of the offline SOFTWARE hive and links it
        /// into the desktop Power menu through SubCommands. Errors are passed to
        /// RemoverApply_Error, and progress is reported whether or not it succeeded.
        /// </summary>
        private void Appearance_SafeMode()
        {
            string Arguments;
            string HeaderSafeMode = null;
            try
            {
                // The verb's display text is the element's fourth attribute. Double quotes are
                // removed because the value sits inside the quoted /D argument, and an inner quote
                // would end it early.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Safemode\" /F " +
                                                    "/V \"\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Replace("\"", "") + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // /V "" in the earlier command writes the key's default value; this one adds the
                // icon value on the same key.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Safemode\" /F " +
                                                    "/V \"icon\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"shell32.dll,-47\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The command subkey holds what the menu item runs: shutdown.exe -r -o -f -t 00,
                // which restarts immediately into the advanced boot options.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Safemode\\command\" /F " +
                                                    "/V \"\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"shutdown.exe -r -o -f -t 00\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();

                // Read HeaderSafeMode
                HeaderSafeMode = "" + Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power", "SubCommands", "") + "";
                // Registry.GetValue returns the default "" when the value is missing and null when
                // the key is missing. The "" + … + "" concatenation turns both into "", so either
                // case takes the first branch.
                if (HeaderSafeMode == "")
                {
                    // First branch: the Power menu entry is created with its icon, its label and
                    // its bottom position, and SubCommands is set to "Safemode;" alone.
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F " +
                                                    "/V \"icon\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"shell32.dll,-221\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F " +
                                                    "/V \"MUIVerb\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"Power\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F " +
                                                    "/V \"Position\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"bottom\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F " +
                                                    "/V \"SubCommands\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"Safemode;\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                else
                {
                    // Second branch: it writes the same icon, label and position, and only the
                    // SubCommands value differs.
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F " +
                                                    "/V \"icon\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"shell32.dll,-221\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F " +
                                                    "/V \"MUIVerb\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"Power\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F " +
                                                    "/V \"Position\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"bottom\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The new verb is appended to the existing list. For example, "Hibernate;"
                    // becomes "Hibernate;Safemode;". Quotes are stripped from the combined string
                    // for the same quoting reason as above.
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F " +
                                                    "/V \"SubCommands\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"" + (HeaderSafeMode + "Safemode;").Replace("\"", "") + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception e)
            {
                // The exception text is stored locally. RemoverApply_Error is what reacts to the
                // failure, and it gets no arguments from here.
                Arguments = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Progress is reported after both success and failure, so each handled element
            // produces exactly one report from this method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Does the same as Appearance_SafeMode for a "Hibernate" verb whose command is
        /// shutdown.exe -h. It appends "Hibernate;" to the Power menu's SubCommands in the same
        /// way, reports errors through RemoverApply_Error, and reports progress after either
        /// outcome.
        /// </summary>
        private void Appearance_Hibernate()
        {
            string HeaderHibernate = null;
            string Arguments;
            try
            {
                // The menu text comes from the element's fourth attribute with double quotes
                // removed, so it stays inside the quoted /D value.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Hibernate\" /F " +
                                                    "/V \"\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Replace("\"", "") + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Hibernate\" /F " +
                                                    "/V \"icon\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"imageres.dll,-101\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Hibernate\\command\" /F " +
                                                    "/V \"\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"shutdown.exe -h\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Read HeaderHibernate
                HeaderHibernate = "" + Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power", "SubCommands", "") + "";
                // An empty result covers both a missing SubCommands value and a missing Power key.
                // Then the menu is created with "Hibernate;" as its only subcommand.
                if (HeaderHibernate == "")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F " +
                                                    "/V \"icon\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"shell32.dll,-221\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F " +
                                                    "/V \"MUIVerb\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"Power\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F " +
                                                    "/V \"Position\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"bottom\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F " +
                                                    "/V \"SubCommands\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"Hibernate;\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                else
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F " +
                                                    "/V \"icon\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"shell32.dll,-221\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F " +
                                                    "/V \"MUIVerb\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"Power\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F " +
                                                    "/V \"Position\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"bottom\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The name plus ";" is appended to the current list. For example, "Safemode;"
                    // becomes "Safemode;Hibernate;", which keeps the semicolon-separated format
                    // used by the other handlers.
                    HeaderHibernate = "" + HeaderHibernate + "" + "Hibernate" + ";";
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F " +
                                                    "/V \"SubCommands\" " +
                                                    "/T REG_SZ " +
                                                    "/D \"" + HeaderHibernate.Replace("\"", "") + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                // A single Close follows both branches, unlike the Safe Mode handler, which closes
                // inside each branch.
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                // The message is kept only in a local variable; RemoverApply_Error handles the
                // failure.
                Arguments = "" + e.Message + "";
                RemoverApply_Error();
            }
            // As in the Safe Mode handler, progress is reported once whether or not the writes
            // succeeded.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
