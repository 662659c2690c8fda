/*
 * Applies one appearance item from an XML list to Windows registry keys or to files under mounted
 * image folders. Each method reads its source value from the fourth attribute of the node at index
 * i in Xml_Temp_BelraTro_List, then runs a series of command lines through the shared
 * Remove_Process, starting each one and waiting for it to exit before the next. The power methods
 * write a CommandStore verb and append it to the desktop Power menu's SubCommands list, while the
 * image and cursor methods take ownership of target files, replace or patch them, and clean up.
 * The fields component_Removed and folder_Removed are shared and are overwritten by each method
 * before use. Every method then reports totalCompo through bGW_RemoverApply, whether the item was
 * applied, skipped or threw.
 */
using System;

namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds a Shutdown entry to the desktop Power menu: it defines the verb under
        /// CommandStore\shell\Shutdown, then lists it in the Power key's SubCommands so the menu
        /// shows it.
        /// </summary>
        private void Appearance_Shutdown()
        {
            string powerSubCommands = null; Exception error = null; string errorMessage = null;
            try
            {
                // The default value of the verb key becomes the item's fourth-attribute text.
                // Registry.SetValue creates the key if it is missing, so the REG ADD calls below
                // write into a key that already exists.
                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Shutdown", "", Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, Microsoft.Win32.RegistryValueKind.String);
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Shutdown\" /F /V \"icon\" /T REG_SZ /D \"shell32.dll,-28\"";Remove_Process.Start(); Remove_Process.WaitForExit();
                // The command subkey holds the program the verb runs; "-t 00" gives a zero-second
                // delay.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Shutdown\\command\" /F /V \"\" /T REG_SZ /D \"shutdown.exe -s -f -t 00\""; Remove_Process.Start(); Remove_Process.WaitForExit();

                // The default "" is returned when the key exists but has no SubCommands value. If
                // the Power key itself is missing, GetValue returns null, which fails the "" test
                // and goes to the else branch.
                powerSubCommands = (string)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power", "SubCommands", "");
                // Both branches write the same icon, MUIVerb and Position values; they differ only
                // in how SubCommands is built.
                if (powerSubCommands == "")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"shell32.dll,-221\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"Power\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"bottom\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    // With no existing list, SubCommands is just "Shutdown;".
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"SubCommands\" /T REG_SZ /D \"" + "Shutdown" + ";" + "\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                }
                else
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"shell32.dll,-221\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"Power\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"bottom\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    // Appends to whatever list is already there, e.g. "Restart;" becomes
                    // "Restart;Shutdown;". A null from a missing key concatenates as empty, giving
                    // "Shutdown;". The list is not searched first, so an existing "Shutdown;"
                    // entry ends up listed twice.
                    powerSubCommands = "" + powerSubCommands + "" + "Shutdown" + ";"; Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"SubCommands\" /T REG_SZ /D \"" + powerSubCommands + "\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                }

                // Reached only if every step above ran without throwing.
                Remove_Process.Close();
            }
            catch (Exception ex) { error = ex; errorMessage = "" + error.Message + ""; RemoverApply_Error(); }
            // Runs after both the success path and the catch, so the progress count advances for
            // every item.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Same steps as Appearance_Shutdown, but for a HybridShutdown verb whose command adds
        /// -hybrid. Both methods append to the same SubCommands value, so their call order sets the
        /// menu order, e.g. Shutdown then HybridShutdown on an empty list gives
        /// "Shutdown;HybridShutdown;".
        /// </summary>
        private void Appearance_HybridShutdown()
        {
            string powerSubCommands = null; Exception error = null; string errorMessage = null;
            try
            {
                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\HybridShutdown", "", Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, Microsoft.Win32.RegistryValueKind.String);
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\HybridShutdown\" /F /V \"icon\" /T REG_SZ /D \"shell32.dll,-28\"";Remove_Process.Start(); Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\HybridShutdown\\command\" /F /V \"\" /T REG_SZ /D \"shutdown.exe -s -f -hybrid -t 00\""; Remove_Process.Start(); Remove_Process.WaitForExit();

                powerSubCommands = (string)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power", "SubCommands", "");
                if (powerSubCommands == "")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"shell32.dll,-221\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"Power\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"bottom\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    // An empty or absent value starts the list with this entry alone.
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"SubCommands\" /T REG_SZ /D \"" + "HybridShutdown" + ";" + "\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                }
                else
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"shell32.dll,-221\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"Power\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"bottom\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    // Existing entries stay in front; this one is appended with its trailing
                    // semicolon.
                    powerSubCommands = "" + powerSubCommands + "" + "HybridShutdown" + ";"; Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"SubCommands\" /T REG_SZ /D \"" + powerSubCommands + "\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                }

                Remove_Process.Close();
            }
            catch (Exception ex) { error = ex; errorMessage = "" + error.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Replaces the boot background in the folder at WR8_MountBootFolder. The picture is copied
        /// over two bitmap files and also patched into spwizimg.dll as a resource. If the source
        /// path does not exist, nothing is changed, but progress is still reported.
        /// </summary>
        private void Appearance_BackgroundBoot()
        {
            Exception error = null; string errorMessage = null;
            try
            {
                // The path in the fourth attribute must name an existing file; every command below
                // copies or embeds that same file.
                if (System.IO.File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
                    // SetACL makes the SID S-1-5-32-544 the owner of the file and grants it full
                    // access, so COPY /Y can overwrite it. The cmd "&" runs COPY even if SetACL
                    // fails.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountBootFolder + "\\Windows\\System32\\setup.bmp\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -silent & COPY /Y \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountBootFolder + "\\Windows\\System32\\setup.bmp\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountBootFolder + "\\sources\\background.bmp\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -silent & COPY /Y \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountBootFolder + "\\sources\\background.bmp\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    // Renames the DLL to spwizimg_.dll so that ResHacker can read the original and
                    // write a new file under the original name.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountBootFolder + "\\sources\\spwizimg.dll\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -silent & REN \"" + WR8_MountBootFolder + "\\sources\\spwizimg.dll\" spwizimg_.dll";Remove_Process.Start(); Remove_Process.WaitForExit();
                    // ResHacker -modify reads spwizimg_.dll and saves spwizimg.dll with Bitmap
                    // resource 517, language 1033, replaced by the source picture.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\ResHacker.exe -modify \"" + WR8_MountBootFolder + "\\sources\\spwizimg_.dll\",\"" + WR8_MountBootFolder + "\\sources\\spwizimg.dll\",\"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\",Bitmap,517,1033";Remove_Process.Start(); Remove_Process.WaitForExit();
                    // If ResHacker produced a new spwizimg.dll, the renamed original is deleted.
                    // Otherwise the original is renamed back, so the image is never left without
                    // the DLL.
                    Remove_Process.StartInfo.Arguments = "/C IF EXIST \"" + WR8_MountBootFolder + "\\sources\\spwizimg.dll\" (DEL /F \"" + WR8_MountBootFolder + "\\sources\\spwizimg_.dll\") ELSE (REN \"" + WR8_MountBootFolder + "\\sources\\spwizimg_.dll\" spwizimg.dll)";Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.Close();
                    // ResHacker leaves a log in Folder_Apps; it is removed after every run.
                    if (System.IO.File.Exists("" + Folder_Apps + "" + "\\ResHacker.log" + "")) { System.IO.File.Delete("" + Folder_Apps + "" + "\\ResHacker.log" + ""); }
                }
            }
            catch (Exception ex) { error = ex; errorMessage = "" + error.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Patches only the spwizimg.dll bitmap 516 in the boot image, using the same rename,
        /// modify, and restore-or-delete steps as Appearance_BackgroundBoot. Unlike that method, it
        /// copies no bitmap files.
        /// </summary>
        private void Appearance_BackgroundBootWindow()
        {
            Exception error = null; string errorMessage = null;
            try
            {
                if (System.IO.File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountBootFolder + "\\sources\\spwizimg.dll\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -silent & REN \"" + WR8_MountBootFolder + "\\sources\\spwizimg.dll\" spwizimg_.dll"; Remove_Process.Start(); Remove_Process.WaitForExit();
                    // Same -modify call as in the boot background method, but the resource name
                    // here is 516.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\ResHacker.exe -modify \"" + WR8_MountBootFolder + "\\sources\\spwizimg_.dll\",\"" + WR8_MountBootFolder + "\\sources\\spwizimg.dll\",\"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\",Bitmap,516,1033"; Remove_Process.Start(); Remove_Process.WaitForExit();
                    // Keeps exactly one spwizimg.dll: the patched one if it was written, otherwise
                    // the original restored from spwizimg_.dll.
                    Remove_Process.StartInfo.Arguments = "/C IF EXIST \"" + WR8_MountBootFolder + "\\sources\\spwizimg.dll\" (DEL /F \"" + WR8_MountBootFolder + "\\sources\\spwizimg_.dll\") ELSE (REN \"" + WR8_MountBootFolder + "\\sources\\spwizimg_.dll\" spwizimg.dll)"; Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.Close();
                    if (System.IO.File.Exists("" + Folder_Apps + "" + "\\ResHacker.log" + "")) { System.IO.File.Delete("" + Folder_Apps + "" + "\\ResHacker.log" + ""); }
                }
            }
            catch (Exception ex) { error = ex; errorMessage = "" + error.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Replaces the lock-screen picture img100 under Windows\Web\Screen in WR8_MountFolder: all
        /// matching files are deleted, then the source is copied in under a fixed name.
        /// </summary>
        private void Appearance_BackgroundLockscreen()
        {
            Exception error = null; string errorMessage = null;
            try
            {
                if (System.IO.File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
                    // These shared fields drive both the search pattern and the destination name
                    // below.
                    component_Removed = "img100"; folder_Removed = "Windows\\Web\\Screen";
                    // WHERE /r lists every file below the folder whose name contains img100, e.g.
                    // img100.jpg or img100.png. FOR /F with tokens=* hands each whole line to %X,
                    // so paths with spaces stay intact. Each hit is given to S-1-5-32-544 with
                    // full access and then deleted. DEL /A:A selects only files that have the
                    // archive attribute.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    // The destination is always img100.jpg. The file content is copied as is, so a
                    // .png source keeps its PNG data under the .jpg name.
                    Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + ".jpg\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception ex) { error = ex; errorMessage = "" + error.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Embeds the source picture into Windows\Branding\Shellbrd\shellbrd.dll in
        /// WR8_MountFolder. It writes a ResHacker script that adds or overwrites three bitmap
        /// resources, runs the script, then keeps either the patched DLL or the restored original.
        /// </summary>
        private void Appearance_BackgroundLogo()
        {
            System.IO.StreamWriter SW = null;
            System.IO.FileInfo FILE_Temp = null; string ResHacker_SCRIPT = null;
            Exception error = null; string errorMessage = null;
            try
            {
                if (System.IO.File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
                    // Takes ownership, grants S-1-5-32-544 full access, then renames the DLL so
                    // the script can read shellbrd_.dll and save a new shellbrd.dll.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\Windows\\Branding\\Shellbrd\\shellbrd.dll\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REN \"" + WR8_MountFolder + "\\Windows\\Branding\\Shellbrd\\shellbrd.dll\" shellbrd_.dll"; Remove_Process.Start(); Remove_Process.WaitForExit();
                    // The script is a temporary file in Folder_Apps and is deleted once ResHacker
                    // has run.
                    ResHacker_SCRIPT = "" + Folder_Apps + "" + "\\Temp_32.txt" + "";
                    FILE_Temp = new System.IO.FileInfo(ResHacker_SCRIPT);
                    if (FILE_Temp != null)
                    {
                        SW = FILE_Temp.CreateText();
                        // [FILENAMES] names the input, the output and a log. FILE_Temp's string
                        // form is the script path, so the log is the script path with ".log"
                        // appended.
                        SW.WriteLine("[FILENAMES]"); SW.WriteLine("Exe=" + WR8_MountFolder + "\\Windows\\Branding\\Shellbrd\\shellbrd_.dll"); SW.WriteLine("SaveAs=" + WR8_MountFolder + "\\Windows\\Branding\\Shellbrd\\shellbrd.dll"); SW.WriteLine("Log=" + FILE_Temp + "" + ".log");
                        // All three entries, Bitmap 1050, 2050 and 3050 at language 1033, receive
                        // the same source image. -addoverwrite replaces a resource that exists and
                        // adds one that does not.
                        SW.WriteLine("[COMMANDS]"); SW.WriteLine("-addoverwrite \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\",Bitmap,1050,1033");SW.WriteLine("-addoverwrite \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\",Bitmap,2050,1033");SW.WriteLine("-addoverwrite \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\",Bitmap,3050,1033");
                        // The writer must be closed before ResHacker runs, so that the script is
                        // fully written to disk.
                        SW.Close();
                    }
                    // Runs the script synchronously; the restore check below depends on ResHacker
                    // having finished.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\ResHacker.exe -script " + FILE_Temp + ""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    // File.Delete does not throw when a file is absent, so these lines also
                    // succeed when ResHacker wrote no log.
                    if (FILE_Temp != null) { System.IO.File.Delete("" + ResHacker_SCRIPT + ""); System.IO.File.Delete("" + FILE_Temp + "" + ".log"); System.IO.File.Delete("" + Folder_Apps + "" + "\\ResHacker.log" + ""); }
                    // If the patched DLL was saved, the renamed original is deleted; otherwise
                    // shellbrd_.dll is renamed back to shellbrd.dll.
                    Remove_Process.StartInfo.Arguments = "/C IF EXIST \"" + WR8_MountFolder + "\\Windows\\Branding\\Shellbrd\\shellbrd.dll\" (DEL /F \"" + WR8_MountFolder + "\\Windows\\Branding\\Shellbrd\\shellbrd_.dll\") ELSE (REN \"" + WR8_MountFolder + "\\Windows\\Branding\\Shellbrd\\shellbrd_.dll\" shellbrd.dll)"; Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception ex) { error = ex; errorMessage = "" + error.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Replaces the default wallpaper img0.jpg under Windows\Web\Wallpaper\Windows, using the
        /// same delete-then-copy steps as the lock-screen method.
        /// </summary>
        private void Appearance_BackgroundWallpaper()
        {
            Exception error = null; string errorMessage = null;
            try
            {
                if (System.IO.File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
                    // Here the pattern includes the extension, so only names containing "img0.jpg"
                    // match, in this folder and its subfolders.
                    component_Removed = "img0.jpg"; folder_Removed = "Windows\\Web\\Wallpaper\\Windows";
                    // Each match is given to S-1-5-32-544 with full access, then deleted if it has
                    // the archive attribute.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    // The copy goes straight into the folder under the name img0.jpg; a copy with
                    // that name in a subfolder is deleted above but not rewritten.
                    Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception ex) { error = ex; errorMessage = "" + error.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Replaces the aero_arrow cursor in Windows\Cursors of WR8_MountFolder. Every matching
        /// file is deleted, the source is copied under a name whose extension follows the source,
        /// and ownership of the new file is set to TrustedInstaller.
        /// </summary>
        private void Appearance_CursorArrow()
        {
            Exception error = null; string errorMessage = null;
            try
            {
                if (System.IO.File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
                    component_Removed = "aero_arrow"; folder_Removed = "Windows\\Cursors";
                    // The pattern *aero_arrow* also matches longer names that start with it, e.g.
                    // a file named aero_arrow_xl.cur, so those variants are deleted too.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    // Contains is case-sensitive and looks at the whole path: ".CUR" does not
                    // match, and a folder name containing ".cur" does.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur")) { component_Removed = "aero_arrow.cur"; }
                    // Checked second, so a path containing both ".cur" and ".ani" ends up as
                    // aero_arrow.ani. A path containing neither leaves the name as plain
                    // "aero_arrow", with no extension.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani")) { component_Removed = "aero_arrow.ani"; }
                    Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    // After the copy, icacls hands ownership of the new file to NT
                    // SERVICE\TrustedInstaller; /t also applies this to anything below the path.
                    Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t"; Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception ex) { error = ex; errorMessage = "" + error.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Same sequence as Appearance_CursorArrow, applied to the aero_busy cursor: delete
        /// matches, copy the source, set the owner.
        /// </summary>
        private void Appearance_CursorBusy()
        {
            Exception error = null; string errorMessage = null;
            try
            {
                if (System.IO.File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
                    component_Removed = "aero_busy"; folder_Removed = "Windows\\Cursors";
                    // Deletes every file under Windows\Cursors whose name contains aero_busy,
                    // after taking ownership and granting full access to S-1-5-32-544.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    // The destination extension follows the source path: ".cur" first, then
                    // ".ani", which overrides if both appear.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur")) { component_Removed = "aero_busy.cur"; }
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani")) { component_Removed = "aero_busy.ani"; }
                    Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    // Ownership returns to TrustedInstaller only for the file just copied.
                    Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t"; Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception ex) { error = ex; errorMessage = "" + error.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Same sequence as Appearance_CursorArrow, applied to the aero_cross cursor.
        /// </summary>
        private void Appearance_CursorCross()
        {
            Exception error = null; string errorMessage = null;
            try
            {
                if (System.IO.File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
                    component_Removed = "aero_cross"; folder_Removed = "Windows\\Cursors";
                    // Every file containing aero_cross in its name under Windows\Cursors is made
                    // writable and then deleted.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur")) { component_Removed = "aero_cross.cur"; }
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani")) { component_Removed = "aero_cross.ani"; }
                    // The copy lands as aero_cross.cur, aero_cross.ani, or plain aero_cross,
                    // depending on the two checks above.
                    Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t"; Remove_Process.Start(); Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception ex) { error = ex; errorMessage = "" + error.Message + ""; RemoverApply_Error(); }
            // Progress is reported even when the source file is missing and nothing was replaced.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
