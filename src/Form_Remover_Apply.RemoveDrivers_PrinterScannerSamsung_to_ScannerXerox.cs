using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Folder holding SetACL.exe. It is joined into the command lines without quotes, so every
        /// file and registry step depends on the tool being present there.
        /// </summary>
        /// <summary>
        /// One Process object serves every step. Each step overwrites StartInfo.Arguments and calls
        /// Start again, so only the command set just before a Start is the one run.
        /// </summary>
        /// <summary>
        /// Passed as-is to ReportProgress after each driver method. These methods never change it.
        /// </summary>
        /// <summary>
        /// Root of the mounted image. File steps append "\" and a path relative to it, so it should
        /// not end in a backslash. Registry steps do not use it.
        /// </summary>
        /// <summary>
        /// Scratch value that each step overwrites. The methods here first set it to a name with a
        /// leading underscore for winsxs and the registry (the DriverDatabase query trims it), then
        /// to the bare name for DriverStore and Inf.
        /// </summary>
        /// <summary>
        /// Despite its name, this holds a registry key path in the REG QUERY steps, not only
        /// folders under the image.
        /// </summary>
        /// <summary>
        /// Must have WorkerReportsProgress enabled, or ReportProgress throws
        /// InvalidOperationException.
        /// </summary>

        /// <summary>
        /// Removes the "prnsacl" printer package from the image in four kinds of step: folders,
        /// then files, under winsxs; keys under SideBySide\Winners and DriverDatabase; then folders
        /// and files under DriverStore and Inf. Every step takes ownership first, then grants full
        /// control, then deletes, so it must run elevated. If a query finds nothing, the FOR body
        /// never runs and that step deletes nothing without raising an error.
        /// </summary>
        private void RemoveDrivers_PrinterSamsung()
        {
            string text = null;
            Exception ex = null;
            try
            {
                // Component to Remove from Windows Installation
                component_Removed = "_prnsacl";
                // Executing query into the target component
                folder_Removed = @"Windows\winsxs";
                // These arguments are for cmd with /C, so the FOR variable is written %X, not %%X
                // as in a batch file. "tokens=* delims= " keeps each output line whole, so paths
                // with spaces stay one value. The pipe is escaped as ^| so that it runs inside the
                // FOR's own command. DIR /S /B lists full paths, and findstr /C does a literal,
                // case-sensitive substring match on the whole path. The leading underscore means
                // only names where the component follows an underscore are matched. Ownership goes
                // to the well-known Administrators group SID S-1-5-32-544 before the ACE is added:
                // as owner, that group can rewrite the DACL even when the existing one denies
                // access. The same order is kept in every step below.
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" +
                folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Executing query into the target component
                folder_Removed = @"Windows\winsxs";
                // WHERE /r walks the tree for files whose names match *name*, and prints full
                // paths. DEL /A:A only selects files that have the archive attribute set.
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                folder_Removed + @""" ""*" + component_Removed + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Executing query into the target component
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // This path points into the image's SOFTWARE hive, which must already be loaded
                // under HKLM\WR8_Software. Without that, REG QUERY returns nothing and no key is
                // removed. /K /F limits the search to key names, and /S searches every subkey.
                // SetACL uses -ot reg here, because %X is a key path, not a file.
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Same key search and deletion against the image's SYSTEM hive, which must already
                // be loaded as HKLM\WR8_System. Here the name is matched without its underscore,
                // since the driver package keys there start with the bare name.
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed.TrimStart('_') + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit(); // Wait For Execute Query
                // Component to Remove from Windows Installation
                component_Removed = "prnsacl";
                // Executing query into the target component
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // From here on, the name without the underscore, already used for DriverDatabase,
                // is used, to match the package folders under FileRepository.
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" +
                folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Executing query into the target component
                folder_Removed = @"Windows\Inf";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                folder_Removed + @""" ""*" + component_Removed + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Executing query into the target component
                folder_Removed = @"Windows\System32\DriverStore";
                // This search starts at DriverStore itself, so it also covers files below
                // FileRepository.
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                folder_Removed + @""" ""*" + component_Removed + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit(); // Wait For Execute Query
                // Releases the process resources. The next driver method sets new arguments on the
                // same object and calls Start again.
                this.Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                // Any failure stops this package's remaining steps and goes to RemoverApply_Error.
                // Progress is still reported afterwards, so the bar advances whether or not the
                // package was removed.
                ex = ex2;
                text = text + "" + ex.Message + "";
                RemoverApply_Error();
            }
            // Update ProgressBar
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same sequence and rules as RemoveDrivers_PrinterSamsung, applied to the "wiasa00"
        /// scanner package: "_wiasa00" for winsxs and Winners, "wiasa00" for DriverDatabase,
        /// DriverStore and Inf.
        /// </summary>
        private void RemoveDrivers_ScannerSamsung()
        {
            string text = null;
            Exception ex = null;
            try
            {
                // Component to Remove from Windows Installation
                component_Removed = "_wiasa00";
                // Executing query into the target component
                folder_Removed = @"Windows\winsxs";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" +
                folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Executing query into the target component
                folder_Removed = @"Windows\winsxs";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                folder_Removed + @""" ""*" + component_Removed + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Executing query into the target component
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed.TrimStart('_') + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit(); // Wait For Execute Query
                // Component to Remove from Windows Installation
                component_Removed = "wiasa00";
                // Executing query into the target component
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" +
                folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Executing query into the target component
                folder_Removed = @"Windows\Inf";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                folder_Removed + @""" ""*" + component_Removed + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Executing query into the target component
                folder_Removed = @"Windows\System32\DriverStore";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                folder_Removed + @""" ""*" + component_Removed + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit(); // Wait For Execute Query
                this.Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                ex = ex2;
                text = text + "" + ex.Message + "";
                RemoverApply_Error();
            }
            // Update ProgressBar
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same sequence and rules as RemoveDrivers_PrinterSamsung, applied to the "prntscl"
        /// printer package: "_prntscl" for winsxs and Winners, "prntscl" for DriverDatabase,
        /// DriverStore and Inf.
        /// </summary>
        private void RemoveDrivers_PrinterToshiba()
        {
            string text = null;
            Exception ex = null;
            try
            {
                // Component to Remove from Windows Installation
                component_Removed = "_prntscl";
                // Executing query into the target component
                folder_Removed = @"Windows\winsxs";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" +
                folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Executing query into the target component
                folder_Removed = @"Windows\winsxs";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                folder_Removed + @""" ""*" + component_Removed + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Executing query into the target component
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed.TrimStart('_') + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit(); // Wait For Execute Query
                // Component to Remove from Windows Installation
                component_Removed = "prntscl";
                // Executing query into the target component
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" +
                folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Executing query into the target component
                folder_Removed = @"Windows\Inf";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                folder_Removed + @""" ""*" + component_Removed + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Executing query into the target component
                folder_Removed = @"Windows\System32\DriverStore";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                folder_Removed + @""" ""*" + component_Removed + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit(); // Wait For Execute Query
                this.Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                ex = ex2;
                text = text + "" + ex.Message + "";
                RemoverApply_Error();
            }
            // Update ProgressBar
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same sequence and rules as RemoveDrivers_PrinterSamsung, applied to the "prnxxcl"
        /// printer package: "_prnxxcl" for winsxs and Winners, "prnxxcl" for DriverDatabase,
        /// DriverStore and Inf.
        /// </summary>
        private void RemoveDrivers_PrinterXerox()
        {
            string text = null;
            Exception ex = null;
            try
            {
                // Component to Remove from Windows Installation
                component_Removed = "_prnxxcl";
                // Executing query into the target component
                folder_Removed = @"Windows\winsxs";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" +
                folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Executing query into the target component
                folder_Removed = @"Windows\winsxs";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                folder_Removed + @""" ""*" + component_Removed + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Executing query into the target component
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                "\" /S /K /F \"*" + component_Removed.TrimStart('_') + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit(); // Wait For Execute Query
                // Component to Remove from Windows Installation
                component_Removed = "prnxxcl";
                // Executing query into the target component
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" +
                folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Executing query into the target component
                folder_Removed = @"Windows\Inf";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                folder_Removed + @""" ""*" + component_Removed + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Executing query into the target component
                folder_Removed = @"Windows\System32\DriverStore";
                this.Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" +
                folder_Removed + @""" ""*" + component_Removed + "*\"') DO " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit(); // Wait For Execute Query
                this.Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                ex = ex2;
                text = text + "" + ex.Message + "";
                RemoverApply_Error();
            }
            // Update ProgressBar
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same sequence as RemoveDrivers_PrinterXerox, for the "prnms001" package of the Microsoft
        /// XPS Document Writer, followed by its printer entry.
        /// </summary>
        private void RemoveDrivers_PrinterXPS()
        {
            string text = null;
            Exception ex = null;
            try
            {
                component_Removed = "_prnms001";
                folder_Removed = @"Windows\winsxs";
                Folders_Cleanup_Recursive();
                Files_Cleanup_Recursive();
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Registry_Cleanup_Recursive();
                component_Removed = "prnms001";
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                Registry_Cleanup_Recursive();
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                Folders_Cleanup_Recursive();
                folder_Removed = @"Windows\Inf";
                Files_Cleanup_Recursive();
                folder_Removed = @"Windows\System32\DriverStore";
                Files_Cleanup_Recursive();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Print\Printers\Microsoft XPS Document Writer";
                Registry_Cleanup();
            }
            catch (Exception ex2)
            {
                ex = ex2;
                text = text + "" + ex.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Strips the wiaxx00 scanner component from the mounted image: winsxs folders and files,
        /// the Winners and DriverDatabase registry keys, then DriverStore and Inf files. Progress
        /// is reported whether or not an exception occurred.
        /// </summary>
        private void RemoveDrivers_ScannerXerox()
        {
            #region Try

            try
            {
                // Delete Components

                #region Folder_winsxs

                /// Winners branch

                // Delete folder files from Windows\winsxs
                // Component wiaxx00

                component_Removed = "_wiaxx00";
                folder_Removed = @"Windows\winsxs";

                // Each directory whose full path contains "_wiaxx00" gets an owner and ACE change
                // and is then removed. The owner is set first because the owner may always rewrite
                // the ACL, so the full-control ACE for S-1-5-32-544 (BUILTIN\Administrators) can
                // then be granted and RD is allowed to delete. "^|" escapes the pipe so it runs
                // inside the FOR's command instead of splitting the outer cmd line. "tokens=*
                // delims=" keeps paths with spaces whole. The single "%X" works only because this
                // runs through cmd /C and not from a batch file.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();

                // *system32* files + Manifest

                folder_Removed = @"Windows\winsxs";

                // WHERE /r matches file names against a wildcard pattern. For example,
                // WR8_MountFolder "D:\Mount" gives WHERE /r "D:\Mount\Windows\winsxs"
                // "*_wiaxx00*". DEL /A:A selects only files that carry the archive attribute.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                #endregion Folder_winsxs

                #region Registry_Component

                /// Winners branch

                // Delete registry keys from registry hive
                // Component wiaxx00

                // Winners branch on WR81 Software key

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // REG QUERY /S /K /F searches key names only, recursively, and prints full key
                // paths that feed %X. These paths exist only while the image's SOFTWARE hive is
                // loaded as HKLM\WR8_Software. With nothing loaded or no match, the loop body
                // never runs.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                // DriverDatabase branch on WR81 System broken key

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed.TrimStart('_') + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                // WaitForExit applies to the process started most recently on Remove_Process. The
                // groups above are started one after another without waiting in between.
                Remove_Process.WaitForExit();

                #endregion Registry_Component

                #region Driver_Files

                /// DriverStore\FileRepository branch

                // Delete folder files from Windows\System32\DriverStore\FileRepository folder
                // Component wiaxx00

                component_Removed = "wiaxx00";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();

                /// Inf branch

                // Delete inf files from Windows\Inf folder
                // Component wiaxx00

                folder_Removed = @"Windows\Inf";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                /// DriversStore branch

                // Delete driver files of the component from Windows\System32\DriverStore folder

                folder_Removed = @"Windows\System32\DriverStore";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();

                #endregion Driver_Files
            #endregion Try
            #region Catch

            }
            catch (Exception e)
            {
                // Only failures to launch or drive cmd reach this catch. Errors inside the cmd
                // commands are silenced by -silent and by unchecked exit codes, so they never
                // throw.
                string message = @"" + e.Message + @"";

                RemoverApply_Error();
            }

            #endregion Catch

            // This runs after both the success path and the catch, so the progress count always
            // advances by totalCompo.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
