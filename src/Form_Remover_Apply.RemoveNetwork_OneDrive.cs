/*
 * Strips the SkyDrive (OneDrive) client out of an offline Windows image. It works on files under
 * the folder WR8_MountFolder and on keys in the registry hives the code addresses as
 * HKEY_LOCAL_MACHINE\WR8_Software and HKEY_LOCAL_MACHINE\WR8_Default. It first passes component
 * names to the parameterless Manifests_Cleanup and Folders_Cleanup by setting the shared fields
 * component_Removed and folder_Removed right before each call. Most of the work then reuses the
 * shared Remove_Process: each step rewrites its StartInfo.Arguments with a cmd FOR loop that finds
 * matching files, directories or keys, makes the Administrators group their owner with full
 * control through SetACL.exe in Folder_Apps, and deletes each match. Steps mostly come in pairs,
 * where the first Start is not awaited and the WaitForExit after the second blocks. Any exception
 * skips the remaining steps and goes to RemoverApply_Error, and totalCompo is reported as progress
 * on both paths.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        // #####################################################
        // #####################################################
        // ---OneDrive Client Removal----------------------------
        // #####################################################
        // #####################################################
        private void RemoveNetwork_OneDrive()
        {
            Exception ex;
            // Only exceptions raised in this process reach the catch, such as Start being unable
            // to launch its executable. The exit codes of cmd and of the tools it runs are never
            // read. So a WHERE, REG QUERY, SetACL, DEL or REG DELETE that fails inside the shell
            // raises nothing here, and the next step simply runs.
            try
            {
                // Delete SkyDrive components installed via Microsoft Manifests
                component_Removed = "windows-skydrive";
                // Each of these five calls takes no argument, and the only input set here is
                // component_Removed, assigned just before it. A new manifest name must therefore
                // be assigned before its own call, not after it. The names, including the ones
                // containing "..", are passed as they stand.
                Manifests_Cleanup();
                // Each assignment replaces the previous name completely, so a call sees only the
                // name set right before it. Swapping a name with its call would hand that call the
                // previous component instead.
                component_Removed = "windows-ui-skydrive";
                Manifests_Cleanup();
                component_Removed = "windows-s..ive-shell.resources";
                Manifests_Cleanup();
                component_Removed = "windows-s..e-syncengine-events";
                Manifests_Cleanup();
                component_Removed = "windows-a..ent-onedriverebrand";
                Manifests_Cleanup();

                // Delete SkyDrive App
                component_Removed = "Windows.UI.SkyDrive";
                // This path is built from component_Removed, so that field has to be assigned
                // first; for this step it yields Windows\SystemResources\Windows.UI.SkyDrive. It
                // has no drive or mount prefix, like every file path assigned to folder_Removed in
                // this method. The command lines below add WR8_MountFolder themselves when they
                // use such a path.
                folder_Removed = "Windows\\SystemResources\\" + component_Removed + "";
                Folders_Cleanup();

                // Delete SkyDrive Executable
                component_Removed = "SkyDrive.exe";
                // From here on, component_Removed and folder_Removed are read only by the argument
                // string built next, and only at the moment it is built. Changing either field
                // after that assignment has no effect on the command. With a mount folder of
                // D:\Mnt, this step searches D:\Mnt\Windows\System32 and every folder below it for
                // names matching *SkyDrive.exe*.
                folder_Removed = "Windows\\System32";
                // The arguments are cmd syntax (/C, then FOR /F), so Remove_Process has to run
                // cmd.exe for them to work. FOR /F runs the quoted WHERE /r search and takes each
                // output line, a full file path, as %X. tokens=* keeps paths that contain spaces
                // whole. For every path the loop runs SetACL twice and then DEL, chained with &,
                // which runs the next command even when the one before it failed. A single % is
                // correct because this is a command line, not a batch file.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                // Start is not followed by WaitForExit, so this System32 search and the SysWOW64
                // search started next can run at the same time. Replacing Arguments below does not
                // alter this running search, whose command line was fixed when it started. Calling
                // Start again on the same Process object first drops its link to this process, so
                // the object afterwards refers only to the newer one.
                Remove_Process.Start();
                // SysWOW64 holds the 32-bit system files on 64-bit Windows. If the image has no
                // such folder, WHERE finds nothing and writes its error to the console rather than
                // to the loop's input. The FOR body then never runs, and the step does nothing.
                folder_Removed = "Windows\\SysWOW64";
                // The order inside each loop matters. SetACL first makes S-1-5-32-544, the
                // built-in Administrators group, owner of the file, which lets it then add an
                // access entry granting that group full control (p:full). Only after both does DEL
                // /F /Q remove the file, forcing read-only files and not prompting. -rec cont_obj
                // applies the change to containers and objects below the target, and -silent
                // suppresses SetACL's output. DEL /A:A limits deletion to files whose archive
                // attribute is set.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // This wait blocks until the SysWOW64 run exits. It does not wait on the System32
                // run from the earlier Start, which may still be going, because the Process object
                // now refers only to the newer process.
                Remove_Process.WaitForExit();

                // Delete SkyDrive Shell Extension
                component_Removed = "SkyDriveShell.dll";
                // This is the same pair of searches as for the executable, now for
                // *SkyDriveShell.dll*. The wildcards on both sides also match any longer file name
                // that contains this text, in any subfolder of System32 or SysWOW64.
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                // This is started without a wait, like the first of every file pair. With D:\Mnt
                // as the mount folder, a file D:\Mnt\Windows\System32\en-US\SkyDriveShell.dll.mui
                // would be listed by WHERE /r, since its name contains SkyDriveShell.dll. It would
                // then be taken over and deleted just like the DLL itself.
                Remove_Process.Start();
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Delete SkyDrive Sync Engine DLL
                component_Removed = "SyncEngine.dll";
                // *SyncEngine.dll* matches every file whose name contains SyncEngine.dll. Any
                // other file in System32, SysWOW64 or their subfolders that ends in that text is
                // therefore deleted along with it. Narrowing the match means changing
                // component_Removed here.
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                // This pair follows the sequence used for every file component: assign
                // component_Removed, set folder_Removed to System32, build the arguments, Start,
                // switch folder_Removed to SysWOW64, rebuild the arguments, Start, then wait. The
                // rebuild is required because the string embeds the folder at the moment it is
                // built; only reassigning folder_Removed would rerun the System32 search.
                Remove_Process.Start();
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Delete SkyDrive Sync Engine Telemetry DLL
                component_Removed = "SkyDriveTelemetry.dll";
                // SkyDriveTelemetry.dll goes through the same two folders. As in every WHERE-based
                // step, only files are listed and deleted, and the folders that held them stay in
                // place.
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Delete SkyDriveEventSyncEngine Win8 DLL
                component_Removed = "SyncEngineEvents";
                // Without an extension, *SyncEngineEvents* matches files of every type that carry
                // that name. For example, both a .dll and a resource file with the same stem would
                // be removed from System32, SysWOW64 and their subfolders.
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Delete SkyDrive Group Policy ADML
                component_Removed = "SkyDrive.adml";
                // Searching recursively from PolicyDefinitions also reaches its language
                // subfolders, where .adml files sit. So each localized copy matching
                // *SkyDrive.adml* is deleted, not just one.
                folder_Removed = "Windows\\PolicyDefinitions";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // WinSxS is searched as a whole: WHERE /r walks every component directory, so this
                // run can take far longer than the PolicyDefinitions run it overlaps with. Only
                // the matching files are removed, and their component directories are left in
                // place.
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                // This is started right after the PolicyDefinitions run. The WaitForExit below
                // holds the method until this WinSxS walk ends.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Delete SkyDrive Group Policy ADMX
                component_Removed = "SkyDrive.admx";
                // The .admx definition goes through the same PolicyDefinitions and WinSxS pair.
                // The pattern *SkyDrive.admx* does not match the .adml files handled above, and
                // the reverse is also true, which is why both steps are needed.
                folder_Removed = "Windows\\PolicyDefinitions";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Delete SkyDrive Settings Page (PC Settings App)
                component_Removed = "SettingsPageSkyDrive";
                // The settings pages are matched by the name stem *SettingsPageSkyDrive*. Every
                // file under ImmersiveControlPanel\Settings and its subfolders whose name contains
                // that stem is deleted, whatever its extension. The WinSxS pass then removes
                // same-named copies from the component store.
                folder_Removed = "Windows\\ImmersiveControlPanel\\Settings";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                // The ImmersiveControlPanel run and this WinSxS run overlap, but their roots
                // differ. Each process deletes only paths from its own search, so the two never
                // act on the same file.
                Remove_Process.Start();
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Delete SkyDrive Settings Page (PC Settings App)
                component_Removed = "SystemSettings_SkyDrive";
                // A second stem, SystemSettings_SkyDrive, is handled by the same two searches,
                // with the wait again only after the WinSxS run.
                folder_Removed = "Windows\\ImmersiveControlPanel\\Settings";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Clear SkyDrive Shell Extension Handler
                component_Removed = "SkyDrive.EXE";
                // The registry steps start here, and folder_Removed now holds a full key path
                // instead of a folder. If HKEY_LOCAL_MACHINE\WR8_Software does not exist, REG
                // QUERY fails and the loop gets no key path to act on, so the step deletes
                // nothing.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // REG QUERY /S walks every subkey below Classes, /K compares only key names (not
                // value names or data), and /F takes the wildcard pattern. For example, a key
                // HKEY_LOCAL_MACHINE\WR8_Software\Classes\Applications\SkyDrive.exe would be
                // printed as that full path. FOR passes it as %X to SetACL with -ot reg, and then
                // to REG DELETE, which removes the key with all its subkeys; /F skips the
                // confirmation prompt.
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                // This step waits for its process before the next one starts, so keys are deleted
                // one pattern at a time. SetACL runs before REG DELETE because a key whose access
                // list blocks deletion would otherwise remain. With &, the delete is still
                // attempted if SetACL fails.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The identifiers below go through the same loop under Classes, one search each.
                // Because the pattern is *identifier*, a key named with the identifier in braces,
                // or any longer name containing it, matches too, at any depth under Classes.
                component_Removed = "1b1f472e-3221-4826-97db-2c2324d389ae";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // REG QUERY /F matches without regard to letter case unless /C is passed. So
                // lowercase identifiers like this one and uppercase ones like those further down
                // both match keys spelled in either case.
                component_Removed = "227bd5d0-c118-4ff8-8ea3-03b6b4fa12b6";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "540d20b9-e322-436c-9b15-9a0292533901";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The identifier searches run one after another and each is awaited. A key whose
                // name contains two of them is deleted by the first search that finds it, and the
                // later search simply no longer sees it.
                component_Removed = "56D2BEBC-6003-4EB9-B780-4CCE63EA8355";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "BF6C1E47-86EC-4194-9CE5-13C15DCB2001";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "c54d193e-4fa7-4e15-92c7-43d231604363";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "85a81b5c-b3d8-4696-bdf5-2fe3256ed031";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "2decda10-f265-4b42-9f2a-4c8bf8c0081d";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "B26388EA-AD62-430f-AF5C-CFA63BFE94A6";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "1c200370-f887-4b0e-9958-0b980f410639";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "CBD2B18F-598B-4551-9FAD-4CCEDBB5A488";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "6DFCB649-0769-4F83-BB10-F60F235F6D3D";
                // The last two identifiers of this group are searched under the Task Scheduler
                // cache instead of Classes. TaskCache\Tasks has one subkey per registered task,
                // named by an identifier in braces. A match therefore deletes that task's entry
                // from the hive at WR8_Software.
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\"
                                 + "Microsoft" + "\\" + "Windows NT" + "\\" + "CurrentVersion" + "\\" + "Schedule" + "\\"
                                 + "TaskCache" + "\\" + "Tasks";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "872D0E53-FD2E-41E3-B431-698AF82882CE";
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\"
                                 + "Microsoft" + "\\" + "Windows NT" + "\\" + "CurrentVersion" + "\\" + "Schedule" + "\\"
                                 + "TaskCache" + "\\" + "Tasks";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Clear SettingSyncCore Entries
                component_Removed = "windows-settingsynccore";
                // The SettingSyncCore component is cleared in three places using the same name:
                // its WinSxS directories, its manifest files in WinSxS\Manifests, and its keys
                // under SideBySide\Winners.
                folder_Removed = "Windows\\WinSxS";
                // Here the match is on directory paths instead of file names. DIR /A:D /B /S lists
                // every directory under WinSxS as a bare full path. The pipe is escaped as ^| so
                // that cmd passes it into the FOR command instead of splitting the line there, and
                // findstr /C: keeps the lines containing the literal text anywhere in the path.
                // Matching directories are taken over and removed with RD /S /Q, which deletes the
                // whole tree without prompting.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" +
                                                     WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" +
                                                     "\"" + component_Removed +
                                                     "\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "RD /S /Q \"%X\"" + " & " + "RD /S /Q \"%X\"";
                // This is not awaited, so the manifest search started next runs alongside it.
                // Subdirectories of a matching directory also contain the text in their path and
                // so appear in the list as well. FOR /F collects the whole list before its loop
                // runs, so by the time it reaches such a subdirectory its parent may already be
                // gone, and RD just reports an error for it.
                Remove_Process.Start();
                // Manifests are plain files in WinSxS\Manifests, so this pass goes back to the
                // WHERE file search and DEL, using the same substring pattern as the directory
                // pass.
                folder_Removed = "Windows\\WinSxS\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // Keys under SideBySide\Winners whose names contain the component name are taken
                // over and deleted. This step is awaited, but that wait covers only this last
                // pass; the directory and manifest passes started without a wait may still be
                // running.
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\"
                                 + "Microsoft" + "\\" + "Windows" + "\\" + "CurrentVersion" + "\\" + "SideBySide" + "\\"
                                 + "Winners";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The resources package of the same component goes through the same three passes.
                // The name containing ".." is used as it stands in the findstr, WHERE and REG
                // QUERY patterns.
                component_Removed = "windows-s..gsynccore.resources";
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" +
                                                     WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" +
                                                     "\"" + component_Removed +
                                                     "\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "RD /S /Q \"%X\"" + " & " + "RD /S /Q \"%X\"";
                // This is not awaited and overlaps the manifest pass for this resources name, as
                // with the first name's passes.
                Remove_Process.Start();
                folder_Removed = "Windows\\WinSxS\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\"
                                 + "Microsoft" + "\\" + "Windows" + "\\" + "CurrentVersion" + "\\" + "SideBySide" + "\\"
                                 + "Winners";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Delete SettingSyncCore DLL
                component_Removed = "SettingSyncCore.dll";
                // The DLL goes through the System32 and SysWOW64 file pair after its component
                // store entries and registry keys above have been cleared.
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                                                     folder_Removed + "\"" + " \"*" + component_Removed +
                                                     "*\"') DO " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" +
                                                     "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     Folder_Apps +
                                                     "\\SetACL.exe" + " -on " + "\"" +
                                                     "%X" + "\"" + " -ot file -actn ace -ace " + "\"" +
                                                     "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent " + "& " +
                                                     "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Clear SkyDrive keys of the default user profile
                component_Removed = "SkyDrive";
                // This targets the hive addressed as HKEY_LOCAL_MACHINE\WR8_Default, not the
                // software hive, and works under its Software\Microsoft\Windows\CurrentVersion.
                // The pattern *SkyDrive* is broad: every key below that point whose name contains
                // SkyDrive, at any depth, is deleted with its subkeys.
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Default" + "\\" + "Software" + "\\" + "Microsoft" +
                                 "\\"
                                 + "Windows" + "\\" + "CurrentVersion";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Clear SkyDrive COM Namespace
                component_Removed = "8E74D236-7F35-4720-B138-1FED0B85EA75";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "795372ea-0409-4c7e-8ed6-f41c37c4d922";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "e26bf901-2f8b-4aee-b72f-072487b85691";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is a dotted name rather than an identifier. With the substring pattern it
                // matches the key of exactly that name and any longer key name that contains it.
                component_Removed = "SkyDriveClient.SkyDriveClient";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Clear SkyDrive Settings Sync Engine Requirement
                component_Removed = "SkyDriveRamps";
                // Each SettingSync handler name is removed from both registry views. This search
                // covers the native view, and the Wow6432Node search that follows covers the view
                // 32-bit programs see. The first of each pair is started without a wait, so the
                // two views are searched at the same time.
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\" + "Microsoft" + "\\" + "Windows"
                                 + "\\"
                                 + "CurrentVersion" + "\\" + "SettingSync" + "\\" + "WindowsSettingHandlers";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                // This is the same handler search in the Wow6432Node view. On an image without
                // that node, REG QUERY finds no key and nothing is deleted.
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\" + "Wow6432Node" + "\\" +
                                 "Microsoft" +
                                 "\\" + "Windows"
                                 + "\\" + "CurrentVersion" + "\\" + "SettingSync" + "\\" + "WindowsSettingHandlers";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // SkyDriveSettings gets the same two-view pair of searches. *SkyDriveSettings* and
                // *SkyDriveRamps* do not contain each other, so each name needs its own searches.
                component_Removed = "SkyDriveSettings";
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\" + "Microsoft" + "\\" + "Windows"
                                 + "\\"
                                 + "CurrentVersion" + "\\" + "SettingSync" + "\\" + "WindowsSettingHandlers";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\" + "Wow6432Node" + "\\" +
                                 "Microsoft" +
                                 "\\" + "Windows"
                                 + "\\" + "CurrentVersion" + "\\" + "SettingSync" + "\\" + "WindowsSettingHandlers";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // SkyDriveRamps is searched again, now across the whole of CurrentVersion in both
                // views. This wider search also covers the SettingSync branch searched above; keys
                // already deleted there are simply not found again. Any other key under
                // CurrentVersion whose name contains SkyDriveRamps is removed as well.
                component_Removed = "SkyDriveRamps";
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\" + "Microsoft" + "\\" + "Windows"
                                 + "\\"
                                 + "CurrentVersion";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\" + "Wow6432Node" + "\\" +
                                 "Microsoft" +
                                 "\\" + "Windows"
                                 + "\\" + "CurrentVersion";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove Onedrive (SkyDrive) Logs
                component_Removed = "Microsoft-Windows-SkyDrive-SyncEngine/Debug";
                // Keys under WINEVT\Channels are named after the channel, including its slash. So
                // the full channel name serves as the pattern, and deleting the matching key
                // removes that channel's entry from the image's hive.
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\" + "Microsoft" + "\\" + "Windows"
                                 + "\\"
                                 + "CurrentVersion" + "\\" + "WINEVT" + "\\" + "Channels";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                // The Debug and Operational channels are two distinct keys, so each gets its own
                // awaited search.
                Remove_Process.WaitForExit();
                component_Removed = "Microsoft-Windows-SkyDrive-SyncEngine/Operational";
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\" + "Microsoft" + "\\" + "Windows"
                                 + "\\"
                                 + "CurrentVersion" + "\\" + "WINEVT" + "\\" + "Channels";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Under WINEVT\Publishers each event provider has a subkey named by an identifier
                // in braces. The substring pattern matches that braced name, so the provider's key
                // is removed.
                component_Removed = "70b2a341-03fe-494a-8888-87914d2c4d81";
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\" + "Microsoft" + "\\" + "Windows"
                                 + "\\"
                                 + "CurrentVersion" + "\\" + "WINEVT" + "\\" + "Publishers";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove Onedrive (SkyDrive) Scheduled Task
                component_Removed = "2BE65564-89D1-4396-A5CC-D7D9283FC4A1";
                // These are two more entries in the Task Scheduler cache, matched by identifier
                // under TaskCache\Tasks like the two earlier ones.
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\" + "Microsoft" + "\\" + "Windows NT"
                                 + "\\"
                                 + "CurrentVersion" + "\\" + "Schedule" + "\\"
                                 + "TaskCache" + "\\" + "Tasks";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "E4C8774A-2818-45A4-8A6D-11DDF6348886";
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\" + "Microsoft" + "\\" + "Windows NT"
                                 + "\\"
                                 + "CurrentVersion" + "\\" + "Schedule" + "\\"
                                 + "TaskCache" + "\\" + "Tasks";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Onedrive.
                component_Removed = "SkyDrive";
                // TaskCache\Tree holds task and folder names rather than identifiers. So this
                // search below Tree\Microsoft\Windows matches any key whose name contains SkyDrive
                // and deletes it with everything under it. Its Start is not awaited, so it
                // overlaps the push notification search that follows.
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\" + "Microsoft" + "\\" + "Windows NT"
                                 + "\\"
                                 + "CurrentVersion" + "\\" + "Schedule" + "\\"
                                 + "TaskCache" + "\\" + "Tree" + "\\" + "Microsoft" + "\\" + "Windows";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                // Delete desktop notifications in Win8.1
                component_Removed = "MoSkyFileSync";
                // MoSkyFileSync is matched as a key name under PushNotifications\Applications in
                // the hive at WR8_Software. This step is awaited, but that wait covers only this
                // process, not the Tree search started just before it.
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\" + "Microsoft" + "\\" +
                                 "Windows" + "\\" + "CurrentVersion" + "\\"
                                 + "PushNotifications" + "\\" + "Applications";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Updates displayed in the action center in Win8.1
                component_Removed = "MoSkyQuotaStateChange";
                // MoSkyQuotaStateChange and MoSkyFileSync do not contain each other, so each needs
                // its own search.
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\" + "Microsoft" + "\\" +
                                 "Windows" + "\\" + "CurrentVersion" + "\\"
                                 + "PushNotifications" + "\\" + "Applications";
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                     "\"" + " /S /K /F \"*" + component_Removed + "*\"') DO "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" +
                                                     " -ot reg " + "-actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + "%X" + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Onedrive (SkyDrive) in Win8.1
                component_Removed = "{8E74D236-7F35-4720-B138-1FED0B85EA75}";
                // The identifier carries its braces here because it is appended directly to the
                // NameSpace path to form one exact key, not used as a search pattern.
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\" + "Microsoft" + "\\" + "Windows"
                                 + "\\"
                                 + "CurrentVersion" + "\\" + "Explorer" + "\\" + "Desktop" + "\\" + "NameSpace";
                // This step has no FOR loop and no search. SetACL is applied to the NameSpace key
                // itself, and -rec cont_obj spreads the owner change and the full-control entry to
                // every subkey under it, not only the one being removed. REG DELETE then deletes
                // just folder_Removed plus a backslash plus component_Removed. If that key does
                // not exist, REG DELETE fails and only the permission changes remain.
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " +
                                                     "\"" + folder_Removed + "\"" + " -ot reg " +
                                                     "-actn setowner " + "-ownr " +
                                                     "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" +
                                                     folder_Removed + "\"" + " -ot reg " + "-actn ace " + "-ace " +
                                                     "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + folder_Removed + "\\" + component_Removed +
                                                     "\" /F";
                // This is not awaited, so the Wow6432Node copy of the same key is handled in
                // parallel.
                Remove_Process.Start();
                // The 32-bit view holds its own copy of the NameSpace key, so the path is rebuilt
                // with Wow6432Node inserted after WR8_Software.
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\" + "Wow6432Node" + "\\" +
                                 "Microsoft" +
                                 "\\" + "Windows"
                                 + "\\" + "CurrentVersion" + "\\" + "Explorer" + "\\" + "Desktop" + "\\" + "NameSpace";
                // The argument string embeds folder_Removed twice for SetACL and once in the REG
                // DELETE path. After this rebuild, all three refer to the Wow6432Node key.
                Remove_Process.StartInfo.Arguments = "/C "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " +
                                                     "\"" + folder_Removed + "\"" + " -ot reg " +
                                                     "-actn setowner " + "-ownr " +
                                                     "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent " + "& "
                                                     + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" +
                                                     folder_Removed + "\"" + " -ot reg " + "-actn ace " + "-ace " +
                                                     "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                                                     " -rec cont_obj -silent " + "& "
                                                     + "REG DELETE " + "\"" + folder_Removed + "\\" + component_Removed +
                                                     "\" /F";
                Remove_Process.Start();
                // This waits only for the Wow6432Node run, the last process started.
                Remove_Process.WaitForExit();
                // Close releases the resources tied to the last process started on Remove_Process.
                // It is reached only when no step threw; if an exception jumps to the catch, Close
                // is not called here.
                Remove_Process.Close();
            }
            catch (Exception caughtException)
            {
                // Any exception from the try ends the removal at the step that raised it. Files
                // and keys already deleted stay deleted, since nothing is undone.
                ex = caughtException;
                string errorMessage = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // This runs after both the normal path and the catch, so progress advances to
            // totalCompo even when the removal stopped partway. The report itself carries no sign
            // of which path was taken.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
