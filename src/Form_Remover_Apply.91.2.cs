/*
 * Deletes the AMD processor driver pieces (the amdk8 component, the AuthenticAMD microcode update
 * packages and the mcupdate_AuthenticAMD files) from an offline Windows image mounted at
 * WR8_MountFolder, and from the boot image at WR8_MountBootFolder when ActivateBootMount is
 * checked. RemoveDrivers_ProcessorAMD sets the shared fields component_Removed and folder_Removed,
 * then builds a /C command line from them and runs it through the shared Remove_Process. Each
 * command line finds matching directories, files or registry keys, takes ownership for the
 * Administrators group, grants that group full control, and then deletes the item. Each run is
 * awaited before the next command line is built, because the arguments are rebuilt from the same
 * fields. After the work finishes, or after an error, progress is reported through
 * bGW_RemoverApply.
 */
using System;
using System.ComponentModel;
using System.Security.Principal;
using System.Windows.Forms;
using System.DirectoryServices;
using System.Data.OleDb;

using Microsoft.Win32;

using System.Xml.Serialization;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Drivers_Removal

        #region Video_Scanner_Drivers


        #endregion Video_Scanner_Drivers

        #region Processors_Drivers

        /// <summary>
        /// Runs every removal step in sequence on the shared Remove_Process. Any exception stops
        /// the remaining steps and calls RemoverApply_Error. Progress is reported at the end in
        /// both cases.
        /// </summary>
        private void RemoveDrivers_ProcessorAMD()
        {
            // The value the ActivateBootMount checkbox is compared against, so the boot-image
            // branch runs only when the box is checked.
            bool ActivateBootValue = true;

            #region Try

            // Steps that have already finished stay done if a later one throws, because no step is
            // rolled back.
            try
            {
                // Delete Components

                #region AMD_K8

                #region DriverFiles

                component_Removed = "amdk8";
                // The image-relative folder is joined to WR8_MountFolder with a backslash, for
                // example <mount>\Windows\System32\DriverStore\FileRepository.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";

                // Directory pass: DIR /A:D /B /S lists every subfolder's full path, and findstr
                // /C: keeps the paths that contain "amdk8" as a literal anywhere in them. The ^
                // escapes the pipe so it belongs to the inner command. tokens=* with an empty
                // delimiter keeps the whole path, spaces included, in %X. SetACL makes
                // S-1-5-32-544 (BUILTIN\Administrators) the owner, recursively, then grants it
                // full control, and RD /S /Q removes the tree. A child of a folder that was
                // already removed simply fails its own RD.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                // Start and WaitForExit run in pairs with no timeout, so the form's thread blocks
                // until cmd and every SetACL/RD it spawns have finished.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Scans the whole component store recursively, so matching folders under
                // winsxs\Manifests are caught here too, but loose manifest files are not.
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";

                // File pass: WHERE /r searches recursively for names matching *amdk8* and prints
                // full paths. DEL /F /Q /A:A deletes only files that have the archive attribute
                // set, so a match without that attribute stays on disk.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\Drivers";

                // Same file pass over Windows\System32\Drivers, where the driver binary itself is
                // found by name.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\DriverStore";

                // The earlier directory pass removed matching FileRepository folders; this file
                // pass also catches matching files elsewhere under DriverStore.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // System32 compatibility *system32* files + Manifest

                folder_Removed = @"Windows\winsxs\Manifests";

                // Files under winsxs\Manifests were only reached by the directory pass if their
                // parent folder name matched, so this pass removes loose manifest files by name.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion DriverFiles

                #region SoftwareRegHive

                // Registry pass: the path points into a hive loaded as HKLM\WR8_Software. If no
                // hive is loaded under that name, REG QUERY fails, the loop body never runs, and
                // nothing is deleted.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // REG QUERY /S /K /F "*amdk8*" returns only key names that match, at any depth,
                // each as a full path. SetACL then works on that key with -ot reg before REG
                // DELETE /F removes it with its subkeys. REG QUERY also prints a trailing summary
                // line, which the loop passes to the same commands.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion SoftwareRegHive

                #region SystemRegHive

                // The Services key of ControlSet001 in the image's SYSTEM hive holds the amdk8
                // service entry. Only ControlSet001 is searched.
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // DriverDatabase branch on WR81 System broken key

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";

                // Same key search under DriverDatabase. Keys deleted here also drop every subkey
                // beneath them.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                #endregion SystemRegHive

                #endregion AMD_K8

                #region AMD_Microcode

                // The component name changes here, so every command line from this point on
                // searches for this literal string. The dots are matched literally by findstr /C:
                // and by the WHERE pattern.
                component_Removed = @"windows-m..update-authenticamd";
                folder_Removed = @"Windows\winsxs";

                // Removes the matching package folders in the component store; RD runs twice on
                // each path, as in the amdk8 passes.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs";

                // Removes matching loose files anywhere under winsxs, including manifests, subject
                // to the archive-attribute filter of DEL.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // Removes the matching SideBySide\Winners keys so the software hive no longer
                // lists these packages.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                #endregion AMD_Microcode

                #region AMD_Files

                // Matches DriverDatabase keys whose names contain AuthenticAMD_.
                component_Removed = @"AuthenticAMD_";
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                component_Removed = @"mcupdate_AuthenticAMD";
                folder_Removed = @"Windows\System32";

                // Searches all of System32 recursively for *mcupdate_AuthenticAMD* files, which
                // also reaches subfolders such as Drivers or DriverStore if they hold a match.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove 32Bits Component support

                folder_Removed = @"Windows\SysWOW64";

                // Same file search under SysWOW64 for the 32-bit copies.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Releases the resources of the last run. The boot branch below starts the same
                // Remove_Process object again with new arguments.
                Remove_Process.Close();

                #endregion AMD_Files

                #region Boot_Mount

                // The boot pass repeats the amdk8 steps against WR8_MountBootFolder and the
                // WR8_Boot_* hives. It does not repeat the microcode or mcupdate steps.
                if (ActivateBootMount.Checked == ActivateBootValue)
                {
                    #region AMD_K8

                    #region Wims_removal

                    #region Mount_Boot_Wims_removal

                    // Reset to amdk8 because the main pass left component_Removed set to
                    // mcupdate_AuthenticAMD.
                    component_Removed = "amdk8";
                    folder_Removed = @"Windows\System32";

                    // Unlike the main pass, the first directory scan covers all of System32, so it
                    // includes DriverStore\FileRepository and any other System32 subfolder whose
                    // path contains amdk8.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\winsxs";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";

                    // File pass over the boot image's Inf folder by name, with the same
                    // archive-attribute filter on DEL.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\System32";

                    // One recursive file search of System32 covers what the main pass split across
                    // Drivers and DriverStore.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\winsxs\Manifests";

                    // Loose manifest files in the boot image's component store are removed by
                    // name.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Boot_Software_Hive

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";

                    // Uses the long HKEY_LOCAL_MACHINE form of the root, which REG accepts as well
                    // as HKLM. It depends on the boot SOFTWARE hive being loaded as
                    // WR8_Boot_Software.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Boot_System_Hive

                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";

                    // Depends on the boot SYSTEM hive being loaded as WR8_Boot_System. Only
                    // ControlSet001 is searched.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Releases the process after the last boot-image step.
                    Remove_Process.Close();

                    #endregion Mount_Boot_Wims_removal

                    #endregion Wims_removal

                    #endregion AMD_K8
                }

                #endregion Boot_Mount
            #endregion Try
            #region Catch

            }
            catch (Exception e)
            {
                // The exception text is captured, but only the call below runs after it.
                string message = @"" + e.Message + @"";

                // Runs for any exception thrown in the try block, such as a failure to start the
                // process. A command that fails inside cmd does not throw, so it does not reach
                // this call.
                RemoverApply_Error();
            }

            #endregion Catch

            // Reports totalCompo as progress on every path out of the method, including after an
            // error has been handled by the catch.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion Processors_Drivers

        #endregion Drivers_Removal
    }
}
