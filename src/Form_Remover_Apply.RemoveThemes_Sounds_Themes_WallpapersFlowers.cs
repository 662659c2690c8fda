/*
 * Strips sound, theme and wallpaper components from a Windows image mounted under WR8_MountFolder
 * by running one cmd command line per step through the shared Remove_Process object. Each step
 * first writes component_Removed and folder_Removed, then builds StartInfo.Arguments from them, so
 * the order of those assignments decides what each command targets. Most steps list matching
 * folders, files or registry keys, run SetACL from Folder_Apps on each match to make the
 * Administrators group (S-1-5-32-544) owner with full access, and then delete it. Each method runs
 * its steps in sequence, waiting for one to exit before the next starts, then closes the process
 * and reports progress to bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
       
        /// <summary>
        /// Removes the sound-scheme component in four places: its WinSxS folders and manifests, its
        /// SideBySide Winners keys in the WR8_Software hive, the Windows\Media folder, and the
        /// FileMaps entries for each named media scheme. It ends by deleting the .Default scheme
        /// keys from the WR8_Default hive.
        /// </summary>
        private void RemoveThemes_Sounds() //Theme Removal (Sounds)
        {
            Exception e; e  = null;
            string err = null;
            // Exit codes are never read, so a command that fails does not stop the later steps.
            // Only an exception from the Process calls reaches the catch, and it skips every
            // remaining step, including Close.
            try
            {
             
			// component_Removed stays set to this value through the next two steps, which reuse it
			// for the manifest and registry searches.
			component_Removed = @"windows-shell-sound";
			folder_Removed = @"Windows\winsxs"; //Delete Files in WinSxS
            // FOR /F with tokens=* and an empty delims value hands each full output line to %X.
            // DIR /A:D /B /S prints the full path of every directory under the search root, and ^|
            // escapes the pipe so findstr runs inside the FOR. Because findstr matches against the
            // whole path, a directory also matches when only a parent's name contains the text.
            // For example, with the image mounted at C:\Mount, every folder below
            // C:\Mount\Windows\winsxs whose path contains windows-shell-sound is taken over and
            // removed. RD runs twice on each match, so anything left by the first pass gets a
            // second attempt.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			Remove_Process.Start();
			// WaitForExit keeps the next step from overwriting StartInfo.Arguments and starting
			// the same process object while this command is still running.
			Remove_Process.WaitForExit();
    
			folder_Removed = @"Windows\winsxs\Manifests"; 
            // WHERE /r searches the folder recursively for files matching the "*name*" pattern and
            // prints their full paths. Ownership and the access entry are set in two separate
            // SetACL calls here, whereas the folder form above sets both in one call. DEL /A:A
            // selects only files that have the archive attribute.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
     
			// This path is a live registry path, so it takes no WR8_MountFolder prefix. It
			// resolves only while a hive is loaded as WR8_Software under HKEY_LOCAL_MACHINE.
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"; //Delete Components in Software Hive
            // REG QUERY /S /K /F "*name*" searches key names at any depth under Winners. Each
            // output line becomes %X, which SetACL takes over with -ot reg and REG DELETE /F then
            // removes without a prompt.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			folder_Removed = @"Windows\Media"; //Deleted Sound Folder
            // This step targets one fixed folder, so it needs no FOR loop. The whole Media folder
            // is taken over and removed, again with RD run twice.
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q """ + WR8_MountFolder + @"\" + folder_Removed + @""" & RD /S /Q """ + WR8_MountFolder + @"\" + folder_Removed + @"""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// The same WHERE-and-delete command now runs once per media scheme name in FileMaps.
			// Only component_Removed changes between these blocks, and each block reassigns
			// folder_Removed to the same value.
			component_Removed = @"$$_media_afternoon";
			folder_Removed = @"Windows\WinSxS\FileMaps";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			component_Removed = @"$$_media_calligraphy";
			folder_Removed = @"Windows\WinSxS\FileMaps";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = @"$$_media_characters";
			folder_Removed = @"Windows\WinSxS\FileMaps";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// Each name is searched and deleted in a separate process run, so if one name has no
			// matching files, that step does nothing and the next name still runs.
			component_Removed = @"$$_media_cityscape";
			folder_Removed = @"Windows\WinSxS\FileMaps";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = @"$$_media_delta";
			folder_Removed = @"Windows\WinSxS\FileMaps";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = @"$$_media_festival";
			folder_Removed = @"Windows\WinSxS\FileMaps";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = @"$$_media_sonata";
			folder_Removed = @"Windows\WinSxS\FileMaps";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// The scheme names are processed in the order written. Reordering them has no effect,
			// because no step depends on another step's result.
			component_Removed = @"$$_media_garden";
			folder_Removed = @"Windows\WinSxS\FileMaps";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = @"$$_media_heritage";
			folder_Removed = @"Windows\WinSxS\FileMaps";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = @"$$_media_landscape";
			folder_Removed = @"Windows\WinSxS\FileMaps";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = @"$$_media_quirky";
			folder_Removed = @"Windows\WinSxS\FileMaps";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// The last FileMaps passes follow the same pattern. The registry cleanup below uses a
			// different hive and a different match text.
			component_Removed = @"$$_media_raga";
			folder_Removed = @"Windows\WinSxS\FileMaps";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = @"$$_media_savanna";
			folder_Removed = @"Windows\WinSxS\FileMaps";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// The pattern "*.Default*" matches any key under Schemes whose name contains .Default,
			// at any depth, because of /S. The WR8_Default hive must be loaded under
			// HKEY_LOCAL_MACHINE for the query to find anything.
			component_Removed = @".Default";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Default\AppEvents\Schemes"; //Delete Default Components in Default Hive
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Close runs only on the success path. The next removal method starts the same
			// Remove_Process object again after setting new arguments.
			Remove_Process.Close();

            }
            catch (Exception error) { e = error; err += e.Message + ""; RemoverApply_Error(); }

			//Finish Components Removal for Sound Scheme
			
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Removes the windows-classic component's WinSxS folders and manifest files. It then
        /// deletes every folder under Windows\Resources whose path contains the Ease of Access
        /// Themes text.
        /// </summary>
        private void RemoveThemes_ThemesEaseofAccess() //Theme Removal (Ease of Access Themes)
        {
            Exception e; e  = null;
            string err = null;
            try
            {
             
			component_Removed = @"windows-classic";
			folder_Removed = @"Windows\winsxs"; //Delete Files in WinSxS
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// component_Removed still holds windows-classic from the previous step, so the
			// manifest search looks for that name.
			folder_Removed = @"Windows\winsxs\Manifests"; //Delete Manifest Files
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = @"Ease of Access Themes";
			folder_Removed = @"Windows\Resources"; //Delete Ease of Access Themes Folder
            // This reuses the DIR and findstr form. Because the match is on the full path, a
            // folder nested inside a matching folder is also listed, but RD /S has usually removed
            // it by the time its own line runs.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			Remove_Process.Close();

            }
            catch (Exception error) { e = error; err += e.Message + ""; RemoverApply_Error(); }

            // ReportProgress sits after the catch, so it reports totalCompo even when a step threw
            // and the rest of the method was skipped.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Deletes theme2.theme from Windows\Resources\Themes and any WinSxS file whose name
        /// contains it. If no theme file is left afterwards, it also removes the shared
        /// personalization component. The sibling method for theme1.theme performs the same check.
        /// </summary>
        private void RemoveThemes_ThemesFlowers() //Theme Removal (Wallpaper n Themes)
        {
            Exception e; e  = null;
            string err = null;
            try
            {
             
			component_Removed = @"theme2.theme";
            folder_Removed = @"Windows\Resources\Themes"; //Delete Theme
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			folder_Removed = @"Windows\winsxs"; //Delete Manifest
            // This search runs recursively over all of winsxs, not just Manifests, so it deletes
            // every file in the component store whose name contains theme2.theme.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// The shared component is removed only when both theme1.theme and theme2.theme are
			// gone. For example, if this method runs first, theme1.theme still exists and the
			// block is skipped. When the theme1 method runs later, it finds both files absent and
			// removes the component. The check reads the mounted image directly, so it sees the
			// DEL results from the steps above.
			if (!File.Exists(WR8_MountFolder + @"\Windows\Resources\Themes\theme1.theme") && !File.Exists(WR8_MountFolder + @"\Windows\Resources\Themes\theme2.theme"))
			{
				// The text is passed to findstr /C: exactly as written, including the two dots.
				component_Removed = @"windows-t..les-personalization";
				folder_Removed = @"Windows\winsxs"; //Delete Files in WinSxS
	            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();			
			}
			
			// Close runs whether or not the conditional block executed, so the next method
			// restarts the process object the same way in both cases.
			Remove_Process.Close();

            }
            catch (Exception error) { e = error; err += e.Message + ""; RemoverApply_Error(); }

            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Mirrors the Flowers theme method for theme1.theme: it deletes that theme file and its
        /// winsxs copies, then removes the shared personalization component only when neither theme
        /// file remains.
        /// </summary>
        private void RemoveThemes_ThemesLinesandColors() //Theme Removal (Wallpaper and Theme)
        {
            Exception e; e  = null;
            string err = null;
            try
            {
             
			component_Removed = @"theme1.theme";
			folder_Removed = @"Windows\Resources\Themes"; //Delete Theme
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			folder_Removed = @"Windows\winsxs"; //Delete Manifest
            // As in the sibling method, this WHERE search covers the whole winsxs tree, so any
            // file there whose name contains theme1.theme is deleted.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			// The condition is identical to the one in the Flowers method, so whichever of the two
			// methods runs second removes the shared component. If only one method runs, the
			// component stays.
			if (!File.Exists(WR8_MountFolder + @"\Windows\Resources\Themes\theme1.theme") && !File.Exists(WR8_MountFolder + @"\Windows\Resources\Themes\theme2.theme"))
			{
				component_Removed = @"windows-t..les-personalization";
				folder_Removed = @"Windows\winsxs"; //Delete Files in WinSxS
	            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
			}
			
			Remove_Process.Close();

            }
            catch (Exception error) { e = error; err += e.Message + ""; RemoverApply_Error(); }

            // The progress report runs regardless of whether the try completed.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Removes the second wallpaper component from WinSxS folders, manifests, SideBySide
        /// Winners keys and FileMaps. It then deletes the wallpaper folders whose path contains
        /// Theme2.
        /// </summary>
        private void RemoveThemes_WallpapersFlowers() //Theme Removal (Wallpaper and Theme)
        {
            Exception e; e  = null;
            string err = null;
            try
            {
             			
			component_Removed = @"windows-shell-wallpaper-theme2";
			folder_Removed = @"Windows\winsxs"; //Delete Files in WinSxS
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
            Remove_Process.Start();
			Remove_Process.WaitForExit();
			folder_Removed = @"Windows\winsxs\Manifests"; //Delete Manifest Files
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// The registry step reuses windows-shell-wallpaper-theme2 as its match text, because
			// component_Removed is not changed until the FileMaps step below.
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"; //Delete Components in Software Hive
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			// FileMaps is searched with a different name, wallpaper_theme2, so component_Removed
			// must be reassigned before this command string is built.
			component_Removed = @"wallpaper_theme2";
			folder_Removed = @"Windows\winsxs\FileMaps";
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			
			component_Removed = @"Theme2";
			folder_Removed = @"Windows\Web\Wallpaper"; //Deleted Wallpaper Folder
            // findstr /C: matches case-sensitively unless /I is given, so only paths that contain
            // Theme2 with that casing are removed.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
			// Close releases the process after the last wallpaper step, and the progress report
			// below then runs whether the steps succeeded or threw.
			Remove_Process.Close();

            }
            catch (Exception error) { e = error; err += e.Message + ""; RemoverApply_Error(); }
			
            bGW_RemoverApply.ReportProgress(totalCompo);
		
        }
		}
}
