/*
 * Strips the Corbel and Cordia font families out of a Windows image mounted under WR8_MountFolder
 * by launching command-line chains through the shared Remove_Process. Each method follows the same
 * sequence: side-by-side component folders in winsxs, then their manifest files, then matching
 * keys under the SideBySide Winners registry branch, then the font files in Windows\Fonts, and
 * finally the individual font values in the Fonts registry key. Before every delete, SetACL.exe
 * from Folder_Apps makes the Administrators group (S-1-5-32-544) the owner and grants it full
 * control. The fields component_Removed and folder_Removed are overwritten before each command is
 * built, and each method ends by reporting totalCompo to bGW_RemoverApply.
 */
#region USING_DIRECTIVES

using System;
using System.Windows.Forms;

#endregion



namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region REMOVER_APPLY_PROCESS
        /// <summary>
        /// Builds each command from component_Removed and folder_Removed, which are class fields
        /// rather than locals, so each step sets the ones it needs before concatenating its
        /// arguments. Only the launches directly before the two WaitForExit calls are awaited. The
        /// other launches reuse the same Process object without waiting, so they can still be
        /// running when the next command starts.
        /// </summary>
        private void RemoveFonts_Corbel()
        {
            //////////////////////////

            // GLOBAL VARIABLES //
            string errorMessage = null;
            Exception error = null;

            //////////////////////////

            try
            {
                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                component_Removed = "windows-font-truetype-corbel";
                // This is a relative path. It is appended to WR8_MountFolder, so the search runs
                // inside the mounted image rather than on the running system.
                folder_Removed = "Windows\\winsxs"; //LOCATION

                // RUN COMMAND LINE //
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; // command 
                // Inside the FOR, DIR /A:D /B /S lists every subdirectory of winsxs as a bare full
                // path, and findstr keeps the lines containing the component name. The pipe is
                // escaped as ^| so it belongs to the inner command instead of ending the FOR.
                // tokens=* with an empty delims keeps each whole path, spaces included, in %X. For
                // each match, one SetACL call both sets the owner and adds the full-control entry,
                // recursing into containers and objects, and RD /S /Q then removes the folder
                // tree. A single % works here because the text goes to cmd /C, not to a batch
                // file.
                Remove_Process.Start();


                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                folder_Removed = "Windows\\winsxs\\Manifests"; //LOCATION

                // RUN COMMAND LINE //
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; // command 
                // component_Removed is kept from the previous step, so manifests are matched by
                // the same name. WHERE /r searches the Manifests folder recursively for file names
                // containing it between * wildcards. Here ownership and permissions are set in two
                // separate SetACL calls before DEL /F /Q removes the file. /A:A limits DEL to
                // files with the archive attribute set.
                Remove_Process.Start();


                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners"; //LOCATION

                // RUN COMMAND LINE AND WAIT FOR IT TO EXIT //
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; // command 		
                // Registry paths are not prefixed with WR8_MountFolder; the key is addressed under
                // HKEY_LOCAL_MACHINE\WR8_Software, so that hive must already be loaded when this
                // runs. REG QUERY /S /K /F searches key names only, recursively, for the wildcard
                // pattern. Each line of its output goes to SetACL with -ot reg and then to REG
                // DELETE /F.
                Remove_Process.Start();
                // Blocks until this registry command's cmd process finishes, before the Fonts
                // folder is processed.
                Remove_Process.WaitForExit(); // WAIT FOR RUN TO EXIT




                // FILES
                // -------------------------
                //

                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                component_Removed = "corbel";
                // The search term changes to the short family name, so "*corbel*" matches any file
                // in Windows\Fonts or its subfolders whose name contains corbel.
                folder_Removed = "Windows\\Fonts"; //LOCATION

                // RUN COMMAND LINE //
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; // command 
                Remove_Process.Start();




                // REGISTER FONTS
                // ------------------------
                //

                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                component_Removed = "Corbel (TrueType)";
                // Font registrations are values, not keys, so each one is removed by its exact
                // value name. Before every single deletion, the Fonts key is taken over and opened
                // to Administrators recursively, even though only one value is removed each time.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts"; //LOCATION

                // RUN COMMAND LINE //
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\""; // command 
                // There is no FOR loop here. The command is a fixed chain joined with &, so each
                // part runs whether or not the previous one succeeded. For the next step,
                // component_Removed "Corbel Bold (TrueType)" ends the chain with REG DELETE
                // "HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts" /F
                // /V "Corbel Bold (TrueType)".
                Remove_Process.Start();


                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                component_Removed = "Corbel Bold (TrueType)";
                // folder_Removed is reassigned to the same key in every block, so each block
                // stands on its own and can be moved or dropped without changing its neighbours.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts"; //LOCATION

                // RUN COMMAND LINE //
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\""; // command 
                Remove_Process.Start();


                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                component_Removed = "Corbel Bold Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts"; //LOCATION

                // RUN COMMAND LINE //
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\""; // command 
                Remove_Process.Start();


                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                component_Removed = "Corbel Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts"; //LOCATION

                // RUN COMMAND LINE AND WAIT FOR IT TO EXIT //
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\""; // command 
                Remove_Process.Start();
                // This last command is awaited before Close releases the resources held by
                // Remove_Process. The earlier unawaited launches are not tracked by this call.
                Remove_Process.WaitForExit(); // WAIT FOR RUN TO EXIT


                // FINISH //
                Remove_Process.Close();


            }
            catch (Exception ex) // TRY_CATCH_CHECK // CONTINUE..
            {
                // Any exception from setting arguments or starting a process skips every remaining
                // step of this method, including Close. The error is passed to RemoverApply_Error,
                // and execution then continues after the catch.
                error = ex;
                errorMessage = "" + error.Message + "";
                RemoverApply_Error(); //EXCEPTION
            }

            // This runs on both paths, so totalCompo is reported as progress whether the removal
            // completed or failed.
            bGW_RemoverApply.ReportProgress(totalCompo); // PROGRESS

        }
        /// <summary>
        /// Runs the same sequence as RemoveFonts_Corbel for the Cordia family. It removes eight
        /// registry values instead of four, because both the Cordia New and the CordiaUPC names are
        /// registered.
        /// </summary>
        private void RemoveFonts_Cordia()
        {
            //////////////////////////

            // GLOBAL VARIABLES //
            string errorMessage = null;
            Exception error = null;

            //////////////////////////

            try
            {
                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                component_Removed = "windows-f..-truetype-cordia";
                // This name is used unchanged for the winsxs folder search, the manifest search
                // and the Winners registry query that follow.
                folder_Removed = "Windows\\winsxs"; //LOCATION

                // RUN COMMAND LINE //
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; // command 
                Remove_Process.Start();


                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                folder_Removed = "Windows\\winsxs\\Manifests"; //LOCATION

                // RUN COMMAND LINE //
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; // command 
                // As in the Corbel method, matching manifest files are taken over and deleted one
                // by one. This unawaited launch can overlap the folder removal started just above.
                Remove_Process.Start();


                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners"; //LOCATION

                // RUN COMMAND LINE AND WAIT FOR IT TO EXIT //
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; // command 		
                Remove_Process.Start();
                // Only this registry query is awaited before the font file step begins.
                Remove_Process.WaitForExit(); // WAIT FOR RUN TO EXIT




                // FILES
                // -------------------------
                //

                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                component_Removed = "cordia";
                // "*cordia*" also matches any file whose name contains cordiaupc, so one WHERE
                // search covers both families.
                folder_Removed = "Windows\\Fonts"; //LOCATION

                // RUN COMMAND LINE //
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; // command 
                Remove_Process.Start();




                // REGISTER FONTS
                // ------------------------
                //

                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                component_Removed = "Cordia New (TrueType)";
                // Each of the eight blocks from here on deletes one value from the image's Fonts
                // key, preceded by the same ownership and permission steps.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts"; //LOCATION

                // RUN COMMAND LINE //
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\""; // command 
                Remove_Process.Start();


                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                component_Removed = "Cordia New Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts"; //LOCATION

                // RUN COMMAND LINE //
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\""; // command 
                Remove_Process.Start();


                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                component_Removed = "Cordia New Bold Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts"; //LOCATION

                // RUN COMMAND LINE //
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\""; // command 
                Remove_Process.Start();


                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                component_Removed = "Cordia New Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts"; //LOCATION

                // RUN COMMAND LINE //
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\""; // command 
                Remove_Process.Start();


                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                component_Removed = "CordiaUPC (TrueType)";
                // From here the value names switch from the Cordia New variants to the CordiaUPC
                // variants; apart from the value name, the command text is unchanged.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts"; //LOCATION

                // RUN COMMAND LINE //
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\""; // command 
                Remove_Process.Start();


                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                component_Removed = "CordiaUPC Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts"; //LOCATION

                // RUN COMMAND LINE //
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\""; // command 
                Remove_Process.Start();


                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                component_Removed = "CordiaUPC Bold Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts"; //LOCATION

                // RUN COMMAND LINE //
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\""; // command 
                Remove_Process.Start();


                // PREPARE COMPONENT REMOVED NAME : FOLDER_REMOVED \ COMPONENT_REMOVED //
                component_Removed = "CordiaUPC Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts"; //LOCATION

                // RUN COMMAND LINE AND WAIT FOR IT TO EXIT //
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\""; // command 
                Remove_Process.Start();
                // Only this final value deletion is awaited before Remove_Process is closed.
                Remove_Process.WaitForExit(); // WAIT FOR RUN TO EXIT


                // FINISH //
                Remove_Process.Close();


            }
            catch (Exception ex) // TRY_CATCH_CHECK // CONTINUE..
            {
                error = ex;
                errorMessage = "" + error.Message + "";
                // Handled as in the Corbel method: the first failure abandons the remaining steps,
                // and RemoverApply_Error is called.
                RemoverApply_Error(); //EXCEPTION
            }

            // This is reported after the try/catch, so progress is sent once per call of this
            // method, on success or failure.
            bGW_RemoverApply.ReportProgress(totalCompo); // PROGRESS
        }
        #endregion


    }
}
