/*
 * Strips two driver components, matched by the text "wdma_usb" and "usbvideo", out of the folder
 * tree under WR8_MountFolder and out of one registry key, and routes a font choice read from XML
 * to one of the RemoveFonts_ methods. Each driver method sets the shared fields component_Removed
 * and folder_Removed, then reuses the shared Remove_Process for seven commands. Before every Start
 * it rewrites StartInfo.Arguments, and it waits for each command to end before building the next.
 * Each command lists matches, takes ownership and grants full control with SetACL.exe from
 * Folder_Apps, then deletes them. Both driver methods end by reporting totalCompo through
 * bGW_RemoverApply, whether or not a step threw.
 */
#pragma warning disable 1591

using System;

namespace BelraTro
{
    partial class Form_Remover_Apply
    {
        #region Remove Drivers: USB Audio
        /// <summary>
        /// Runs seven search-and-delete passes for "wdma_usb" in a fixed order: two directory
        /// passes (FileRepository, WinSxS), then four file passes (Inf, Drivers, DriverStore,
        /// WinSxS\Manifests), then one registry pass. An exception from any Start or WaitForExit
        /// skips the remaining passes, goes to RemoverApply_Error, and still falls through to the
        /// progress report.
        /// </summary>
        private void RemoveDrivers_USBAudio()
        {
            string message = null;
            Exception exception = null;
            try
            {
                // Set before any command string is built, because every pass below concatenates
                // component_Removed into its filter. The match is a plain substring, so longer
                // names that contain "wdma_usb" are removed too.
                component_Removed = "wdma_usb";

                // Remove
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

                // DIR /A:D /B /S prints the full path of every directory beneath the target, and
                // findstr /C: keeps lines that contain the component text as a literal,
                // case-sensitive substring anywhere in that path. The pipe is written ^| so it
                // belongs to the inner command run by FOR /F. "tokens=* delims= " hands each whole
                // line, embedded spaces included, to %X. For each path, SetACL sets the owner to
                // the SID S-1-5-32-544 and then adds a full-control ACE. Both calls use -rec
                // cont_obj so they cover everything under the folder, and RD /S /Q then removes
                // the tree.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start reuses one Process object for every pass. WaitForExit blocks this thread
                // until the command ends, so passes run strictly one after another and a new
                // Arguments value never overlaps a running command.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same directory pass over WinSxS. With /S it also walks WinSxS\Manifests, but
                // /A:D restricts the output to directories, which is why matching manifest files
                // get their own file pass further down.
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\Inf";
                // File pass: WHERE /r searches Inf recursively for names matching *wdma_usb* and
                // prints each full path. A file named like wdma_usb.inf under Inf would be listed,
                // have its owner and ACE changed, and then be deleted. DEL /F forces read-only
                // files, /Q skips the prompt, and /A:A limits the delete to files with the archive
                // attribute set.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\Drivers";
                // Same WHERE-based file deletion, now over System32\Drivers. Only files are
                // matched here, so a folder whose name contains the text is left in place.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\DriverStore";
                // DriverStore file pass. Matching FileRepository folders were already deleted by
                // the first pass, so their contents no longer show up here. This pass picks up
                // matching files elsewhere under DriverStore.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\WinSxS\\Manifests";
                // Runs after the WinSxS directory pass, so only manifest files whose own names
                // contain the component text remain to be matched.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Unlike the file passes, this path is not prefixed with WR8_MountFolder; it names
                // a key under HKLM\WR8_Software. That key must exist when this runs, or REG QUERY
                // lists nothing to delete.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F "*wdma_usb*" searches subkey names only, not values or data,
                // beneath Winners and prints full key paths. Each key goes through SetACL with -ot
                // reg, owner first and then full control, and REG DELETE /F removes the key and
                // its subkeys without prompting.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Releases the resources of the last run. RemoveDrivers_USBVideo later calls Start
                // on this same object with new Arguments. When an earlier pass throws, this line
                // is skipped.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // The error path keeps the exception and its text in locals and hands control to
                // RemoverApply_Error. Nothing is rethrown, so execution continues to the progress
                // report.
                exception = ex;
                message = "" + exception.Message + "";
                this.RemoverApply_Error();
            }

            // Reached on both the success and the error path. It always passes totalCompo rather
            // than a per-step count, so the reported value is whatever totalCompo holds at this
            // moment.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        #endregion

        #region Remove Drivers: USB Video
        /// <summary>
        /// Same seven passes as RemoveDrivers_USBAudio, in the same order, with only the component
        /// text changed to "usbvideo". The command strings are duplicated rather than shared, so an
        /// edit to one pass must be made in both methods.
        /// </summary>
        private void RemoveDrivers_USBVideo()
        {
            string message = null;
            Exception exception = null;
            try
            {
                // Every pass below filters on this text. In the two directory passes findstr /C:
                // compares case-sensitively, so a folder spelled "USBVideo" would not be matched
                // there.
                component_Removed = "usbvideo";

                // Remove
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // FileRepository directory pass for "usbvideo". The & separators run each step
                // regardless of the previous one's result, so RD still runs if SetACL fails, and
                // -silent keeps SetACL from printing.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\WinSxS";
                // WinSxS directory pass. Together with the pass above, it removes matching folders
                // from both stores before any file pass starts.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\Inf";
                // Inf file pass. %X receives one full path per line that WHERE prints, and DEL
                // /A:A removes only those files that have the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\Drivers";
                // System32\Drivers file pass, matching *usbvideo* anywhere in the file name at any
                // depth under that folder.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\DriverStore";
                // DriverStore file pass. Files inside FileRepository folders deleted by the first
                // pass are already gone, so only other matching files are found.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\WinSxS\\Manifests";
                // WinSxS\Manifests file pass. These files are reached here because the earlier
                // WinSxS pass deletes only directories.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The registry path is used as-is, with no mount-folder prefix, and the key must
                // exist under HKLM\WR8_Software for the query to return any keys.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Registry pass: matching subkey names under Winners get owner and full-control
                // changes with -ot reg, and then REG DELETE /F removes them.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Releases the last run's resources. It is skipped if any pass above threw.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // As in the audio method, the exception is not rethrown; RemoverApply_Error is
                // called and the progress report below still runs.
                exception = ex;
                message = "" + exception.Message + "";
                this.RemoverApply_Error();
            }

            // Reports totalCompo whatever the outcome, matching the audio method.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        #endregion

        #region Element_RemoveFonts
        /// <summary>
        /// Chooses a font removal routine from the text of attribute index 1, the second attribute
        /// counting from zero, of Xml_Temp_BelraTro_List.Item(i). Each of the 110 tests is a
        /// separate if with no else, so all of them are evaluated. The text must equal a label
        /// exactly, including case, spaces and punctuation. The labels are distinct, so at most one
        /// routine runs, and text that matches no label runs none.
        /// </summary>
        private void Element_RemoveFonts()
        {
            // If the element has fewer than two attributes, Item(1) returns null and reading
            // InnerText throws before any routine is called.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Static Cache for Windows Fonts") { this.RemoveFonts_StaticCacheforWindowsFonts(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Boot Fonts") { this.RemoveFonts_BootFonts(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Aharoni Bold") { this.RemoveFonts_AharoniBold(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Aldhabi") { this.RemoveFonts_Aldhabi(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Andalus") { this.RemoveFonts_Andalus(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Angsana") { this.RemoveFonts_Angsana(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Aparajita") { this.RemoveFonts_Aparajita(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Arabic Typesetting") { this.RemoveFonts_ArabicTypesetting(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Batang") { this.RemoveFonts_Batang(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Browallia") { this.RemoveFonts_Browallia(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Calibri") { this.RemoveFonts_Calibri(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cambria") { this.RemoveFonts_Cambria(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Candara") { this.RemoveFonts_Candara(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Consolas") { this.RemoveFonts_Consolas(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Constantia") { this.RemoveFonts_Constantia(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Corbel") { this.RemoveFonts_Corbel(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cordia") { this.RemoveFonts_Cordia(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Courier New") { this.RemoveFonts_CourierNew(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "DaunPenh") { this.RemoveFonts_DaunPenh(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "David") { this.RemoveFonts_David(); }
            // The label keeps its hyphen ("DFKai-SB") while the method name drops it, so search by
            // the label text when matching XML to code.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "DFKai-SB") { this.RemoveFonts_DFKaiSB(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "DilleniaUPC") { this.RemoveFonts_DilleniaUPC(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "DokChampa") { this.RemoveFonts_DokChampa(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Ebrima") { this.RemoveFonts_Ebrima(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Estrangelo Edessa") { this.RemoveFonts_EstrangeloEdessa(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Eucrosia") { this.RemoveFonts_Eucrosia(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Euphemia") { this.RemoveFonts_Euphemia(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "FangSong") { this.RemoveFonts_FangSong(); }
            // The four Fixedsys labels are compared as whole strings, so each selects only its own
            // routine and none of them triggers the others.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Fixedsys Normal") { this.RemoveFonts_FixedsysNormal(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Fixedsys OEM") { this.RemoveFonts_FixedsysOEM(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Fixedsys System") { this.RemoveFonts_FixedsysSystem(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Fixedsys Terminal") { this.RemoveFonts_FixedsysTerminal(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Franklin Gothic") { this.RemoveFonts_FranklinGothic(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "FrankRuehl") { this.RemoveFonts_FrankRuehl(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "FreesiaUPC") { this.RemoveFonts_FreesiaUPC(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Gabriola") { this.RemoveFonts_Gabriola(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Gadugi") { this.RemoveFonts_Gadugi(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Gautami") { this.RemoveFonts_Gautami(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Georgia") { this.RemoveFonts_Georgia(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Gisha") { this.RemoveFonts_Gisha(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Gulim") { this.RemoveFonts_Gulim(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Impact") { this.RemoveFonts_Impact(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Iris") { this.RemoveFonts_Iris(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Iskoola Pota") { this.RemoveFonts_IskoolaPota(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Jasmine") { this.RemoveFonts_Jasmine(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Javanese Text") { this.RemoveFonts_JavaneseText(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "KaiTi") { this.RemoveFonts_KaiTi(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Kalinga") { this.RemoveFonts_Kalinga(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Kartika") { this.RemoveFonts_Kartika(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Khmer UI") { this.RemoveFonts_KhmerUI(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Kodchiang") { this.RemoveFonts_Kodchiang(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Kokila") { this.RemoveFonts_Kokila(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Lao UI") { this.RemoveFonts_LaoUI(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Latha") { this.RemoveFonts_Latha(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Leelawadee") { this.RemoveFonts_Leelawadee(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Levenim") { this.RemoveFonts_Levenim(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Lily") { this.RemoveFonts_Lily(); }
            // "Lucida Console" and "Lucida Sans Unicode" are separate labels. Selecting one does
            // not run the other's routine.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Lucida Console") { this.RemoveFonts_LucidaConsole(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Lucida Sans Unicode") { this.RemoveFonts_LucidaSansUnicode(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Malgun Gothic") { this.RemoveFonts_MalgunGothic(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Mangal") { this.RemoveFonts_Mangal(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Marlett") { this.RemoveFonts_Marlett(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Meiryo") { this.RemoveFonts_Meiryo(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Microsoft Himalaya") { this.RemoveFonts_MicrosoftHimalaya(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Microsoft JhengHei") { this.RemoveFonts_MicrosoftJhengHei(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Microsoft New Tai Lue") { this.RemoveFonts_MicrosoftNewTaiLue(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Microsoft PhagsPa") { this.RemoveFonts_MicrosoftPhagsPa(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Microsoft Sans Serif") { this.RemoveFonts_MicrosoftSansSerif(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Microsoft Tai Le") { this.RemoveFonts_MicrosoftTaiLe(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Microsoft Uighur") { this.RemoveFonts_MicrosoftUighur(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Microsoft YaHei") { this.RemoveFonts_MicrosoftYaHei(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Microsoft Yi Baiti") { this.RemoveFonts_MicrosoftYiBaiti(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "MingLiU") { this.RemoveFonts_MingLiU(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Miriam") { this.RemoveFonts_Miriam(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Mongolian Baiti") { this.RemoveFonts_MongolianBaiti(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "MoolBoran") { this.RemoveFonts_MoolBoran(); }
            // "MS Gothic" and "MS Mincho" each map to a single routine. A label such as "MS Gothic
            // Bold" would match nothing here.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "MS Gothic") { this.RemoveFonts_MSGothic(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "MS Mincho") { this.RemoveFonts_MSMincho(); }
            // The whole phrase "MS Serif and Sans Serif" is one label calling one routine, so the
            // XML must carry it verbatim.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "MS Serif and Sans Serif") { this.RemoveFonts_MSSerifandSansSerif(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "MV Boli") { this.RemoveFonts_MVBoli(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Myanmar Text") { this.RemoveFonts_MyanmarText(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Narkisim") { this.RemoveFonts_Narkisim(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Nirmala UI") { this.RemoveFonts_NirmalaUI(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Nyala") { this.RemoveFonts_Nyala(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Palatino Linotype") { this.RemoveFonts_PalatinoLinotype(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Plantagenet Cherokee") { this.RemoveFonts_PlantagenetCherokee(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Raavi") { this.RemoveFonts_Raavi(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Rod") { this.RemoveFonts_Rod(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Sakkal Majalla") { this.RemoveFonts_SakkalMajalla(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Shonar Bangla") { this.RemoveFonts_ShonarBangla(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Shruti") { this.RemoveFonts_Shruti(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "SimHei") { this.RemoveFonts_SimHei(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Simplified Arabic") { this.RemoveFonts_SimplifiedArabic(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "SimSun") { this.RemoveFonts_SimSun(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Sitka") { this.RemoveFonts_Sitka(); }
            // "Small Fonts" is compared like any other label; trailing or doubled spaces in the
            // XML text would make it miss.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Small Fonts") { this.RemoveFonts_SmallFonts(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Sylfaen") { this.RemoveFonts_Sylfaen(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Symbol") { this.RemoveFonts_Symbol(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Traditional Arabic") { this.RemoveFonts_TraditionalArabic(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Tunga") { this.RemoveFonts_Tunga(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Urdu Typesetting") { this.RemoveFonts_UrduTypesetting(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Utsaah") { this.RemoveFonts_Utsaah(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Vani") { this.RemoveFonts_Vani(); }
            // This label contains parentheses and commas, which must appear in the XML exactly as
            // written here for the routine to run.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Vector (Modern, Roman and Script)") { this.RemoveFonts_VectorModernRomanandScript(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Vijaya") { this.RemoveFonts_Vijaya(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Vrinda") { this.RemoveFonts_Vrinda(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Webdings") { this.RemoveFonts_Webdings(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Wingdings") { this.RemoveFonts_Wingdings(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Yu Gothic") { this.RemoveFonts_YuGothic(); }
            // Last test. Adding a label needs both a new if here and a matching RemoveFonts_
            // method, and the label must equal the attribute text exactly.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Yumin") { this.RemoveFonts_Yumin(); }
        }
        #endregion
    }
}

#pragma warning restore 1591
