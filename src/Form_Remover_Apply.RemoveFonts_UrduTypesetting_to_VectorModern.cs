/*
 * Removes chosen fonts from an offline Windows image mounted at WR8_MountFolder by running a
 * series of shell commands through the shared Remove_Process. Each method takes the same path: it
 * deletes the font's component folders under winsxs, its manifests under winsxs\Manifests and
 * matching keys under SideBySide\Winners in the branch loaded as HKEY_LOCAL_MACHINE\WR8_Software,
 * then the font files in Windows\Fonts and the font's value names under Windows
 * NT\CurrentVersion\Fonts. Before each delete, SetACL makes the built-in Administrators group
 * (S-1-5-32-544) owner and gives it full access. The fields component_Removed and folder_Removed
 * are overwritten step by step and read by the next argument string, so each assignment must come
 * before the string that uses it.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Urdu Typesetting: the winsxs, Manifests and Winners steps match the component text, the
        /// Fonts folder step matches "UrdType", and the registry step removes the regular and Bold
        /// value names one at a time.
        /// </summary>
        private void RemoveFonts_UrduTypesetting()
        {
            string ErrorDescr = null;
            Exception Err = null;
            //'Remove windows font truetype urdu typesetting from winsxs
            try
            {
                // findstr /C: takes this text as a literal string, so the two dots must appear as
                // dots in the path and are not read as pattern characters.
                component_Removed = "microsoft-windows-f..ype-urdutypesetting";
                // For file steps folder_Removed is relative and gets WR8_MountFolder put in front;
                // for registry steps the same field holds a full key path.
                folder_Removed = "Windows\\winsxs";
                // FOR /F runs DIR /A:D /B /S, which prints the full path of every folder under
                // winsxs, one per line; ^| escapes the pipe so findstr filters that listing inside
                // the IN clause instead of taking the output of the whole FOR. tokens=* with empty
                // delims keeps each whole line in %X, so paths with spaces survive. Each match
                // gets SetACL ownership and access, recursive over containers and objects, then RD
                // /S /Q removes the tree without prompting. %X has a single percent sign because
                // it runs through /C, not from a batch file.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start launches a new process with the current Arguments and returns at once, so
                // the next step's Arguments are built while this one may still be running.
                Remove_Process.Start();
                folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r searches the Manifests folder recursively for file names matching
                // *text*, for example "*microsoft-windows-f..ype-urdutypesetting*". For each hit,
                // one SetACL call sets the owner and a second grants access, then DEL /F /Q
                // deletes read-only files too, with no prompt; /A:A limits the delete to files
                // that carry the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                //'Remove registry keys for the components
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F "*text*" searches only key names, recursively under Winners,
                // and prints the full path of each match. The loop takes ownership of each key and
                // grants access with SetACL -ot reg, then REG DELETE /F removes that key and its
                // subkeys without asking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                //'Do wait before remove font entries from registry
                Remove_Process.WaitForExit();

                // The WaitForExit just above waits only for the process started last, the Winners
                // step; the winsxs and Manifests processes are not waited on one by one. The text
                // now changes from the component name to a file name fragment, so WHERE deletes
                // every file in Windows\Fonts whose name contains "UrdType".
                component_Removed = "UrdType";
                folder_Removed = "Windows\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                //  'remove from win nt currentversion fonts
                component_Removed = "Urdu Typesetting (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                // No FOR loop here: SetACL acts on the Fonts key itself, then REG DELETE /V
                // removes just the one value whose name is exactly component_Removed. If that
                // value is absent, only the child command fails; the exit code is never read, so
                // no exception reaches this method.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                // Each command string stands alone, so the Bold value repeats the same ownership
                // and access change on the same key before its own REG DELETE.
                component_Removed = "Urdu Typesetting Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                // Waits for the Bold delete, the last process started; the regular-value delete
                // before it is not waited on one by one.
                Remove_Process.WaitForExit();

                // Releases the resources Process holds; because it sits inside try, it runs only
                // when every step above went through without an exception.
                Remove_Process.Close();
            }
            catch (Exception Ex)
            {
                Err = Ex;
                ErrorDescr = "" + (Err.Message + "");
                // An exception from any step ends this font's sequence here, so the steps after it
                // are skipped before RemoverApply_Error is called.
                RemoverApply_Error();
            }

            // Runs after the try block on both success and a caught exception, so each font method
            // reports totalCompo exactly once through bGW_RemoverApply.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Utsaah follows the same order as Urdu Typesetting, with component text
        /// "windows-font-truetype-utsaah", file fragment "utsaah" and four value names: regular,
        /// Bold, Bold Italic and Italic.
        /// </summary>
        private void RemoveFonts_Utsaah()
        {
            string ErrorDescr = null;
            Exception Err = null;
            //'Remove windows font truetype utsaah from winsxs
            try
            {
                // findstr /C: matches anywhere in the path, so every winsxs folder whose path
                // contains this text is removed, whatever comes before or after it.
                component_Removed = "windows-font-truetype-utsaah";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                //'Remove registry keys for the components
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                //'Do wait before remove font entries from registry
                Remove_Process.WaitForExit();


                // "*utsaah*" matches every file in Windows\Fonts whose name holds this fragment,
                // so the bold and italic files go in the same pass as the regular one.
                component_Removed = "utsaah";
                folder_Removed = "Windows\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                //  'remove from win nt currentversion fonts
                component_Removed = "Utsaah (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                // REG DELETE /V takes one exact value name, so each style needs its own command:
                // Bold here, then Bold Italic and Italic below.
                component_Removed = "Utsaah Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                component_Removed = "Utsaah Bold Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                component_Removed = "Utsaah Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                // Waits only for the Italic delete; the Bold and Bold Italic deletes started
                // before it are not waited on one by one.
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception Ex)
            {
                Err = Ex;
                ErrorDescr = "" + (Err.Message + "");
                RemoverApply_Error();
            }

            // Reported whether the try block finished or the catch ran, as in the other font
            // methods.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }


        /// <summary>
        /// Vani uses the same order, with component text "windows-font-truetype-vani", file
        /// fragment "Vani" and the regular and Bold value names.
        /// </summary>
        private void RemoveFonts_Vani()
        {
            string ErrorDescr = null;
            Exception Err = null;
            //'Remove windows font truetype vani from winsxs
            try
            {
                component_Removed = "windows-font-truetype-vani";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                //'Remove registry keys for the components
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                //'Do wait before remove font entries from registry
                Remove_Process.WaitForExit();


                // "*Vani*" deletes any file in Windows\Fonts whose name contains this text,
                // covering the regular and bold files in one WHERE search.
                component_Removed = "Vani";
                folder_Removed = "Windows\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                //  'remove from win nt currentversion fonts
                component_Removed = "Vani (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                // Second of the two value deletes; its own copy of the SetACL calls is needed
                // because each Arguments string runs as a separate process.
                component_Removed = "Vani Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                // Waits for the Bold delete, the last process started, before Close.
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception Ex)
            {
                Err = Ex;
                ErrorDescr = "" + (Err.Message + "");
                RemoverApply_Error();
            }

            // Reported once per call, after success or after RemoverApply_Error.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Vector fonts: one winsxs match text, "windows-font-vector", covers all three fonts'
        /// components, then three WHERE searches in Windows\Fonts use "roman", "script" and
        /// "modern", and the registry step removes three value names that end in "(All res)".
        /// </summary>
        private void RemoveFonts_VectorModernRomanandScript()
        {
            string ErrorDescr = null;
            Exception Err = null;
            Err = null;
            try
            {

                // As a substring match this removes every winsxs folder whose path contains
                // "windows-font-vector", so all three vector fonts' component folders go in one
                // pass.
                component_Removed = "windows-font-vector";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows\\winsxs\\Manifests";
                // Reuses component_Removed from the folder step above; only folder_Removed
                // changes, so the manifest search looks for "*windows-font-vector*".
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                //'Remove registry keys for the components
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                //'Do wait before remove font entries from registry
                Remove_Process.WaitForExit();


                // "*roman*" matches every file in Windows\Fonts whose name contains "roman", not
                // only the vector font's file; the "script" and "modern" searches below reach just
                // as wide.
                component_Removed = "roman";
                folder_Removed = "Windows\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();


                // Same search and delete as the "roman" step; only the fragment differs.
                component_Removed = "script";
                folder_Removed = "Windows\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // Last of the three file searches; its process is the one the following
                // WaitForExit waits for.
                component_Removed = "modern";
                folder_Removed = "Windows\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // Waits for the "modern" search to finish before the registry values are touched;
                // the "roman" and "script" processes are not waited on one by one.
                Remove_Process.WaitForExit();


                // These value names end in "(All res)" instead of "(TrueType)", and REG DELETE /V
                // must match the name exactly, so the full text is spelled out.
                component_Removed = "Modern (All res)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                // Same key and commands as the Modern value; only the value name changes.
                component_Removed = "Roman (All res)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                // Third value delete; the wait below covers this process only.
                component_Removed = "Script (All res)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                // Waits for the Script value delete before Close releases the Process resources.
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception Ex)
            {
                Err = Ex;
                ErrorDescr = "" + (Err.Message + "");
                RemoverApply_Error();
            }

            // Reports totalCompo after the vector font steps finish or fail, matching the other
            // three methods.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
