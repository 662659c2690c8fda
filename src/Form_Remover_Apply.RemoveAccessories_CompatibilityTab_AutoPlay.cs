using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;


namespace BelraTro
{


    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// These fields are shared by all removal methods, and each step overwrites
        /// component_Removed and folder_Removed, so two removal methods must not run at once.
        /// Folder_Apps goes into the commands without quotes, so it must be a path without spaces;
        /// WR8_MountFolder and every matched path are quoted.
        /// </summary>
        /// <summary>
        /// One Process is reused for every shell command. Close is called at the end of each method
        /// that finishes without an exception, and the next method calls Start on it again.
        /// </summary>
        /// <summary>
        /// This value is sent unchanged as the progress value after each removal method.
        /// </summary>

        //Remove Accessories App Experience Compat "Program Compatibility Wizard"
        void RemoveAccessories_ApplicationExperienceCompatibilityTab()
        {
            // Removes the feature's component folders from winsxs first, then their manifests and
            // SideBySide Winners keys, and last the binaries and shell registrations tied to it.
            try
            {
                //Remove All Components OnWindows\winsxs
                component_Removed = "windows-a..on-experience-tools";
                // The path is built as WR8_MountFolder + "\" + folder_Removed, so WR8_MountFolder
                // is expected without a trailing backslash. For example, "C:\Mount" gives
                // "C:\Mount\Windows\winsxs".
                folder_Removed = "Windows\\winsxs";

                //Setowner and join All Folders in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Each Start launches a new shell on the same Process object, which from then on
                // tracks only that newest process. Start does not wait, so each command is
                // waited on before the next one starts.
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                //Remove Apps Experience Compatibility Wizard Tab Environment
                folder_Removed = @"Windows\winsxs\Manifests";

                //Setowner and join All Files in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // WHERE /r searches the whole subtree and prints full paths. When nothing matches
                // it prints nothing to standard output, so the FOR body never runs. DEL /A:A only
                // picks files that carry the archive attribute.
                Remove_Process.Start();


                Remove_Process.WaitForExit();

                //Remove Winners Registry ContextMenuhandlers ShellContext Environment
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                //Setowner and join All Registry keys in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // REG QUERY /S /K /F matches key names only, at any depth and without regard to
                // case. REG DELETE removes each matched key together with all of its subkeys.
                Remove_Process.Start();



                Remove_Process.WaitForExit();

                //Remove Accessories Package Localization
                component_Removed = "windows-a..nce-tools.resources";

                //Remove All Components OnWindows\winsxs
                folder_Removed = "Windows\\winsxs";

                //Setowner and join All Folders in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Ownership is set before the ACE is added because an owner may always rewrite the
                // DACL. Granting Administrators (S-1-5-32-544) full control then works even where
                // the current DACL refuses it. "&" runs each command whether or not the one before
                // it failed.
                Remove_Process.Start();


                Remove_Process.WaitForExit();

                //Remove All Accessories Packages apps excluded for Experience Compatibility Wizard
                folder_Removed = @"Windows\winsxs\Manifests";

                //Setowner and join All Files in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();


                Remove_Process.WaitForExit();

                //Remove All Winners keys excluded for Experience Compatibility Wizard Tab Environment
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                //Setowner and join All Registry keys in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // Blocks until the shell started last has exited. Shells started earlier in this
                // group are no longer tracked by Remove_Process, so this call does not wait for
                // them.
                Remove_Process.WaitForExit();




                // This matches any file whose name contains acppage anywhere below System32,
                // subfolders included. Both "acppage.dll" and "en-US\acppage.dll.mui" would go.
                component_Removed = "acppage";
                folder_Removed = @"Windows\System32";

                //Setowner and join All Files in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();



                Remove_Process.WaitForExit();

                // This runs the same search over SysWOW64. When that folder is absent, WHERE
                // writes only to standard error and the loop body never runs.
                folder_Removed = @"Windows\SysWOW64";

                //Setowner and join All Files in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();




                Remove_Process.WaitForExit();

                // Offline hives have no CurrentControlSet link, so the control set is addressed by
                // its numbered name.
                component_Removed = "513D916F-2A8E-4F51-AEAB-0CBC76FB1AF8";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\WDI\Scenarios";

                //Setowner and join All Registry keys in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();


                Remove_Process.WaitForExit();

                // The trailing dot narrows the match: a key named "CompatContextMenu.1" matches,
                // while plain "CompatContextMenu" does not.
                component_Removed = "CompatContextMenu.";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                //Setowner and join All Registry keys in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();



                Remove_Process.WaitForExit();

                component_Removed = "1d27f844-3a1f-4410-85ac-14651078412d";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                //Setowner and join All Registry keys in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();


                Remove_Process.WaitForExit();

                component_Removed = "D3075F87-A7BD-4231-9F6A-60C5E07374A7";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                //Setowner and join All Registry keys in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();


                Remove_Process.WaitForExit();


                component_Removed = "ShimLayer Property Page";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                //Setowner and join All Registry keys in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();


                Remove_Process.WaitForExit();

                // This is a broad pattern. Every key under Classes whose name contains
                // "Compatibility", at any depth and in any case, is deleted with its whole
                // subtree.
                component_Removed = "Compatibility";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                //Setowner and join All Registry keys in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();


                Remove_Process.WaitForExit();

                // This is the same GUID as the WDI scenario removed above, searched here under
                // Classes.
                component_Removed = "513D916F-2A8E-4F51-AEAB-0CBC76FB1AF8";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                //Setowner and join All Registry keys in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Releases the resources tied to the last started shell.
                Remove_Process.Close();
            }
            catch (Exception oEx)
            {
                string strErrMsg = "" + oEx.Message + "";
                // Any exception skips every remaining step of this method, and the error handler
                // runs instead.
                RemoverApply_Error();
            }

            // This sits outside the try, so progress is reported after a failure as well. It sends
            // totalCompo as it stands, and this method never changes it. ReportProgress throws
            // InvalidOperationException when WorkerReportsProgress is false, and nothing here
            // catches that.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }


        //Remove Accessories App AutoPlay
        void RemoveAccessories_AutoPlay()
        {
            // Removes the autoplay component the same way, then binaries, policy templates and
            // shell registrations. It ends by writing two AutoPlay policy values.
            try
            {
                component_Removed = "windows-autoplay";
                folder_Removed = "Windows\\winsxs";

                //Setowner and join All Folders in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();


                Remove_Process.WaitForExit();

                //All Manifests Components OnWindows\winsxs\Manifests
                folder_Removed = @"Windows\winsxs\Manifests";

                //Setowner and join All Files in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                //Setowner and join All Registry keys in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();


                Remove_Process.WaitForExit();




                // This pattern has no leading *, so only names that start with autoplay match. For
                // example, "autoplay.dll" matches but "xautoplay.dll" does not.
                component_Removed = "autoplay";
                folder_Removed = @"Windows\System32";

                //Setowner and join All Files in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                folder_Removed = @"Windows\SysWOW64";

                //Setowner and join All Files in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();



                Remove_Process.WaitForExit();

                // The search is recursive, so matching templates in language subfolders go too.
                // For example, "en-US\AutoPlay.adml" is removed along with "AutoPlay.admx".
                component_Removed = "AutoPlay";
                folder_Removed = @"Windows\PolicyDefinitions";

                //Setowner and join All Files in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();


                Remove_Process.WaitForExit();




                // The GUID is searched in Classes and then in the control panel NameSpace of both
                // the 64-bit view and its Wow6432Node counterpart. This removes the 32-bit
                // registration as well.
                component_Removed = "9C60DE1E-E5FC-40f4-A487-460851A8D915";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                //Setowner and join All Registry keys in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();


                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                //Setowner and join All Registry keys in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();


                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                //Setowner and join All Registry keys in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();


                Remove_Process.WaitForExit();




                component_Removed = "25EC352E-72E1-4724-9A28-4AE730072149";
                folder_Removed = @"HKLM\WR8_Software\Classes";

                //Setowner and join All Registry keys in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();


                Remove_Process.WaitForExit();





                // This step writes a value instead of deleting. SetACL takes the key first, then
                // REG ADD /F writes NoDriveTypeAutoRun without prompting and replaces any existing
                // value. If the key is missing, REG ADD creates it; the SetACL calls before it
                // fail, but "&" still carries on to REG ADD.
                component_Removed = "NoDriveTypeAutoRun";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\Explorer";

                //Setowner and join All Registry keys in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"0x000000FF\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();


                // This sets DisableAutoplay to 1 under AutoplayHandlers, using the same
                // take-then-write sequence as the step above.
                component_Removed = "DisableAutoplay";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\AutoplayHandlers";

                //Setowner and join All Registry keys in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000001\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception oEx)
            {
                string strErrMsg = "" + oEx.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }


        //Remove Accessories Windows AutomaticMaintenance AKA Action Center Maintenance
        void RemoveAccessories_AutomaticMaintenance()
        {
            // Removes the mschedexe component from winsxs, its manifests and Winners keys, then
            // the executable itself from both system folders.
            try
            {
                //Remove MSched Exe
                component_Removed = "windows-mschedexe";

                //Remove All Components OnWindows\winsxs
                folder_Removed = "Windows\\winsxs";

                //Setowner and join All Folders in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();


                Remove_Process.WaitForExit();

                //Remove All Manifests Components OnWindows\winsxs\Manifests
                folder_Removed = @"Windows\winsxs\Manifests";

                //Setowner and join All Files in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();


                Remove_Process.WaitForExit();

                //Remove All Winners keys
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                //Setowner and join All Registry keys in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                //Wait For Exit
                Remove_Process.WaitForExit();



                //Remove MSchedExe
                component_Removed = "MSchedExe.exe";
                // "MSchedExe.exe*" catches the executable and files named after it, such as
                // "MSchedExe.exe.mui" in a language subfolder.
                folder_Removed = @"Windows\System32";

                //Setowner and join All Files in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                folder_Removed = @"Windows\SysWOW64";

                //Setowner and join All Files in the Windows Tree
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();


                //Wait For Exit
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception oEx)
            {
                string strErrMsg = "" + oEx.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        
    }
}
