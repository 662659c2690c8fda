/*
 * Removes two wireless network driver families from an offline Windows image mounted under
 * WR8_MountFolder, as one step of the removal form's background work. Each method runs a fixed
 * series of shell passes through the shared Remove_Process. For each pass it first sets the shared
 * fields component_Removed and folder_Removed, then builds a cmd FOR /F command line from them,
 * then starts the process and waits for it before building the next pass. Every pass makes the
 * built-in Administrators group (SID S-1-5-32-544) the owner of each match, grants it full
 * control, and then deletes the match. Whether the passes finish or one throws, progress is then
 * reported to bGW_RemoverApply with totalCompo.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
 
namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes the mwlu97 package in six passes, in this order: matching DriverStore
        /// FileRepository folders, matching winsxs folders, matching files in Inf, then in
        /// DriverStore, then in winsxs Manifests, and last matching SideBySide Winners registry
        /// keys.
        /// </summary>
        private void RemoveDrivers_NetworkWirelessMarvell()
        {
            // Variables
            string dataE = "";
            Exception e = null;
 
            /////////////////////////////////////////////////////////
 
            // Run function
            try
            {
                // mwlu97.inf_amd64_2594a418f23abee2 ( Windows\System32\DriverStore\FileRepository\mwlu97.inf_amd64_2594a418f23abee2 | Windows\winsxs\amd64_mwlu97.inf_31bf3856ad364e35_6.3.9600.16384_none_3048a68c717e1329 )
                component_Removed = "mwlu97"; folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // The arguments are cmd syntax. FOR /F with tokens=* and a blank delim keeps each
                // output line whole, so paths with spaces reach %X intact. The ^| escape makes
                // findstr filter DIR's output inside the FOR rather than piping the FOR itself.
                // DIR /A:D /B /S prints the full path of every folder below the mounted
                // FileRepository, and findstr /C: keeps lines containing the literal token.
                // Example: with the mount folder at X:\Mnt, the line
                // X:\Mnt\Windows\System32\DriverStore\FileRepository\mwlu97.inf_amd64_... matches
                // and becomes %X.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // This pass is awaited, so the winsxs pass below starts only after it has
                // finished.
                Remove_Process.Start();
                // DIR /S also lists the subfolders of a matched folder, after the folder itself,
                // and their paths contain the token too. SetACL's -rec cont_obj has already
                // applied the owner and the full-control ACE to the whole tree, so once RD /S /Q
                // removes the parent, the later iterations point at paths that no longer exist.
                Remove_Process.WaitForExit();
                // folder_Removed is read only when the Arguments string is concatenated, so it
                // must be reassigned before the next Arguments line. component_Removed carries
                // over unchanged.
                folder_Removed = "Windows\\winsxs";
                // This is the same folder search under Windows\winsxs. There the token follows an
                // architecture prefix in the folder name, and findstr matches it anywhere in the
                // path.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
 
                // ^2 Files {8F8EB57E-9CA7-4B22-B135-502AD80C2B8C}_mwlu97.inf_amd64_2594a418f23abee2 (offline files) | {620E48EA-62DB-45CB-B71F-8EEC90D9BA88}_mwlu97 (Machine Master User Mask)
                // Windows\Inf\oem.inf | Windows\Inf\*oem##*.pnf
                folder_Removed = "Windows\\Inf";
                // WHERE /r searches the folder recursively for file names matching *mwlu97* and
                // prints one full path per line for FOR to read. DEL /F also deletes read-only
                // files and /Q skips the prompt. /A:A limits the delete to files with the archive
                // attribute set.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // *.sys | *.dll
                folder_Removed = "Windows\\System32\\DriverStore";
                // Like the Inf pass, this one is awaited before the Manifests pass starts.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // The search root here is all of DriverStore, not just FileRepository, so matching
                // files anywhere below it are found, including any left after the folder passes.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                // The winsxs pass above matched folders only (DIR /A:D), so matching manifest
                // files directly inside Manifests are handled by this file pass.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
 
                // Registries (Winners | FullCertified | TestSigned | TestSignedSuppressed)
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // No mount prefix is added here. The key path is used as given, so a hive must
                // already be present under HKLM\WR8_Software for REG QUERY to find anything. /S /K
                // /F with *mwlu97* searches key names only, recursively. Each listed key goes to
                // SetACL with -ot reg, and then REG DELETE /F removes it without asking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
 
                ////////////////
 
                // Close Process
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // An exception from any Start or WaitForExit skips every later pass and the Close
                // call. Its message is appended to dataE before RemoverApply_Error runs.
                e = ex; dataE += e.Message + "";
                RemoverApply_Error(); // Show error
            }
 
            // Avance
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
 
        /// <summary>
        /// Removes two Ralink packages one after the other, netr28 and then netr73, each with the
        /// same six passes as the Marvell method. Every pass in a region reads the
        /// component_Removed value set at that region's start. Progress is reported once, after
        /// both packages.
        /// </summary>
        private void RemoveDrivers_NetworkWirelessRalink()
        {
            // Variables
            string dataE = "";
            Exception e = null;

            /////////////////////////////////////////////////////////

            // Run function
            try
            {
                #region [ Paquete1 / Package1 ]
 
                // netr28x64.inf_amd64_neutral_c6b34a789d1f85bc ( Windows\System32\DriverStore\FileRepository\netr28x64.inf_amd64_neutral_c6b34a789d1f85bc | Windows\winsxs\amd64_netr28x64.inf_31bf3856ad364e35_6.3.9600.16384_none_0dc5c55db93c7316 )
                component_Removed = "netr28"; folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // The token netr28 is a substring of netr28x64, the name in the comment above, so
                // the literal findstr match selects that folder and any other folder whose path
                // contains netr28.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
 
                // ^2 Files {8F8EB57E-9CA7-4B22-B135-502AD80C2B8C}_netr28x64.inf_amd64_neutral_c6b34a789d1f85bc (offline files) | {620E48EA-62DB-45CB-B71F-8EEC90D9BA88}_netr28 (Machine Master User Mask)
                // Windows\Inf\oem.inf | Windows\Inf\*oem##*.pnf
                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // *.sys | *.dll
                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
 
                // Registries (Winners | FullCertified | TestSigned | TestSignedSuppressed)
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
 
                #endregion
 
                #region [ Paquete2 / Package2 ]
 
                // netr73.inf_amd64_neutral_05728bf99d3b776a
                component_Removed = "netr73"; folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // Package2 repeats the six passes with the token switched to netr73. This
                // assignment must come before the Arguments build, because the string takes the
                // field's value when it is concatenated.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
 
                // Windows\Inf\oem.inf | Windows\Inf\*oem##*.pnf
                folder_Removed = "Windows\\Inf";
                // Any file under Windows\Inf whose name contains netr73 is taken over and deleted,
                // with the same archive-attribute limit as the other DEL passes.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // *.sys | *.dll
                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
 
                // Registries (Winners | FullCertified | TestSigned | TestSignedSuppressed)
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // This is the last pass of Package2. Matching Winners keys for netr73 are deleted,
                // and Remove_Process is closed only after this wait returns.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
 
                #endregion
 
                /////////////////////////////////////////////////////////
 
                // Close Process
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // The handling is the same as in the Marvell method. A failure during Package1
                // means none of Package2's passes run.
                e = ex; dataE += e.Message + "";
                RemoverApply_Error(); // Show error
            }
 
            // Avance
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
