/*
 * Removes font packages from a Windows image whose root is WR8_MountFolder. Each of the four
 * methods handles one font family in up to three stages: first its side-by-side component folders,
 * manifests and SideBySide Winners keys, then its font files under Windows\Fonts, then its named
 * values under the Fonts, FontMapper or FontSubstitutes registry keys. Every step sets the shared
 * fields component_Removed and folder_Removed, builds a command line into
 * Remove_Process.StartInfo.Arguments and starts it. Each command runs SetACL.exe from Folder_Apps
 * to give the built-in Administrators group ownership and full control, then deletes with RD, DEL
 * or REG DELETE. An exception in any step is passed to RemoverApply_Error, and progress is
 * reported with totalCompo either way.
 */
#region  *** DECLARACIONES ***


using System;
using System.Windows.Forms;


#endregion


namespace BelraTro
{
    public partial class Form_Remover_Apply
    {
        #region  *** RUTINAS ***


        #region  *** ELIMINA FUENTES ***

        /// <summary>
        /// Removes the Courier New TrueType and Courier bitmap components. It makes two
        /// side-by-side passes (folders, manifests, Winners keys), then deletes font files matching
        /// coue, couf and cour under Windows\Fonts, then removes five named values from the Fonts
        /// key and one from FontMapper. component_Removed and folder_Removed are shared fields
        /// reassigned before each command, so a command always uses the values set just before it.
        /// </summary>
        private void RemoveFonts_CourierNew()
        {
            // Everything from the first command to Close sits in one try, so an exception at any
            // Start skips every later block of this method and goes to the catch.
            try
            {
                //****************************//
                //***** ELIMINA PAQUETES *****//
                //**************************//

                //****** INICIO DE SECCION ******//
                //******** GRUPO 12 **********//


                // *** BLOQUE 16 *** //

                // windows-f..truetype-couriernew //
                component_Removed = "windows-f..truetype-couriernew";
                // The path is relative to the image root. The command below prefixes it with
                // WR8_MountFolder, so the search runs inside the mounted image and not in the
                // host's own Windows folder.
                folder_Removed = @"Windows\winsxs";

                // Builds a FOR /F loop over the output of DIR /A:D /B /S, which lists every
                // directory below winsxs by full path; findstr /C: keeps only lines containing the
                // component string. The pipe is written ^| so it belongs to the inner command
                // rather than to FOR. tokens=* with an empty delims puts each whole line, spaces
                // included, into %X. For each match, SetACL.exe makes S-1-5-32-544 (built-in
                // Administrators) the owner and grants it full control on the folder and
                // everything in it, then RD /S /Q deletes the tree without prompting.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('DIR /A:D /B /S """ +
                                                         WR8_MountFolder + @"\" + folder_Removed +
                                                         @""" ^| findstr /C:" + @"""" + component_Removed + @"""') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // Only Arguments changes between steps, so every Start reuses the rest of
                // Remove_Process.StartInfo. Nothing waits after this Start, so this command and
                // the next one can run at the same time.
                Remove_Process.Start();

                // The DIR pass above lists directories only (/A:D), so manifest files of the same
                // component are found by a second pass over Manifests.
                folder_Removed = @"Windows\winsxs\Manifests";

                // WHERE /r searches Manifests recursively for file names matching *component* and
                // prints full paths. Here the pattern is *windows-f..truetype-couriernew*, and to
                // WHERE the dots are plain characters. SetACL runs twice per file, once for
                // ownership and once for the full-control entry. Then DEL deletes the file: /F
                // includes read-only files, /Q suppresses prompts and /A:A selects only files with
                // the archive attribute set.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('WHERE /r """ + WR8_MountFolder + @"\" +
                                                         folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                // Registry paths are absolute and are not joined to WR8_MountFolder; every
                // registry step in this file works under HKEY_LOCAL_MACHINE\WR8_Software.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // REG QUERY /S /K /F "*name*" searches all subkeys of Winners and matches key
                // names only, so values and data containing the string are not listed. Each
                // printed key path becomes %X. SetACL takes ownership and grants full control
                // using -ot reg, and REG DELETE /F removes that key with its subkeys without
                // asking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('REG QUERY " + '"' +
                                                         folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // Blocks until the most recently started command, the Winners pass, has exited,
                // before the next component's values overwrite the shared fields.
                Remove_Process.WaitForExit();


                // *** BLOQUE 17 *** //

                // windows-font-bitmap-courier //
                component_Removed = "windows-font-bitmap-courier";
                // Same three-pass sequence as the previous block, now for the bitmap Courier
                // component. findstr and WHERE match this string anywhere inside folder and file
                // names.
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('DIR /A:D /B /S """ +
                                                         WR8_MountFolder + @"\" + folder_Removed +
                                                         @""" ^| findstr /C:" + @"""" + component_Removed + @"""') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('WHERE /r """ + WR8_MountFolder + @"\" +
                                                         folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('REG QUERY " + '"' +
                                                         folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // Waits before the work moves from side-by-side cleanup to the font files under
                // Windows\Fonts.
                Remove_Process.WaitForExit();


                // *** BLOQUE 18 *** //

                // coue //
                component_Removed = "coue";
                // Windows\Fonts holds the font files themselves. WHERE /r also descends into any
                // subfolders of it.
                folder_Removed = @"Windows\Fonts";

                // The pattern is *coue*, so every file whose name contains coue at any position is
                // deleted, not one exact file. File name matching here ignores case.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('WHERE /r """ + WR8_MountFolder + @"\" +
                                                         folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // No wait follows, so the couf pass below may start while this one is still
                // deleting.
                Remove_Process.Start();


                // *** BLOQUE 19 *** //

                // couf //
                component_Removed = "couf";
                folder_Removed = @"Windows\Fonts";

                // Same file pass as above with couf as the search string.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('WHERE /r """ + WR8_MountFolder + @"\" +
                                                         folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();


                // *** BLOQUE 20 *** //

                // cour //
                component_Removed = "cour";
                // With *cour*, names such as cour.ttf or courbd.ttf match, as does any other file
                // name containing those four letters. Neither coue nor couf contains cour, so the
                // three passes select different files.
                folder_Removed = @"Windows\Fonts";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('WHERE /r """ + WR8_MountFolder + @"\" +
                                                         folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                // Waits for the cour pass before the registry value steps start changing the
                // shared fields.
                Remove_Process.WaitForExit();


                // *** BLOQUE 21 *** //

                // Courier 10,12,15 //
                component_Removed = "Courier 10,12,15";
                // The value is removed by its exact name with REG DELETE /V, so the Fonts key and
                // its other values stay.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                // Unlike the loops above, this is one command with no FOR. SetACL changes the
                // owner and grants full control on the Fonts key and its subkeys, then REG DELETE
                // removes one value. Traced, the command ends with REG DELETE
                // "HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts" /F
                // /V "Courier 10,12,15". The quotes keep the space in Windows NT and the commas in
                // the value name inside single arguments.
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ +
                                                         component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.Start();


                // *** BLOQUE 22 *** //

                // Courier New (TrueType) //
                component_Removed = "Courier New (TrueType)";
                // Each value step repeats the SetACL ownership and access steps on the whole Fonts
                // key before its own REG DELETE, so every step works whether or not an earlier one
                // has finished.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                // Only the text after /V differs from the previous block: "Courier New (TrueType)"
                // is quoted because it contains spaces and parentheses.
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ +
                                                         component_Removed + @"""";
                Remove_Process.Start();


                // *** BLOQUE 23 *** //

                // Courier New Bold (TrueType) //
                component_Removed = "Courier New Bold (TrueType)";
                // The Bold, Bold Italic and Italic entries follow the same pattern. folder_Removed
                // is reassigned to the same Fonts key each time, and only component_Removed
                // changes.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ +
                                                         component_Removed + @"""";
                Remove_Process.Start();


                // *** BLOQUE 24 *** //

                // Courier New Bold Italic (TrueType) //
                component_Removed = "Courier New Bold Italic (TrueType)";
                // Removes the Bold Italic value name exactly as written, with REG DELETE /V on the
                // Fonts key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ +
                                                         component_Removed + @"""";
                Remove_Process.Start();


                // *** BLOQUE 25 *** //

                // Courier New Italic (TrueType) //
                component_Removed = "Courier New Italic (TrueType)";
                // Removes the Italic value. This is the last of the five Fonts values, and none of
                // them has a wait of its own.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ +
                                                         component_Removed + @"""";
                Remove_Process.Start();


                // *** BLOQUE 26 *** //

                // COURIER //
                component_Removed = "COURIER";
                // FontMapper is a different key. The ownership and access steps are applied to
                // FontMapper, and only its COURIER value is deleted.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontMapper";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ +
                                                         component_Removed + @"""";
                Remove_Process.Start();


                // Waits for the last started command, the FontMapper deletion. The Fonts value
                // deletions before it were started one after another without waits of their own.
                Remove_Process.WaitForExit();
                // Close releases the resources tied to the last started process. The next
                // RemoveFonts method sets Arguments on Remove_Process again and starts it.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                String errorMessage = "" + ex.Message + "";
                // Any exception in the blocks above, for example from Process.Start, lands here
                // after skipping the remaining blocks. RemoverApply_Error is called, and the
                // progress line after the catch still runs, so progress is reported on success and
                // on failure.
                RemoverApply_Error();
            }
            //******** LINEA DE PROGRESO ********//
            bGW_RemoverApply.ReportProgress(totalCompo);
        }


        /// <summary>
        /// Removes DaunPenh in three stages. First the side-by-side folders, manifests and Winners
        /// keys for windows-font-truetype-daunpenh, then every file under Windows\Fonts whose name
        /// contains daunpenh, then the DaunPenh (TrueType) value in the Fonts key. It shares
        /// Remove_Process and both field strings with the other methods here, so two of these
        /// methods must not build commands at the same time.
        /// </summary>
        private void RemoveFonts_DaunPenh()
        {
            // Same try scope as in RemoveFonts_CourierNew: a failing Start skips the rest of this
            // method, then RemoverApply_Error runs and progress is still reported.
            try
            {
                //****** INICIO DE SECCION ******//
                //******** GRUPO 32 **********//


                // *** BLOQUE 33 *** //

                // windows-font-truetype-daunpenh //
                component_Removed = "windows-font-truetype-daunpenh";
                folder_Removed = @"Windows\winsxs";

                // Directory pass: DIR lists the folders below winsxs, findstr keeps those
                // containing windows-font-truetype-daunpenh, and SetACL takes over each one before
                // RD /S /Q removes it.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('DIR /A:D /B /S """ +
                                                         WR8_MountFolder + @"\" + folder_Removed +
                                                         @""" ^| findstr /C:" + @"""" + component_Removed + @"""') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";

                // Manifest files are matched by the wildcard *windows-font-truetype-daunpenh* and
                // deleted one by one with DEL.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('WHERE /r """ + WR8_MountFolder + @"\" +
                                                         folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // Removes every Winners subkey whose name contains the DaunPenh component string,
                // together with that subkey's own subkeys.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('REG QUERY " + '"' +
                                                         folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // Holds the file pass below until the Winners pass has exited.
                Remove_Process.WaitForExit();


                // *** BLOQUE 34 *** //

                // daunpenh //
                component_Removed = "daunpenh";
                folder_Removed = @"Windows\Fonts";

                // With *daunpenh*, any font file name containing daunpenh is taken, whatever its
                // extension or case.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('WHERE /r """ + WR8_MountFolder + @"\" +
                                                         folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // No WaitForExit follows this Start, so the registry value step below may begin
                // while files are still being deleted.
                Remove_Process.Start();


                // *** BLOQUE 35 *** //

                // DaunPenh (TrueType) //
                component_Removed = "DaunPenh (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                // Takes over the Fonts key, then deletes only the value named DaunPenh (TrueType);
                // other values in the key are untouched.
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ +
                                                         component_Removed + @"""";
                Remove_Process.Start();


                // This final wait covers the value deletion just started.
                Remove_Process.WaitForExit();
                // Releases the finished process before the next method reuses Remove_Process.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                String errorMessage = "" + ex.Message + "";
                // Reports the failure; the blocks after the failing step do not run for DaunPenh.
                RemoverApply_Error();
            }
            //******** LINEA DE PROGRESO ********//
            bGW_RemoverApply.ReportProgress(totalCompo);
        }


        /// <summary>
        /// Removes David in three stages. First the side-by-side component
        /// windows-font-truetype-david, then files matching *david* under Windows\Fonts, then the
        /// David and David Bold TrueType values in Fonts and the David Transparent value in
        /// FontSubstitutes.
        /// </summary>
        private void RemoveFonts_David()
        {
            try
            {
                //****** INICIO DE SECCION ******//
                //******** GRUPO 46 **********//


                // *** BLOQUE 47 *** //

                // windows-font-truetype-david //
                component_Removed = "windows-font-truetype-david";
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('DIR /A:D /B /S """ +
                                                         WR8_MountFolder + @"\" + folder_Removed +
                                                         @""" ^| findstr /C:" + @"""" + component_Removed + @"""') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // Each winsxs folder whose full path contains windows-font-truetype-david is taken
                // over and removed.
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('WHERE /r """ + WR8_MountFolder + @"\" +
                                                         folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // Deletes manifest files named with the David component string, matched through
                // WHERE /r.
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('REG QUERY " + '"' +
                                                         folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                // Deletes the Winners subkeys whose names contain the David component string.
                Remove_Process.Start();

                // Waits for the Winners pass before the Fonts folder pass begins.
                Remove_Process.WaitForExit();


                // *** BLOQUE 48 *** //

                // david //
                component_Removed = "david";
                folder_Removed = @"Windows\Fonts";

                // *david* matches a name containing david at any position, so a name like
                // davidbd.ttf is deleted along with any other such file.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('WHERE /r """ + WR8_MountFolder + @"\" +
                                                         folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                // David (TrueType) //
                component_Removed = "David (TrueType)";
                // This value step shares block 48 with the file pass and starts right after it
                // without a wait.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                // Takes over the Fonts key and removes the exact value David (TrueType).
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ +
                                                         component_Removed + @"""";
                Remove_Process.Start();


                // *** BLOQUE 49 *** //

                // David Bold (TrueType) //
                component_Removed = "David Bold (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                // Same value removal for David Bold (TrueType).
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ +
                                                         component_Removed + @"""";
                Remove_Process.Start();


                // *** BLOQUE 50 *** //

                // David Transparent //
                component_Removed = "David Transparent";
                // This value lives in FontSubstitutes, not Fonts. The ownership and access steps
                // target FontSubstitutes, and REG DELETE /V removes only David Transparent from
                // it.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontSubstitutes";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ +
                                                         component_Removed + @"""";
                Remove_Process.Start();


                // Waits only for the FontSubstitutes command, the last one started.
                Remove_Process.WaitForExit();
                // Releases the last process before the next method starts Remove_Process again.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                String errorMessage = "" + ex.Message + "";
                // On failure the remaining David blocks are skipped and the error routine is
                // called.
                RemoverApply_Error();
            }
            //******** LINEA DE PROGRESO ********//
            bGW_RemoverApply.ReportProgress(totalCompo);
        }


        /// <summary>
        /// Removes DFKai-SB. It deletes the side-by-side items for windows-font-truetype-dfkaisb,
        /// then font files whose names contain kaiu, then the DFKai-SB (TrueType) value in Fonts.
        /// The file pattern kaiu differs from the component and value names, so each stage has its
        /// own search string.
        /// </summary>
        private void RemoveFonts_DFKaiSB()
        {
            try
            {
                //****** INICIO DE SECCION ******//
                //******** GRUPO 63 **********//


                // *** BLOQUE 64 *** //

                // windows-font-truetype-dfkaisb //
                component_Removed = "windows-font-truetype-dfkaisb";
                folder_Removed = @"Windows\winsxs";

                // The directory pass matches winsxs folders whose full paths contain
                // windows-font-truetype-dfkaisb.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('DIR /A:D /B /S """ +
                                                         WR8_MountFolder + @"\" + folder_Removed +
                                                         @""" ^| findstr /C:" + @"""" + component_Removed + @"""') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";

                // Manifests of the same component are matched with *windows-font-truetype-dfkaisb*
                // and deleted with DEL.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('WHERE /r """ + WR8_MountFolder + @"\" +
                                                         folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // Winners subkeys named with the DFKai-SB component string are taken over and
                // deleted.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('REG QUERY " + '"' +
                                                         folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();


                // Waits for the Winners pass before the kaiu file pass begins.
                Remove_Process.WaitForExit();


                // *** BLOQUE 65 *** //

                // kaiu //
                component_Removed = "kaiu";
                folder_Removed = @"Windows\Fonts";

                // *kaiu* deletes every file under Windows\Fonts whose name contains kaiu. It is
                // matched by name alone, so any other file with those letters is removed too.
                Remove_Process.StartInfo.Arguments = "/C FOR /F " + @"""tokens=* delims= """ + " %X IN " + @"('WHERE /r """ + WR8_MountFolder + @"\" +
                                                         folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();


                // *** BLOQUE 66 *** //

                // DFKai-SB (TrueType) //
                component_Removed = "DFKai-SB (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                // Takes over the Fonts key and removes the DFKai-SB (TrueType) value. The hyphen
                // and parentheses stay inside the quoted /V argument.
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                                                         @"\SetACL.exe -on """ + folder_Removed +
                                                         @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ +
                                                         component_Removed + @"""";
                Remove_Process.Start();


                // Waits for the value deletion, the last command this method starts.
                Remove_Process.WaitForExit();
                // Releases the finished process handle at the end of the last method in this file.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                String errorMessage = "" + ex.Message + "";
                // Reports the failure. The progress line below still runs with totalCompo.
                RemoverApply_Error();
            }
            //******** LINEA DE PROGRESO ********//
            bGW_RemoverApply.ReportProgress(totalCompo);
        }


        #endregion


        #endregion
    }
}
