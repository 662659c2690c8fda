/*
 * Strips several Control Panel related components from the Windows folder tree under
 * WR8_MountFolder and from registry keys under HKLM\WR8_Software and HKLM\WR8_Default. Each of the
 * five methods runs a fixed list of steps on the shared Remove_Process object. A step writes the
 * search target into the fields component_Removed and folder_Removed, builds a cmd FOR /F line
 * from them, starts the process and, in most steps, waits for it. The FOR line lists matching
 * folders, files or registry keys, and for every match it runs SetACL.exe from Folder_Apps to make
 * the Administrators group owner with full control, then deletes the match. An exception ends a
 * method's remaining steps and calls RemoverApply_Error, and each method then reports totalCompo
 * to the bGW_RemoverApply worker whether or not it failed.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Remover Removal Processes
        #region Accessories Removal Process
        /// <summary>
        /// Removes folders whose names contain windows-accessibilitycpl and
        /// windows-a..bilitycpl.resources from winsxs, together with their manifests and SideBySide
        /// Winners keys. It then deletes accessibilitycpl.dll files from System32, SysWOW64 and
        /// winsxs, and matching keys under the Default Control Panel and Classes. Each step
        /// overwrites component_Removed and folder_Removed before building Arguments, because the
        /// concatenation reads the fields at that moment. Moving an assignment below its Arguments
        /// line would search the previous step's target.
        /// </summary>
        private void RemoveAccessories_ControlPanelEaseofAccessFiles()
        {
            // msg and err are set only inside the catch block below, from the caught exception.
            string msg = null;
            Exception err = null;

            // Everything up to Close sits in one try, so an exception from any Start or
            // WaitForExit skips all later steps of this method. Steps that already ran are not
            // undone.
            try
            {
                //Prepare Enviroment

                component_Removed = "windows-accessibilitycpl";
                // Paths without a drive are joined to WR8_MountFolder with a backslash when the
                // command is built, so this becomes <WR8_MountFolder>\Windows\winsxs.
                folder_Removed = @"Windows\winsxs";

                // DIR /A:D /B /S prints every folder under winsxs as a bare full path, and findstr
                // /C: keeps lines that contain the component text as a literal, case-sensitive
                // substring. The caret keeps the pipe inside the quoted FOR command instead of
                // splitting the outer cmd line. tokens=* with an empty delims makes %X the whole
                // line, so a path like C:\mount dir\Windows\winsxs\x stays one value. For each
                // folder, ownership goes to S-1-5-32-544, the well-known Administrators SID, full
                // control is granted with -rec cont_obj covering its contents, and RD /S /Q
                // removes the tree.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + "\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // Start launches one cmd run for the whole FOR loop, and the loop body runs once
                // per listed match. The number of SetACL and RD calls therefore equals the number
                // of matching folders, which is zero when nothing matches.
                Remove_Process.Start();

                // Waiting here means the Manifests search below sees winsxs after these folder
                // deletions have finished.
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";

                // WHERE /r walks the Manifests folder recursively and prints the full path of each
                // file whose name fits the wildcard; the asterisks on both sides make it a
                // substring match. %X takes a single percent sign because cmd /C parses it as a
                // command line, where a batch file would need %%X. DEL /F also forces read-only
                // files, but /A:A limits it to files that carry the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // HKLM is the short form REG accepts for HKEY_LOCAL_MACHINE. The key WR8_Software
                // must already exist under it for the query to print anything.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // REG QUERY /S /K /F matches key names only, recursively and case-insensitively,
                // against the wildcard. It prints each match as a full key path, which is handed
                // to SetACL with -ot reg and then to REG DELETE /F. If the base key is missing,
                // REG writes its error to standard error, which FOR /F does not read, so nothing
                // is changed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // The same three searches repeat for this second name. In findstr /C: and in the
                // wildcards the two dots are ordinary characters, so they must appear literally in
                // a folder, file or key name for it to match.
                component_Removed = "windows-a..bilitycpl.resources";
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + "\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // Process.Start on this one object drops the handle of the process it started
                // before, so WaitForExit waits only for the command started last. Each command
                // before it in this group has already been waited on. The System32, SysWOW64 and
                // winsxs file deletions below start only after this point.
                Remove_Process.WaitForExit();

                // From here the targets are single DLL files rather than component folders, so
                // component_Removed holds a file name and WHERE replaces the DIR and findstr
                // pipeline.
                component_Removed = "accessibilitycpl.dll";
                folder_Removed = @"Windows\System32";

                // This pattern has no leading asterisk, so it matches names that begin with
                // accessibilitycpl.dll, such as accessibilitycpl.dll.mui, in System32 and all its
                // subfolders. A name with text before accessibilitycpl.dll does not match.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // SysWOW64 gets the same search, with component_Removed left unchanged from the
                // System32 step.
                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // WHERE /r over the whole winsxs tree also reaches Manifests and any folders left
                // after the earlier RD steps.
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // The search moves to key names under the Control Panel key of WR8_Default.
                component_Removed = "Accessibility";
                folder_Removed = @"HKLM\WR8_Default\Control Panel";

                // REG QUERY prints a matching key before its subkeys, so REG DELETE /F on the
                // first line removes the whole subtree. Later lines that name keys inside it find
                // nothing left to act on.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // The wildcard on both sides also matches this text wrapped in braces, so a key
                // named {D555645E-D4F8-4c29-A827-D93C859C4F2A} is found at any depth under
                // Classes. REG compares case-insensitively, so the mixed letter case does not
                // matter.
                component_Removed = "D555645E-D4F8-4c29-A827-D93C859C4F2A";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Close frees the resources tied to the last started process. Each method in this
                // file starts its commands from this same object again.
                Remove_Process.Close();
            }
            #region Error Handling
            catch (Exception ex)
            {
                err = ex;

                msg = "" + err.Message + "";

                // RemoverApply_Error is called without the exception or msg. Control then falls
                // through to the progress report below.
                RemoverApply_Error();
            }
            #endregion Error Handling

            // Runs after success and after a caught failure alike, passing totalCompo to
            // ReportProgress as its percent value. No catch surrounds it, so an exception here
            // leaves the method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Accessories Removal Process

        #region Control Panel Removal Process
        #region Control Panel Folder Options
        /// <summary>
        /// Deletes registry keys whose names contain 6DFD7C5C-2451-11d3-A299-00C04F8EF6AF, first
        /// anywhere under Classes and then under the ControlPanel NameSpace key in both the native
        /// and Wow6432Node branches. It waits for each query before starting the next, and touches
        /// no files.
        /// </summary>
        private void RemoveAccessories_ControlPanelFolderOptions()
        {
            string msg = null;
            Exception err = null;

            try
            {
                //Prepare Enviroment

                component_Removed = "6DFD7C5C-2451-11d3-A299-00C04F8EF6AF";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // REG QUERY prints its results with the full HKEY_LOCAL_MACHINE root whichever
                // spelling it is given, so SetACL receives the same form here as from the HKLM
                // searches. The search is recursive, so a matching key at any depth under
                // NameSpace is deleted.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Wow6432Node holds the 32-bit view of the software keys, so the same key name has
                // to be searched there separately.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // The Wow6432Node query is waited on here; the two above it were waited on already.
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            #region Error Handling
            catch (Exception ex)
            {
                err = ex;

                msg = "" + err.Message + "";

                RemoverApply_Error();
            }
            #endregion Error Handling

            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Control Panel Folder Options

        #region Control Panel Font Folder
        /// <summary>
        /// Deletes keys whose names contain BD84B380-8CA2-1069-AB1D-08000948F534 under the
        /// ControlPanel NameSpace key, in the native branch and then the Wow6432Node branch.
        /// </summary>
        private void RemoveAccessories_ControlPanelFontFolder()
        {
            string msg = null;
            Exception err = null;

            try
            {
                //Prepare Enviroment

                component_Removed = "BD84B380-8CA2-1069-AB1D-08000948F534";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // The Wow6432Node branch is searched for the same name, with component_Removed
                // left unchanged.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            #region Error Handling
            catch (Exception ex)
            {
                err = ex;

                msg = "" + err.Message + "";

                RemoverApply_Error();
            }
            #endregion Error Handling

            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Control Panel Font Folder

        #region Control Panel Font Folder Files
        /// <summary>
        /// Removes windows-fontext component folders, manifests and SideBySide Winners keys, and
        /// deletes files matching fontext.dll in System32 and SysWOW64. It then clears key names
        /// under Classes for eight separate patterns, one query and wait at a time.
        /// </summary>
        private void RemoveAccessories_ControlPanelFontFolderFiles()
        {
            string msg = null;
            Exception err = null;

            try
            {
                //Prepare Enviroment

                component_Removed = "windows-fontext";
                // The winsxs steps follow the same three-search pattern as the accessibility
                // removal, with windows-fontext as the match text.
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + "\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Unlike the accessibilitycpl.dll search, this pattern has asterisks on both
                // sides. It therefore matches names such as fontext.dll.mui as well as any name
                // with text before fontext.dll, in System32 and its subfolders.
                component_Removed = "fontext.dll";
                folder_Removed = @"Windows\System32";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // The Classes keys for this name are searched here.
                // RemoveAccessories_ControlPanelFontFolder searches only the NameSpace keys for
                // it.
                component_Removed = "BD84B380-8CA2-1069-AB1D-08000948F534";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // folder_Removed is set to the same Classes path in each remaining block, so any
                // block can be moved or dropped without changing the target of the others.
                component_Removed = "1a184871-359e-4f67-aad9-5b9905d62232";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                component_Removed = "593FB605-4854-4965-B5A1-70AB54AB6475";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                component_Removed = "8a7cae0e-5951-49cb-bf20-ab3fa1e44b01";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // The query for 8a7cae0e-5951-49cb-bf20-ab3fa1e44b01 is waited on here, as each
                // query before it in this group was.
                Remove_Process.WaitForExit();

                component_Removed = "93412589-74D4-4E4E-AD0E-E0CB621440FD";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                component_Removed = "B6AFFB50-6F46-49B1-B912-C3F7A876CCCA";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                component_Removed = "B8BE1E19-B9E4-4ebb-B7F6-A8FE1B3871E0";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                component_Removed = "08d450b7-f7e5-4424-8229-11888adb7c14";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // The query for 08d450b7-f7e5-4424-8229-11888adb7c14 is waited on here; the three
                // started before it were each waited on already.
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            #region Error Handling
            catch (Exception ex)
            {
                err = ex;

                msg = "" + err.Message + "";

                RemoverApply_Error();
            }
            #endregion Error Handling

            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Control Panel Font Folder Files

        #region Control Panel History Vault
        /// <summary>
        /// Deletes keys whose names contain F6B6E965-E9B2-444B-9286-10C9152EDBC5 under Classes and
        /// under both NameSpace branches, in the same three-step order as the folder options
        /// method, waiting after each step.
        /// </summary>
        private void RemoveAccessories_ControlPanelHistoryVault()
        {
            string msg = null;
            Exception err = null;

            try
            {
                //Prepare Enviroment

                component_Removed = "F6B6E965-E9B2-444B-9286-10C9152EDBC5";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                // The Classes search runs first. If its Start throws, both NameSpace searches are
                // skipped as well.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\" /S /K /F " + "\"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Close runs only when all three steps finish without an exception; on failure the
                // catch block runs instead and Close is skipped.
                Remove_Process.Close();
            }
            #region Error Handling
            catch (Exception ex)
            {
                err = ex;

                msg = "" + err.Message + "";

                RemoverApply_Error();
            }
            #endregion Error Handling

            // Every method in this file reports the same totalCompo value, so the reported number
            // does not show which component finished.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Control Panel History Vault
        #endregion Control Panel Removal Process
        #endregion Remover Removal Processes
    }
}
