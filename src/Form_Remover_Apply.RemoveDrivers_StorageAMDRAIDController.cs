/*
 * Removes AMD RAID driver files, folders and registry keys matching the component_Removed string
 * from a mounted Windows image, and from the mounted boot image as well when ActivateBootMount is
 * checked. Each step sets the shared fields component_Removed and folder_Removed, builds one cmd
 * /C command line into Remove_Process.StartInfo.Arguments, then starts the process and waits for
 * it, so the steps run strictly one after another. Every command lists its matches and, for each
 * one, runs SetACL twice (first taking ownership for the built-in Administrators SID S-1-5-32-544,
 * then granting it full control) before deleting it. File steps come before registry steps in each
 * image, and progress is reported once at the end.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Directory = System.IO.Directory;

namespace BelraTro
    {
    public partial class Form_Remover_Apply : Form
        {
        /// <summary>
        /// Preconditions: WR8_MountFolder (and WR8_MountBootFolder for the boot pass) must be the
        /// root of the mounted image, Folder_Apps must contain SetACL.exe, and the offline hives
        /// must already be loaded under HKLM as WR8_Software and WR8_System (and as
        /// WR8_Boot_Software and WR8_Boot_System). If a hive is not loaded, REG QUERY finds nothing
        /// and that step deletes nothing.
        /// </summary>
        private void RemoveDrivers_StorageAMDRAIDController()
            {

            Exception exception = null;
            string text = null;
            try
                {
                
                
                #region WIM_IMAGE

                // This match text drives every WIM step below, both the findstr substring test and
                // the *text* wildcards of WHERE and REG QUERY. Changing it changes them all; the
                // boot block sets it again separately.
                component_Removed = "amdsbs";
                #region RemoveDrivers_StorageAMDRAIDController

                #region FILES_Drivers
                #region Windows_System32_DriverStore

                // For file steps folder_Removed is relative to the mount root. The registry steps
                // later reuse the same field to hold a full key path.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // DIR /A:D /B /S prints the full path of every subfolder, one per line, and
                // findstr /C: keeps lines that contain the text literally and case-sensitively.
                // The ^ escapes the pipe so it belongs to the command inside the FOR parentheses.
                // "tokens=* delims= " passes each whole line, spaces included, as %X, and a single
                // % works because this is a /C command line, not a batch file. Example: a line
                // ending FileRepository\amdsbs.inf_x becomes %X; its subfolders also contain the
                // text, so they arrive as later lines too. The & operators run each command
                // whatever the previous one returned.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F " + "\"tokens=* delims= \" " + "%X IN (" + "'DIR /A:D /B /S " + "\"" + WR8_MountFolder +
                    @"\" + folder_Removed + @""" " + "^| " + "findstr /C:\"" + component_Removed + "\"" +
                    "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot file -actn setowner " +
                    "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps +
                    "\\SetACL.exe\" -on " + "\"%X\"" + " -ot file -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & " + "RD /S /Q " + "\"%X\"";
                // Start reuses the Process object configured elsewhere, and WaitForExit blocks
                // this method until cmd and everything it launched have finished.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The same folder sweep runs over all of WinSxS. Because the match is a substring
                // of the full path, any folder below WinSxS with the text anywhere in its path is
                // taken, but files inside folders that do not match are left for the Manifests
                // pass.
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F " + "\"tokens=* delims= \" " + "%X IN (" + "'DIR /A:D /B /S " + "\"" + WR8_MountFolder +
                    @"\" + folder_Removed + @""" " + "^| " + "findstr /C:\"" + component_Removed + "\"" +
                    "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot file -actn setowner " +
                    "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps +
                    "\\SetACL.exe\" -on " + "\"%X\"" + " -ot file -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & " + "RD /S /Q " + "\"%X\"";
                // Start reuses the same Process object. Each command is waited on before the next
                // one starts, so the two folder sweeps do not overlap.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion
                #region Windows_Inf

                // File passes switch to WHERE /r, which matches file names, not folder paths,
                // against *text* recursively and prints each full path. Each path is handed to
                // SetACL and then to DEL. /A:A restricts DEL to files with the archive attribute
                // set, so a matching file without that attribute stays.
                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F " + "\"tokens=* delims= \" " + "%X IN (" + "'WHERE /r " + "\"" + WR8_MountFolder + @"\" +
                    folder_Removed + "\" " + "\"*" +component_Removed + "*\"" +  "') DO \"" + Folder_Apps +
                    "\\SetACL.exe\" -on " + "\"%X\"" + " -ot file -actn setowner " + "-ownr " + "\"" +
                    "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on " +
                    "\"%X\"" + " -ot file -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                    " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion
                #region Windows_System32_Drivers

                // This pass handles driver files directly under the System32\Drivers tree, using
                // the same WHERE pattern as the Inf pass.
                folder_Removed = @"Windows\System32\Drivers";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F " + "\"tokens=* delims= \" " + "%X IN (" + "'WHERE /r " + "\"" + WR8_MountFolder + @"\" +
                    folder_Removed + "\" " + "\"*" +  component_Removed + "*\"" + "') DO \"" + Folder_Apps +
                    "\\SetACL.exe\" -on " + "\"%X\"" + " -ot file -actn setowner " + "-ownr " + "\"" +
                    "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on " +
                    "\"%X\"" + " -ot file -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                    " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion
                #region Windows_System32_DriverStore

                // This pass covers the whole DriverStore tree. It catches matching files whose own
                // folder paths did not contain the text and so survived the FileRepository folder
                // sweep.
                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F " + "\"tokens=* delims= \" " + "%X IN (" + "'WHERE /r " + "\"" + WR8_MountFolder + @"\" +
                    folder_Removed + "\" " + "\"*" +  component_Removed + "*\"" + "') DO \"" + Folder_Apps +
                    "\\SetACL.exe\" -on " + "\"%X\"" + " -ot file -actn setowner " + "-ownr " + "\"" +
                    "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on " +
                    "\"%X\"" + " -ot file -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                    " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion
                #region Windows_WinSxS_Manifests

                // Manifest files are separate files whose names contain the text. The WinSxS
                // folder sweep removed only folders, so these files need their own pass.
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F " + "\"tokens=* delims= \" " + "%X IN (" + "'WHERE /r " + "\"" + WR8_MountFolder + @"\" +
                    folder_Removed + "\" " + "\"*" +  component_Removed + "*\"" + "') DO \"" + Folder_Apps +
                    "\\SetACL.exe\" -on " + "\"%X\"" + " -ot file -actn setowner " + "-ownr " + "\"" +
                    "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on " +
                    "\"%X\"" + " -ot file -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                    " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\"";
                Remove_Process.Start();
                // This waits for the Manifests pass. The Inf, Drivers and DriverStore passes
                // started above were each awaited, so all have ended when the registry steps
                // begin.
                Remove_Process.WaitForExit();

                #endregion

                #endregion
                #region REGISTRY_Drivers
                #region HKLM_WR8_Software_Microsoft_Windows_CurrentVersion_SideBySide_Winners

                // The registry steps work on the loaded offline hive, so this path names the mount
                // point under HKLM and not the running system's Software key.
                folder_Removed =
                    @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S /K /F "*text*" searches key names only, not value names or data,
                // through all subkeys and prints each matching full key path. SetACL uses -ot reg
                // so it works on keys instead of files, and REG DELETE /F removes each key and its
                // subkeys without a prompt.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" " + "%X IN (" + "'REG QUERY " + "\"" + folder_Removed + "\" " + "/S /K /F " + "\"" + "*" +  component_Removed + "*" + "\"" + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot reg -actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot reg -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion
                #region HKLM_WR8_Software_Microsoft_Windows_CurrentVersion_Setup

                // This runs the same key search and delete under the Setup branch of the offline
                // Software hive.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" " + "%X IN (" + "'REG QUERY " + "\"" + folder_Removed + "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot reg -actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot reg -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion
                #region HKLM_WR8_System_ControlSet001_Services

                // A service key whose name contains the text is deleted as a whole, together with
                // its Parameters and other subkeys, because REG DELETE acts on the full key path.
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" " + "%X IN (" + "'REG QUERY " + "\"" + folder_Removed + "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot reg -actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot reg -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region HKLM_WR8_System_DriverDatabase

                // DriverDatabase is searched the same way, so any key below it whose name contains
                // the text is removed.
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" " + "%X IN (" + "'REG QUERY " + "\"" + folder_Removed + "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot reg -actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot reg -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close releases the resources held for the last WIM command. The boot block below
                // calls Start on the same object again.
                Remove_Process.Close();
                #endregion

                #endregion

                #endregion

                #endregion
                #region BOOT_IMAGE
                // The boot pass runs only when this box is checked. It uses WR8_MountBootFolder
                // and the WR8_Boot_* hives but otherwise repeats the WIM steps, with slightly
                // different folder scopes.
                if (ActivateBootMount.Checked)
                    {
                    #region FILES_Drivers
                    #region Windows_System32_DriverStore

                    // The same match text is set again, so the boot pass does not depend on the
                    // earlier assignment.
                    component_Removed = "amdsbs";
                    // Unlike the WIM pass, the folder sweep here covers all of System32, so any
                    // folder anywhere below System32, DriverStore included, with the text in its
                    // path is removed.
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F " + "\"tokens=* delims= \" " + "%X IN (" + "'DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + @"\" + folder_Removed + @""" " + "^| " + "findstr /C:\"" + component_Removed + "\"" + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot file -actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot file -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & " + "RD /S /Q " + "\"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F " + "\"tokens=* delims= \" " + "%X IN (" + "'DIR /A:D /B /S " + "\"" + WR8_MountBootFolder + @"\" +
                        folder_Removed + @""" " + "^| " + "findstr /C:\"" + component_Removed + "\"" +
                        "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot file -actn setowner " +
                        "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps +
                        "\\SetACL.exe\" -on " + "\"%X\"" + " -ot file -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & " + "RD /S /Q " + "\"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    #endregion
                    #region Windows_Inf

                    // This file pass over Inf matches the WIM Inf pass but is rooted at the boot
                    // mount.
                    folder_Removed = @"Windows\Inf";
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F " + "\"tokens=* delims= \" " + "%X IN (" + "'WHERE /r " + "\"" + WR8_MountBootFolder +
                        @"\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO \"" + Folder_Apps +
                        "\\SetACL.exe\" -on " + "\"%X\"" + " -ot file -actn setowner " + "-ownr " + "\"" +
                        "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on " +
                        "\"%X\"" + " -ot file -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                        " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    #endregion
                    #region Windows_System32

                    // Because WHERE /r recurses, this single System32 pass covers what the WIM
                    // pass split into Drivers and DriverStore.
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F " + "\"tokens=* delims= \" " + "%X IN (" + "'WHERE /r " + "\"" + WR8_MountBootFolder +
                        @"\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO \"" + Folder_Apps +
                        "\\SetACL.exe\" -on " + "\"%X\"" + " -ot file -actn setowner " + "-ownr " + "\"" +
                        "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on " +
                        "\"%X\"" + " -ot file -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                        " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    #endregion
                    #region Windows_WinSxS_Manifests

                    // This is the boot-image counterpart of the WIM Manifests pass.
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F " + "\"tokens=* delims= \" " + "%X IN (" + "'WHERE /r " + "\"" + WR8_MountBootFolder +
                        @"\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"" + "') DO \"" + Folder_Apps +
                        "\\SetACL.exe\" -on " + "\"%X\"" + " -ot file -actn setowner " + "-ownr " + "\"" +
                        "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on " +
                        "\"%X\"" + " -ot file -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" +
                        " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    #endregion
                    
                    #endregion
                    #region REGISTRY_Drivers
                    #region HKLM_WR8_Boot_Software_Microsoft_Windows_CurrentVersion_Setup

                    // This path spells out HKEY_LOCAL_MACHINE while the others use HKLM, and REG
                    // accepts both forms. Setup runs before Winners here, the reverse of the WIM
                    // order, which does not matter because the steps share no results.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" " + "%X IN (" + "'REG QUERY " + "\"" + folder_Removed + "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot reg -actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot reg -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed =
                        @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" " + "%X IN (" + "'REG QUERY " + "\"" + folder_Removed + "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot reg -actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot reg -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    #endregion
                    #region HKLM_WR8_Boot_System_ControlSet001_Services

                    // Service keys whose names contain the text are deleted from the boot image's
                    // offline System hive.
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" " + "%X IN (" + "'REG QUERY " + "\"" + folder_Removed + "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot reg -actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot reg -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    #endregion
                    #region HKLM_WR8_Boot_System_DriverDatabase

                    // This last boot registry step searches DriverDatabase.
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"tokens=* delims= \" " + "%X IN (" + "'REG QUERY " + "\"" + folder_Removed + "\" " + "/S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot reg -actn setowner " + "-ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"%X\"" + " -ot reg -actn ace " + "-ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Close releases the resources of the final boot-image command.
                    Remove_Process.Close();
                    #endregion

                    #endregion
                    #endregion
                }
                }
            #region ERROR

            catch (Exception ex)
                {
                // Only exceptions thrown by the C# calls, such as a failed Start, reach this
                // handler. cmd exit codes are never read, so a delete that fails inside cmd raises
                // nothing. An exception skips all remaining steps, including the whole boot pass.
                exception = ex;
                text = "" + ex.Message + "";
                // RemoverApply_Error takes no arguments, so the captured exception and message are
                // not passed to it from here.
                RemoverApply_Error();
                }
            #endregion
            // This line runs after both normal completion and a caught exception, so progress is
            // reported with totalCompo either way unless RemoverApply_Error itself throws.
            bGW_RemoverApply.ReportProgress(totalCompo);
            }
        }
    }
