/*
 * Strips app components from an offline Windows image mounted at WR8_MountFolder, and from its
 * registry hive loaded under HKLM as WR8_Software, with one method per component. Each step sets
 * component_Removed to a name pattern and folder_Removed to a search root, writes a cmd /C command
 * line into the shared Remove_Process and starts it. Each command lists matching folders, files or
 * registry keys. For every match it makes the built-in Administrators group owner, grants that
 * group full control, and then deletes the match. Because the steps share these fields and one
 * Process object, calls must not overlap. Each method ends by reporting totalCompo to
 * bGW_RemoverApply, whether its steps finished or an exception went to RemoverApply_Error.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using BelraTro.Properties;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region RemoverApply

        /// <summary>
        /// Folder that holds SetACL.exe. Every command runs SetACL from here before it deletes
        /// anything.
        /// </summary>
        private string Folder_Apps;

        /// <summary>
        /// One Process object is reused for every step. A step overwrites StartInfo.Arguments,
        /// which are written in cmd syntax and begin with /C, and then calls Start.
        /// </summary>
        private Process Remove_Process;

        /// <summary>
        /// Value passed to bGW_RemoverApply.ReportProgress at the end of every component method.
        /// </summary>
        private int totalCompo;

        /// <summary>
        /// Root of the mounted image. Filesystem roots in folder_Removed are relative and are
        /// joined to this with a backslash. Registry roots are used as they stand.
        /// </summary>
        private string WR8_MountFolder;

        /// <summary>
        /// Name fragment the current step matches. WHERE and REG QUERY /F get it between asterisks,
        /// and findstr /C: gets it as a literal substring. For example,
        /// windows-i..ntrolpanel.appxmain becomes *windows-i..ntrolpanel.appxmain*, and its dots
        /// are plain characters to both tools.
        /// </summary>
        private string component_Removed;

        /// <summary>
        /// Search root of the current step: either a path relative to the mount for file steps, or
        /// a full key in the loaded hive for registry steps.
        /// </summary>
        private string folder_Removed;

        private int i;

        /// <summary>
        /// Worker whose ReportProgress marks the end of each component method.
        /// </summary>
        private BackgroundWorker bGW_RemoverApply;

        /// <summary>
        /// When checked, the Media Viewer manifest files are kept. The other Media Viewer steps run
        /// either way.
        /// </summary>
        private CheckBox ProtectWindowsFeaturesandNetFramework;

        /// <summary>
        /// Removes the Immersive Control Panel in six groups: the main package, its resources
        /// package, Start Menu shortcuts, the minimal package folder and keys, the
        /// SystemSettings.exe Image File Execution Options key, and two InboxApp values. Every
        /// Start here is followed by WaitForExit, so the steps finish strictly in order.
        /// </summary>
        private void RemoveAccessories_MetroUIImmersiveControlPanel()
        {
            Exception e = null;
            // If building or starting a command throws, for example when Start cannot launch the
            // process, the remaining steps are skipped. Exit codes are never read, so failures
            // inside a command do not throw.
            try
            {
                //Metro UI Immersive Control Panel Start
                component_Removed = "windows-i..ntrolpanel.appxmain";
                folder_Removed = "Windows\\winsxs";

                // DIR /A:D /B /S prints the full path of every folder under the root. The pipe is
                // escaped as ^| so that FOR passes it to its inner command, and findstr then keeps
                // only paths that contain the name. tokens=* with empty delims hands each whole
                // line, spaces included, to %X. FOR /F collects the entire listing before the loop
                // body runs. A subfolder of an already deleted match still comes up later, and RD
                // on it fails without stopping the loop. S-1-5-32-544 is the well-known SID of the
                // built-in Administrators group.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // Waiting before Arguments is rewritten keeps this run from overlapping the
                // manifest search.
                Remove_Process.WaitForExit();

                // Manifests are single files, so this step finds them with WHERE instead of DIR
                // and deletes them with DEL instead of RD.
                folder_Removed = "Windows\\winsxs\\Manifests";

                // WHERE /r searches recursively for files matching *component_Removed* and prints
                // full paths. A single % works because this is a cmd /C line, not a batch file.
                // DEL /F /Q /A:A forces read-only files, skips prompts and selects files that have
                // the archive attribute. SetACL runs first so that owner and permissions allow the
                // delete.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This root is a key in the hive loaded under HKLM, so no mount prefix is added.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // REG QUERY /S /K /F matches subkey names only, recursively, and prints each key's
                // full path. -ot reg points SetACL at registry keys, and REG DELETE /F removes
                // each key with its subkeys without asking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // WaitForExit waits only for the process started last through Remove_Process. The
                // two earlier Start calls in this group are each waited on before Arguments
                // change. Changing Arguments does not affect a process that has already started.
                Remove_Process.WaitForExit();
                //Metro UI Immersive Control Panel End

                //Immersive Control Panel Resources Package Start
                component_Removed = "windows-i...appxmain.resources";
                // Same three-step pattern as the main package: folders, manifests and Winners keys
                // for the resources package name.
                folder_Removed = "Windows\\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                //Immersive Control Panel Resources Package End

                //Immersive Control Panel Start Menu Shortcut Start
                component_Removed = "Immersive Control Panel.lnk";
                // A .lnk is a file, so the common Start Menu is searched with WHERE and every
                // match is deleted.
                folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu";

                // DIR /A:D lists only directories, so in the default profile only folders whose
                // full path contains the shortcut name are matched and removed with RD.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\ServiceProfiles";

                // Same folder search and removal under Windows\ServiceProfiles.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                //Immersive Control Panel Start Menu Shortcut End

                //Immersive Control Panel Minimal Package Start
                folder_Removed = "Windows\\ImmersiveControlPanel";
                // The folder path is known, so SetACL and RD act on it directly without a search.
                // The text after /C is wrapped in an extra pair of quotes because cmd strips the
                // first and last quote when the line starts with one and holds more than two. That
                // extra pair is what gets stripped, so the quoted SetACL path stays intact.
                Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\" & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\"\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // The pattern switches to the package name as it appears in key names. REG QUERY
                // /F matches without regard to case unless /C is given, so the casing of the name
                // does not matter.
                component_Removed = "windows.immersivecontrolpanel";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // AppxAllUserStore is searched with the same pattern, and every key whose name
                // contains it is deleted with its subkeys.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // The GUID is matched as plain text inside key names under Classes. Any key whose
                // name contains it is removed.
                component_Removed = "40C0BDE5-9C8A-42eb-8A7A-FF3D903BEB02";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                //Immersive Control Panel Minimal Package End

                //Immersive Control Panel Image File Execution Options Start
                component_Removed = "SystemSettings.exe";
                // REG accepts HKEY_LOCAL_MACHINE as well as HKLM, so this key is in the same
                // loaded hive as the other WR8_Software paths.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Image File Execution Options";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                //Immersive Control Panel Image File Execution Options End

                //Immersive Control Panel Inbox App Shortcut Removal Start
                component_Removed = "E5C18F42C522BDA7_Immersive_Control_Panel_lnk_x86.lnk";
                // InboxApp holds these shortcut entries as values rather than keys, so this group
                // edits the InboxApp key itself.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";

                // SetACL changes the owner and grants full control on the whole InboxApp key,
                // recursively. REG DELETE /V removes only the named value and leaves the key and
                // its other values. The quotes are doubled at each end for the same cmd /C reason
                // as in the minimal package folder step.
                Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This is the second value in the same key. Its start is waited on below, as the
                // first one's was.
                component_Removed = "E5C18F42C522BDA7_Immersive_Control_Panel_lnk_amd64.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";

                Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Releases the resources tied to the last started process before the method ends.
                Remove_Process.Close();
                //Immersive Control Panel Inbox App Shortcut Removal End
            }
            catch (Exception ex)
            {
                e = ex;
                string errorMessage = "" + e.Message + "";
                // Reached on the first exception. The rest of this component's steps are skipped
                // before RemoverApply_Error is called.
                RemoverApply_Error();
            }
            // Reached after the try completes and after the catch, so progress is reported once
            // per call either way.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        //Metro UI Lockscreen Camera Start
        private void RemoveAccessories_MetroUILockscreenCamera()
        {
            Exception e = null;
            // Removes the lock-screen camera in this order: its side-by-side folders, manifests
            // and Winners keys, then matching files under Windows\ImmersiveControlPanel, then keys
            // whose names contain a GUID under Classes and WindowsRuntime\CLSID.
            try
            {
                component_Removed = "lockscreencamera";
                folder_Removed = "Windows\\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                // Manifest files for the same name, found recursively with WHERE and deleted with
                // DEL.
                folder_Removed = "Windows\\winsxs\\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // Winners keys in the loaded hive whose names contain lockscreencamera.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                //Lockscreen Camera End

                //Lockscreen Camera Minimal Package Start
                component_Removed = "lockscreencamera";
                folder_Removed = "Windows\\ImmersiveControlPanel";

                // WHERE /r matches files only. Inside Windows\ImmersiveControlPanel, only files
                // with lockscreencamera in their names are deleted, and the folder itself stays.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // The same GUID is searched in two places, first under Classes and then under
                // WindowsRuntime\CLSID.
                component_Removed = "CD4B3FEA-68B0-4983-B10B-A0670D0A6D23";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\WindowsRuntime\\CLSID";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Releases the resources of the last started process.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                string errorMessage = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Reported after success and after a caught exception alike.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        //Lockscreen Camera End

        //Metro UI Windows Media PlayReady Shared Library Start
        private void RemoveAccessories_MetroUIMediaPlayReady()
        {
            Exception e = null;
            // Removes the PlayReady client framework package: its folders under Program
            // Files\WindowsApps, then its keys under ActivatableClasses\Package and
            // AppxAllUserStore\Applications.
            try
            {
                component_Removed = "Microsoft.Media.PlayReadyClient";
                folder_Removed = "Program Files\\WindowsApps";

                // findstr keeps any folder whose full path contains the package name. Every
                // package folder carrying that name matches, and so do the folders inside it.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Registry cleanup for the same package name starts here, with keys under
                // ActivatableClasses\Package.
                folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // Keys under AppxAllUserStore\Applications that contain the same name.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Releases the resources of the last started process.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                string errorMessage = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Reported after success and after a caught exception alike.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        //Metro UI Windows Media PlayReady Shared Library End

        //Metro UI Windows Media Viewer Start
        private void RemoveAccessories_MetroUIMediaViewer()
        {
            Exception e = null;
            // Removes Media Viewer. Its manifest files go first unless
            // ProtectWindowsFeaturesandNetFramework is checked. Then come the side-by-side folders
            // and Winners keys, then ActivatableClassId keys for two class-name prefixes, and last
            // the CLSID keys for a GUID.
            try
            {
                // A checked box means protect. Only this manifest deletion depends on it.
                if (!ProtectWindowsFeaturesandNetFramework.Checked)
                {
                    component_Removed = "mediaviewer";
                    folder_Removed = "Windows\\winsxs\\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();
                }

                // component_Removed is set again because the block above may have been skipped.
                // The later steps then never depend on that block having run.
                component_Removed = "mediaviewer";
                folder_Removed = "Windows\\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // The trailing dot limits matches to key names that continue past the prefix with
                // a dot, such as WindowsInternal.Inbox.Media.Viewer.X. A name that ends at Viewer
                // does not match.
                component_Removed = "WindowsInternal.Inbox.Media.Viewer.";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\WindowsRuntime\\ActivatableClassId";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // This prefix is broader than the Media Viewer one. Every ActivatableClassId key
                // whose name contains it is deleted.
                component_Removed = "WindowsInternal.Inbox.Shared.";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\WindowsRuntime\\ActivatableClassId";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // The GUID is matched as text in key names under WindowsRuntime\CLSID.
                component_Removed = "D02A0AAA-4BB9-4170-97CC-432FCF0D2FF8";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\WindowsRuntime\\CLSID";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Releases the resources of the last started process.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                string errorMessage = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Reported after success and after a caught exception alike.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        //Metro UI Windows Media Viewer End
        #endregion
    }
}
