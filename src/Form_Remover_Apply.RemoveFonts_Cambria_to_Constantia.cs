/*
 * Strips four font families from a Windows image mounted at WR8_MountFolder by building command
 * lines and running them one at a time through the shared Remove_Process. Each method follows the
 * same five-stage order: it deletes matching component directories under winsxs, matching manifest
 * files, matching SideBySide Winners registry keys, matching files in Windows\Fonts, and finally
 * the family's named values in the Fonts registry key. Before every deletion, the SetACL.exe in
 * Folder_Apps takes ownership and grants full access, so entries locked by their existing ACLs can
 * be removed. The fields component_Removed and folder_Removed are scratch state that each stage
 * overwrites before it builds its arguments. Every method ends by reporting totalCompo as progress
 * through bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        //1
        private void RemoveFonts_Cambria()
        {
            // Removes the Cambria family. If any exception is thrown while arguments are built or
            // a process is started or awaited, the remaining stages are skipped and
            // RemoverApply_Error is called, but progress is still reported afterwards.
            string errorMessage = null;
            Exception error = null;
            try
            {
                // This directory-name fragment stays in component_Removed for the first three
                // stages, so the manifest and registry searches reuse it. Only the Fonts stage
                // replaces it with a shorter file-name fragment.
                component_Removed = "windows-font-truetype-cambria";
                folder_Removed = @"Windows\winsxs";

                // FOR /F with tokens=* and an empty delims takes each output line whole as %X, so
                // paths containing spaces survive. DIR /A:D /B /S lists every subdirectory of the
                // mounted winsxs as a full path, and findstr keeps the lines that contain the
                // fragment. The ^ escapes the pipe so it runs inside the FOR command instead of
                // splitting the outer line. Example: with WR8_MountFolder set to C:\Mount, DIR
                // scans C:\Mount\Windows\winsxs. For each match, SetACL sets the owner and ACE
                // recursively, then RD /S /Q deletes the tree.
                Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, @"\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");
                Remove_Process.Start();
                // Waiting here matters because the next stage rewrites StartInfo.Arguments on the
                // same Process object and must not start while this command is still deleting.
                Remove_Process.WaitForExit();

                // Manifests lies inside winsxs, and only the folder changes here;
                // component_Removed still holds the winsxs fragment from above.
                folder_Removed = @"Windows\winsxs\Manifests";

                // WHERE /r searches the folder recursively for files whose names match *fragment*
                // and prints their full paths. Ownership and the ACE are applied in two separate
                // SetACL calls, then DEL removes the file. Of DEL's switches, /F allows read-only
                // files, /Q suppresses prompts, and /A:A limits deletion to files carrying the
                // archive attribute.
                Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, @"\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This path is read through REG, so it refers to the live registry. A WR8_Software
                // key must exist under HKEY_LOCAL_MACHINE when this runs; otherwise REG QUERY
                // prints no key paths and the loop body never executes.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // REG QUERY /S /K /F searches key names recursively below Winners for the
                // *fragment* pattern and prints full key paths. FOR feeds each path to SetACL with
                // -ot reg, then to REG DELETE /F, which removes the key and its subkeys without a
                // prompt.
                Remove_Process.StartInfo.Arguments = String.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // From here on, the fragment matches font file names rather than component names,
                // so it is a short substring of the family name.
                component_Removed = "cambria";
                folder_Removed = @"Windows\Fonts";

                // This uses the same WHERE, SetACL and DEL pattern as the manifest stage, but over
                // the mounted Windows\Fonts. Every file whose name contains the fragment is
                // deleted, so a shorter fragment widens what is removed.
                Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, @"\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Value names under the Fonts key are matched exactly. Because the built command
                // wraps this name in quotes, cmd does not read the & inside it as a command
                // separator.
                component_Removed = @"Cambria & Cambria Math (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                // There is no FOR loop here. SetACL takes ownership of and grants access to the
                // Fonts key itself, then REG DELETE /V removes one named value from it, with /F
                // suppressing the prompt. The exit code is not read, so a missing value does not
                // stop the sequence.
                Remove_Process.StartInfo.Arguments = String.Concat(@"/C ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, folder_Removed, @""" /F /V """, component_Removed, @"""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Each style of the family is a separate registry value, so the same command is
                // rebuilt once per value name. folder_Removed is reassigned each time even though
                // its value does not change.
                component_Removed = @"Cambria Bold (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = String.Concat(@"/C ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, folder_Removed, @""" /F /V """, component_Removed, @"""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = @"Cambria Bold Italic (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = String.Concat(@"/C ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, folder_Removed, @""" /F /V """, component_Removed, @"""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = @"Cambria Italic (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = String.Concat(@"/C ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, folder_Removed, @""" /F /V """, component_Removed, @"""");
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Close releases the resources tied to the last run of the shared Process object.
                // It is reached only when every stage has completed without an exception.
                Remove_Process.Close();
            }
            catch (Exception Ex)
            {
                // An exception here, for example from Start when the executable cannot be
                // launched, ends this family's remaining stages. Anything deleted by earlier
                // stages stays deleted.
                error = Ex;
                errorMessage = String.Concat("", error.Message, "");
                RemoverApply_Error();
            }
            // This runs after both the success path and the caught-failure path, passing
            // totalCompo as the progress value. The method never changes that value.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        //2
        private void RemoveFonts_Candara()
        {
            string errorMessage = null;
            Exception error = null;
            try
            {
                // Candara goes through the same five stages as Cambria; only the component
                // fragment, the Fonts file fragment and the four value names differ.
                component_Removed = "windows-font-truetype-candara";
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, @"\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, @"\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = String.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // WHERE is given *candara*, so any file in Windows\Fonts whose name contains
                // candara is deleted, for example a name such as candarab.ttf.
                component_Removed = "candara";
                folder_Removed = @"Windows\Fonts";

                Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, @"\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The four Candara values (regular, Bold, Bold Italic and Italic) are each removed
                // by their own process run with REG DELETE /V.
                component_Removed = @"Candara (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = String.Concat(@"/C ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, folder_Removed, @""" /F /V """, component_Removed, @"""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = @"Candara Bold (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = String.Concat(@"/C ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, folder_Removed, @""" /F /V """, component_Removed, @"""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = @"Candara Bold Italic (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = String.Concat(@"/C ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, folder_Removed, @""" /F /V """, component_Removed, @"""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = @"Candara Italic (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = String.Concat(@"/C ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, folder_Removed, @""" /F /V """, component_Removed, @"""");
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception Ex)
            {
                error = Ex;
                errorMessage = String.Concat("", error.Message, "");
                RemoverApply_Error();
            }
            // Progress is reported with the same totalCompo value as in every other method, not
            // with a per-family count.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        //3
        private void RemoveFonts_Consolas()
        {
            string errorMessage = null;
            Exception error = null;
            try
            {
                // findstr compares this fragment against full directory paths, so it matches
                // anywhere in a path, not only at the start of the directory name.
                component_Removed = "windows-font-truetype-consolas";
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, @"\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, @"\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = String.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // The file fragment is consola rather than the full family name, so *consola*
                // matches both consolas names and shorter names that share the stem, such as
                // consolab.ttf.
                component_Removed = "consola";
                folder_Removed = @"Windows\Fonts";

                Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, @"\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Unlike the first Cambria entry, this regular-style value name names a single
                // family and contains no ampersand.
                component_Removed = @"Consolas (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = String.Concat(@"/C ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, folder_Removed, @""" /F /V """, component_Removed, @"""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = @"Consolas Bold (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = String.Concat(@"/C ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, folder_Removed, @""" /F /V """, component_Removed, @"""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = @"Consolas Bold Italic (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = String.Concat(@"/C ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, folder_Removed, @""" /F /V """, component_Removed, @"""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = @"Consolas Italic (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = String.Concat(@"/C ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, folder_Removed, @""" /F /V """, component_Removed, @"""");
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception Ex)
            {
                error = Ex;
                errorMessage = String.Concat("", error.Message, "");
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        //4
        private void RemoveFonts_Constantia()
        {
            string errorMessage = null;
            Exception error = null;
            try
            {
                // The /C: switch makes findstr treat this whole string, as given, as one search
                // string rather than a list of words separated by spaces. The same string is also
                // used for the manifest and Winners stages.
                component_Removed = "windows-f..truetype-constantia";
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, @"\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, @"\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = String.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*", component_Removed, @"*""') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Because constan is only a fragment of the family name, *constan* matches any
                // Fonts file whose name contains it, not only the family's own files.
                component_Removed = "constan";
                folder_Removed = @"Windows\Fonts";

                Remove_Process.StartInfo.Arguments = String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, @"\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // As in the other families, these names must match value names in the Fonts key
                // exactly, including the (TrueType) suffix, or REG DELETE removes nothing.
                component_Removed = @"Constantia (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = String.Concat(@"/C ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, folder_Removed, @""" /F /V """, component_Removed, @"""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = @"Constantia Bold (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = String.Concat(@"/C ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, folder_Removed, @""" /F /V """, component_Removed, @"""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = @"Constantia Bold Italic (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = String.Concat(@"/C ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, folder_Removed, @""" /F /V """, component_Removed, @"""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = @"Constantia Italic (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = String.Concat(@"/C ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps, @"\SetACL.exe -on """, folder_Removed, @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """, folder_Removed, @""" /F /V """, component_Removed, @"""");
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // On success, this method leaves component_Removed holding the last value name and
                // folder_Removed holding the Fonts key path, and the next caller overwrites both
                // before its first stage.
                Remove_Process.Close();
            }
            catch (Exception Ex)
            {
                error = Ex;
                errorMessage = String.Concat("", error.Message, "");
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
