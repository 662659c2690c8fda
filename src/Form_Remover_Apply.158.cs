/*
 * Deletes files with chosen suffixes, a few Start Menu shortcuts and some registry keys and values
 * from a mounted Windows image, and can repeat the file passes on a second mounted boot folder.
 * The first method hands registry and shortcut items to shared helpers. It then launches hidden
 * cmd.exe passes that find each matching file, give ownership and full control to the
 * Administrators group (S-1-5-32-544) with SetACL, and delete it. The helpers take no parameters:
 * component_Removed and folder_Removed are assigned just before each call, so each assignment must
 * stay ahead of its call. Both methods end by reporting totalCompo as progress, the first only
 * when the current list item's flag is "true".
 */
using System;
using System.Diagnostics;
using System.Xml.Linq;
using System.Windows.Forms;
using System.IO;
using System.Security.Principal;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs in a fixed order: registry and shortcut helpers, then eight suffix passes over
        /// WR8_MountFolder, then removal of a near-empty WindowsApps folder, then suffix passes
        /// over WR8_MountBootFolder when ActivateBootMount is ticked. An exception at any step
        /// skips every later step in the try block, but the progress check at the end still runs.
        /// </summary>
        void Optimizations_WindowsUneededCleanupFiles()
        {
            // Compared with ActivateBootMount.Checked below, so the boot-folder passes run only
            // while that box is ticked.
            bool bootMountEnabled = true;
            Exception e = null;
            int filesCount;
            string errorMessage;
            try
            {
                // The helper calls below take no arguments, so the fields assigned just before
                // each call are the only thing that differs between calls.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Mine";
                Registry_Cleanup();
                
                component_Removed = "Documents.lnk";
                // The path has no mount folder prefix. ToString on a string and the trailing empty
                // string leave the value unchanged.
                folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu\\Programs\\" + component_Removed.ToString() + "";
                Files_Cleanup();

                component_Removed = "Pictures.lnk";
                folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu\\Programs\\" + component_Removed.ToString() + "";
                Files_Cleanup();
                
                component_Removed = "ADF28670D87455D5_Documents_lnk_amd64.lnk";
                // The same key is used for four value names, and only component_Removed changes
                // between these calls.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();
                
                component_Removed = "ADF28670D87455D5_Documents_lnk_x86.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();
                
                component_Removed = "ADF28670D87455D5_Pictures_lnk_amd64.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();
                
                component_Removed = "ADF28670D87455D5_Pictures_lnk_x86.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();
                
                
                component_Removed = ".log";
                Remove_Process = new Process();
                Remove_Process.StartInfo = new ProcessStartInfo("cmd.exe");
                // FOR /F with tokens=* and an empty delims keeps each output line of WHERE whole,
                // so a path such as "Program Files\x.log" stays one token. WHERE /r matches names
                // ending in the suffix, so setupact.log matches "*.log" but setupact.log1 does
                // not, which is why .log1 and .log2 have their own passes. Commands joined by a
                // single & run even if an earlier one fails, so DEL is tried after a failed
                // SetACL. DEL /A:A selects only files that have the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\" \"*" + component_Removed.ToString() + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                Remove_Process.StartInfo.UseShellExecute = false;
                Remove_Process.StartInfo.CreateNoWindow = true;
                // There is no WaitForExit after this Start, so this pass and the next two may
                // still be running when the following pass begins.
                Remove_Process.Start();
                
                component_Removed = ".log1";
                Remove_Process = new Process();
                Remove_Process.StartInfo = new ProcessStartInfo("cmd.exe");
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\" \"*" + component_Removed.ToString() + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                Remove_Process.StartInfo.UseShellExecute = false;
                Remove_Process.StartInfo.CreateNoWindow = true;
                Remove_Process.Start();
                
                component_Removed = ".log2";
                Remove_Process = new Process();
                Remove_Process.StartInfo = new ProcessStartInfo("cmd.exe");
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\" \"*" + component_Removed.ToString() + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                Remove_Process.StartInfo.UseShellExecute = false;
                Remove_Process.StartInfo.CreateNoWindow = true;
                Remove_Process.Start();
                
                component_Removed = ".old";
                Remove_Process = new Process();
                Remove_Process.StartInfo = new ProcessStartInfo("cmd.exe");
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\" \"*" + component_Removed.ToString() + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                Remove_Process.StartInfo.UseShellExecute = false;
                Remove_Process.StartInfo.CreateNoWindow = true;
                Remove_Process.Start();
                // This is the first pass the method waits on. Every later pass waits before the
                // next one is built.
                Remove_Process.WaitForExit();
                
                component_Removed = ".blf";
                Remove_Process = new Process();
                Remove_Process.StartInfo = new ProcessStartInfo("cmd.exe");
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\" \"*" + component_Removed.ToString() + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                Remove_Process.StartInfo.UseShellExecute = false;
                Remove_Process.StartInfo.CreateNoWindow = true;
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                component_Removed = ".etl";
                Remove_Process = new Process();
                Remove_Process.StartInfo = new ProcessStartInfo("cmd.exe");
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\" \"*" + component_Removed.ToString() + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                Remove_Process.StartInfo.UseShellExecute = false;
                Remove_Process.StartInfo.CreateNoWindow = true;
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                component_Removed = ".db";
                Remove_Process = new Process();
                Remove_Process.StartInfo = new ProcessStartInfo("cmd.exe");
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\" \"*" + component_Removed.ToString() + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                Remove_Process.StartInfo.UseShellExecute = false;
                Remove_Process.StartInfo.CreateNoWindow = true;
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                component_Removed = ".regtrans-ms";
                Remove_Process = new Process();
                Remove_Process.StartInfo = new ProcessStartInfo("cmd.exe");
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\" \"*" + component_Removed.ToString() + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                Remove_Process.StartInfo.UseShellExecute = false;
                Remove_Process.StartInfo.CreateNoWindow = true;
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                //Empty WINDOWSAPPS folder
                if (Directory.Exists("" + WR8_MountFolder + "\\Program Files\\WindowsApps"))
                {
                    // Counts every file at any depth below WindowsApps. An inaccessible subfolder
                    // makes GetFiles throw, which jumps to the catch block and skips the
                    // boot-folder passes.
                    filesCount = Directory.GetFiles("" + WR8_MountFolder + "\\Program Files\\WindowsApps", "*.*", SearchOption.AllDirectories).Length;
                    // The folder is removed only when it holds 0 or 1 files. With 2 or more files
                    // it is left in place.
                    if (filesCount < 2)
                    {
                        component_Removed = "WindowsApps";
                        folder_Removed = "Program Files";
                        Remove_Process = new Process();
                        Remove_Process.StartInfo = new ProcessStartInfo("cmd.exe");
                        // DIR /A:D /B /S lists the full path of every directory under Program
                        // Files, and findstr /C keeps the lines that contain the literal text, so
                        // subfolders of WindowsApps are listed as well. The caret escapes the pipe
                        // so that it belongs to the command inside the FOR and does not split the
                        // outer cmd line. This pass takes ownership, grants full control and
                        // clears the hidden and read-only attributes on the folders and their
                        // contents.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed.ToString() + "\" ^| findstr /C:\"" + component_Removed.ToString() + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & ATTRIB -H -R \"%X\" /S /D";
                        Remove_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        Remove_Process.StartInfo.UseShellExecute = false;
                        Remove_Process.StartInfo.CreateNoWindow = true;
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process = new Process();
                        Remove_Process.StartInfo = new ProcessStartInfo("cmd.exe");
                        // Builds the same directory list again after the attributes are cleared.
                        // Each listed folder is re-owned and then removed with RD /S /Q, which is
                        // issued twice per path.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed.ToString() + "\" ^| findstr /C:\"" + component_Removed.ToString() + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                        Remove_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        Remove_Process.StartInfo.UseShellExecute = false;
                        Remove_Process.StartInfo.CreateNoWindow = true;
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                    }
                }
                
                // Closes only the object held in Remove_Process at this point. That is the last
                // WindowsApps process, or the .regtrans-ms pass when the WindowsApps block was
                // skipped.
                Remove_Process.Close();
                
                // Because bootMountEnabled is always true here, this is the same as testing
                // whether the box is checked.
                if (ActivateBootMount.Checked == bootMountEnabled)
                {
                    component_Removed = ".log";
                    Remove_Process = new Process();
                    Remove_Process.StartInfo = new ProcessStartInfo("cmd.exe");
                    // Uses the same command form as the main passes, but the root is
                    // WR8_MountBootFolder and each pass is waited on before the next starts.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\" \"*" + component_Removed.ToString() + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    Remove_Process.StartInfo.UseShellExecute = false;
                    Remove_Process.StartInfo.CreateNoWindow = true;
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    component_Removed = ".log1";
                    Remove_Process = new Process();
                    Remove_Process.StartInfo = new ProcessStartInfo("cmd.exe");
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\" \"*" + component_Removed.ToString() + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    Remove_Process.StartInfo.UseShellExecute = false;
                    Remove_Process.StartInfo.CreateNoWindow = true;
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    component_Removed = ".log2";
                    Remove_Process = new Process();
                    Remove_Process.StartInfo = new ProcessStartInfo("cmd.exe");
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\" \"*" + component_Removed.ToString() + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    Remove_Process.StartInfo.UseShellExecute = false;
                    Remove_Process.StartInfo.CreateNoWindow = true;
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    component_Removed = ".old";
                    Remove_Process = new Process();
                    Remove_Process.StartInfo = new ProcessStartInfo("cmd.exe");
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\" \"*" + component_Removed.ToString() + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    Remove_Process.StartInfo.UseShellExecute = false;
                    Remove_Process.StartInfo.CreateNoWindow = true;
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    component_Removed = "_blobs.bin";
                    // Only this pass narrows the WHERE root to a subfolder. _blobs.bin files are
                    // matched under Windows\WinSxS\ManifestCache of the boot folder and nowhere
                    // else, and the main folder has no such pass.
                    folder_Removed = "Windows\\WinSxS\\ManifestCache";
                    Remove_Process = new Process();
                    Remove_Process.StartInfo = new ProcessStartInfo("cmd.exe");
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\"+folder_Removed.ToString()+"\" \"*" + component_Removed.ToString() + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    Remove_Process.StartInfo.UseShellExecute = false;
                    Remove_Process.StartInfo.CreateNoWindow = true;
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    component_Removed = ".blf";
                    Remove_Process = new Process();
                    Remove_Process.StartInfo = new ProcessStartInfo("cmd.exe");
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\" \"*" + component_Removed.ToString() + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    Remove_Process.StartInfo.UseShellExecute = false;
                    Remove_Process.StartInfo.CreateNoWindow = true;
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    component_Removed = ".etl";
                    Remove_Process = new Process();
                    Remove_Process.StartInfo = new ProcessStartInfo("cmd.exe");
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\" \"*" + component_Removed.ToString() + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    Remove_Process.StartInfo.UseShellExecute = false;
                    Remove_Process.StartInfo.CreateNoWindow = true;
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    component_Removed = ".db";
                    Remove_Process = new Process();
                    Remove_Process.StartInfo = new ProcessStartInfo("cmd.exe");
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\" \"*" + component_Removed.ToString() + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    Remove_Process.StartInfo.UseShellExecute = false;
                    Remove_Process.StartInfo.CreateNoWindow = true;
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    component_Removed = ".regtrans-ms";
                    Remove_Process = new Process();
                    Remove_Process.StartInfo = new ProcessStartInfo("cmd.exe");
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\" \"*" + component_Removed.ToString() + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    Remove_Process.StartInfo.UseShellExecute = false;
                    Remove_Process.StartInfo.CreateNoWindow = true;
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    // Closes the last boot-folder process object, the .regtrans-ms pass.
                    Remove_Process.Close();
                }
            }
            catch (Exception e1)
            {
                // Catches failures from any step above, such as Process.Start failing to launch
                // cmd.exe. The exception is kept in e and its message is copied before
                // RemoverApply_Error is called, which takes no arguments.
                e = e1;
                errorMessage = "" + e.Message + "";
                RemoverApply_Error();
            }
            
            // Item(2) is the third attribute of the list entry at index i. Progress is reported
            // only when that attribute's text is exactly "true", so any other casing or value
            // skips the report.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true") {
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        }

        /// <summary>
        /// Passes one folder-name pattern to Folders_Cleanup_Recursive through the shared fields.
        /// Progress is then reported whether or not the call threw.
        /// </summary>
        void Optimizations_EXPERT_NetFrameworkCleanup()
        {
            Exception e = null;
            string errorMessage;
            try
            {
                // Both fields must be set before the helper runs, because it is called with no
                // arguments.
                component_Removed = "NativeImages_";
                folder_Removed = "Windows\\assembly";
                Folders_Cleanup_Recursive();
            }
            catch (Exception e1)
            {
                e = e1;
                errorMessage = "" + e.Message + "";
                RemoverApply_Error();
            }
            
            // Unlike the first method, this report does not depend on the list entry's attribute.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
