/*
 * Strips Windows Media Center and the Windows OCR components out of a mounted Windows image. It
 * first calls shared cleanup helpers for servicing packages, catalogs and Component Based
 * Servicing keys. It then runs a series of command-interpreter lines through the shared
 * Remove_Process object. Each line lists matching folders, manifest files or registry keys, takes
 * ownership and grants full control to the built-in Administrators group (SID S-1-5-32-544) with
 * SetACL from Folder_Apps, and then deletes each match. The helpers take no arguments and each
 * command line is built from the fields component_Removed and folder_Removed, so those fields must
 * be set before every call. Each method ends by reporting totalCompo to the background worker,
 * whether or not a step threw.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {

        #region "MEDIA CENTER"
        /// <summary>
        /// Steps run in a fixed order: file cleanup by package name, registry cleanup by package
        /// name, a single fixed key, then WinSxS folders, manifests and SideBySide winners for
        /// "ehome", and last the .NETFramework keys for five executable names.
        /// </summary>
        private void RemoveMultimedia_WindowsMediaCenter()
        {
            string text = null;
            Exception ex = null;
            try
            {
                // Each package name is cleaned from two folders, servicing\Packages and
                // System32\catroot, so the folder is reassigned before each
                // Files_Cleanup_Recursive call and the name changes only after both folders are
                // done.
                component_Removed = "Microsoft-Windows-MediaCenter";
                folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();
                component_Removed = "Microsoft-Windows-ProfessionalWMCEdition";
                folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();

                // The registry helpers get the Component Based Servicing path in the short "HKLM\"
                // form. The later command lines use the "HKEY_LOCAL_MACHINE\" form.
                component_Removed = "Microsoft-Windows-MediaCenter";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                // Both registry helpers run for the same name and path pair, so both fields must
                // still hold these values when the second call is made.
                Registry_Cleanup_Recursive_Features();
                component_Removed = "Microsoft-Windows-ProfessionalWMCEdition";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();
                // Here component_Removed holds a complete key path rather than a name to match,
                // and folder_Removed is left at the previous value. Registry_Cleanup is given this
                // one fixed key.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\MediaCenter";
                Registry_Cleanup();

                // From here the filter is a plain substring. In the folder pass, findstr /C
                // matches it anywhere in the full path, case-sensitively, so every subfolder below
                // a matching folder is listed as well.
                component_Removed = "ehome";
                folder_Removed = "Windows\\WinSxS";
                // Example: if WR8_MountFolder is C:\Mount, DIR /A:D /B /S
                // "C:\Mount\Windows\WinSxS" prints every directory's full path. The caret-escaped
                // pipe keeps only lines containing "ehome". With "tokens=* delims= " each full
                // line, spaces included, becomes %X. SetACL sets the owner and then grants full
                // control with cont_obj recursion, and only then does RD /S /Q remove the tree.
                Remove_Process.StartInfo.Arguments = string.Concat(new string[] { @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """, WR8_MountFolder, "\\", folder_Removed, @""" ^| findstr /C:""", component_Removed, @"""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""" });
                // Start launches a new process on the same Process object. The folder pass, the
                // manifest pass and the registry pass are each waited on before
                // the next one is started.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The manifest pass looks for files, not folders, so it uses WHERE /r with a
                // wildcard pattern on the file name instead of DIR piped to findstr.
                folder_Removed = "Windows\\WinSxS\\Manifests";
                // WHERE /r "C:\Mount\Windows\WinSxS\Manifests" "*ehome*" returns the full path of
                // each matching file. SetACL runs with -ot file and DEL removes the file. Because
                // of /A:A, DEL selects only files that carry the archive attribute.
                Remove_Process.StartInfo.Arguments = string.Concat(new string[] { @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, "\\", folder_Removed, @""" ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""" });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This key path is given in full and does not use WR8_MountFolder. The REG
                // commands work on the key as it appears in the live registry view under
                // HKEY_LOCAL_MACHINE.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY with /S /K /F "*ehome*" searches key names only, recursively, below
                // Winners. Each output line becomes %X, SetACL switches to -ot reg for that key,
                // and REG DELETE /F removes it without a prompt.
                Remove_Process.StartInfo.Arguments = string.Concat(new string[] { @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F" });
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // For each of the five executables, the same registry-only pattern runs twice,
                // first under the native branch and then under the Wow6432Node branch. Only
                // component_Removed changes between the groups.
                component_Removed = "ehmsas.exe";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\.NETFramework";
                // Each executable name is searched under both the WR8_Software and the Wow6432Node
                // .NETFramework branches. Each of the two processes is waited for.
                Remove_Process.StartInfo.Arguments = string.Concat(new string[] { @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F" });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Only folder_Removed is reassigned here. The name from the line above is still in
                // effect for this second search.
                folder_Removed = "HKEY_LOCAL_MACHINE\\Wow6432Node\\WR8_Software\\Microsoft\\.NETFramework";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[] { @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F" });
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Adding another executable means repeating this four-step block: set the name,
                // set the native branch and run, then set the Wow6432Node branch and run again.
                component_Removed = "ehrec.exe";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\.NETFramework";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[] { @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F" });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\Wow6432Node\\WR8_Software\\Microsoft\\.NETFramework";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[] { @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F" });
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "ehSched.exe";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\.NETFramework";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[] { @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F" });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\Wow6432Node\\WR8_Software\\Microsoft\\.NETFramework";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[] { @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F" });
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "ehShell.exe";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\.NETFramework";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[] { @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F" });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\Wow6432Node\\WR8_Software\\Microsoft\\.NETFramework";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[] { @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F" });
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "ehtray.exe";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\.NETFramework";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[] { @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F" });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\Wow6432Node\\WR8_Software\\Microsoft\\.NETFramework";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[] { @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F" });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close is reached only when every pass has finished. It releases the process
                // resources while StartInfo stays set on the same object.
                Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                // The message is appended to a local that is not used afterwards. Error handling
                // is left to RemoverApply_Error, and any step after the one that threw is skipped.
                ex = ex2;
                text = text + ex.Message + "";
                RemoverApply_Error();
            }
            // Because this sits outside the try block, progress is reported with the same
            // totalCompo value on success and after an error.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion "MEDIA CENTER"
        #region "OCR"
        /// <summary>
        /// Two OCR name filters each get the three passes: WinSxS folders, manifest files and
        /// SideBySide winner keys. No package or Component Based Servicing helpers are called here.
        /// </summary>
        private void RemoveMultimedia_WindowsOCR()
        {
            string text = null;
            Exception ex = null;
            try
            {
                // The substring "windows-winocr-ocrengines" is matched against full folder paths,
                // full manifest file names and key names, so every entry whose name contains it is
                // removed.
                component_Removed = "windows-winocr-ocrengines";
                folder_Removed = "Windows\\WinSxS";
                // Same folder pass as for Media Center: DIR lists every directory, findstr keeps
                // the lines that contain the name, and SetACL takes ownership and grants full
                // control before RD removes each match.
                Remove_Process.StartInfo.Arguments = string.Concat(new string[] { @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """, WR8_MountFolder, "\\", folder_Removed, @""" ^| findstr /C:""", component_Removed, @"""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""" });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\WinSxS\\Manifests";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[] { @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, "\\", folder_Removed, @""" ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""" });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The Winners search starts from this fixed path and uses the name set above, so
                // the folder pass and manifest pass must already have run while component_Removed
                // held it.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[] { @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F" });
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The second filter reruns the three passes in the same order. Each pass is waited
                // for before folder_Removed is changed again.
                component_Removed = "windows-winocr-deployment";
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[] { @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """, WR8_MountFolder, "\\", folder_Removed, @""" ^| findstr /C:""", component_Removed, @"""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""" });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\WinSxS\\Manifests";
                // Only files under Manifests whose names contain "windows-winocr-deployment" and
                // that carry the archive attribute are deleted.
                Remove_Process.StartInfo.Arguments = string.Concat(new string[] { @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, "\\", folder_Removed, @""" ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""" });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[] { @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F" });
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // As in the Media Center method, Close is skipped if any earlier pass throws.
                Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                ex = ex2;
                text = text + ex.Message + "";
                // Any exception, including one from starting the process, ends the OCR passes at
                // that point and hands control to RemoverApply_Error.
                RemoverApply_Error();
            }
            // Progress is reported once per method with totalCompo, after either the try or the
            // catch path has finished.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion "OCR"
    }
}
