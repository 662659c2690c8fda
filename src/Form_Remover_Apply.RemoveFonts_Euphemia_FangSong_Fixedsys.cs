/*
 * Strips individual fonts out of a Windows image mounted at WR8_MountFolder by running a fixed
 * series of command lines through the shared Remove_Process, one method per font or font family.
 * Each method deletes matching component-store folders under Windows\winsxs, then matching
 * manifest files, then matching keys under SideBySide\Winners in the registry tree at
 * HKEY_LOCAL_MACHINE\WR8_Software. It then deletes font files in Windows\Fonts and, for some
 * fonts, named values in the Fonts or FontSubstitutes keys. Before each deletion SetACL from
 * Folder_Apps makes the built-in Administrators group (S-1-5-32-544) owner with full access. The
 * methods share the fields component_Removed and folder_Removed, which must be set before each
 * Arguments string is built, and every Start is followed by WaitForExit so steps never overlap.
 */
using System;
using System.Diagnostics.Tracing;
using System.DirectoryServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        // Remover Apply - Remove Fonts - Euphemia //

        private void RemoveFonts_Euphemia()
        {
            string exceptionstring = null;
            Exception exceptionobj = default(Exception);
            // Everything up to Close sits in one try, so an exception from Start, WaitForExit or
            // Close stops all later steps of this method.
            try
            {
                // The component-store name is matched as a literal substring, so any winsxs folder
                // or manifest whose name contains windows-font-truetype-euphemia is removed,
                // whatever text surrounds it.
                component_Removed = "windows-font-truetype-euphemia";
                // This is relative to the mount point: the command below prefixes WR8_MountFolder
                // and a backslash, so a mount folder of D:\Mount gives D:\Mount\Windows\winsxs.
                folder_Removed = @"Windows\winsxs";
                // FOR /F with tokens=* and an empty delims hands each output line whole to %X, so
                // paths with spaces stay intact. DIR /A:D /B /S lists every subfolder as a bare
                // full path, and ^| escapes the pipe so findstr runs inside the FOR's command
                // instead of splitting the outer line. Here one SetACL call carries both the owner
                // and the ACE action, recursing into containers and objects. Because & chains
                // commands unconditionally, RD runs even if SetACL reports an error.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start does not wait, so WaitForExit holds the manifest and Winners passes until
                // this pass has finished.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The DIR pass above matched folders only, so manifest files inside this subfolder
                // need their own file search; component_Removed keeps the same value.
                folder_Removed = @"Windows\winsxs\Manifests";
                // WHERE /r walks the folder tree and prints each file whose name fits the *name*
                // wildcard. Ownership and the ACE are set in two separate SetACL calls. DEL /F
                // also removes read-only files, while /A:A limits deletion to files that carry the
                // archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is a registry path, so no mount prefix is added; it points under
                // HKEY_LOCAL_MACHINE\WR8_Software rather than the running system's own SOFTWARE
                // key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY with /S /K /F and the *name* pattern searches key names only,
                // recursively, and each full key path it prints becomes %X. SetACL is run with -ot
                // reg instead of -ot file, and REG DELETE /F then removes that key and its subkeys
                // without a prompt.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This waits for the Winners pass, the process started last. It is the
                // barrier between the component-store phase and the font-file phase.
                Remove_Process.WaitForExit();
                // From here the filter is the font file name stem, which differs from the
                // component-store name, so component_Removed must be reassigned before the Fonts
                // command is built.
                component_Removed = "euphemia";
                folder_Removed = @"Windows\Fonts";
                // The pattern *euphemia* catches every file under Windows\Fonts whose name
                // contains that text, whatever its extension, in one pass.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // component_Removed now holds a registry value name with spaces and parentheses;
                // the command wraps it in quotes so REG DELETE receives it as one argument.
                component_Removed = "Euphemia (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                // No FOR loop here: SetACL acts directly on the whole Fonts key, recursing through
                // subkeys, and REG DELETE /V then removes only the one named value, leaving the
                // key and its other values in place.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close releases the resources held by Remove_Process once the last registry step
                // has exited.
                Remove_Process.Close();
            }
            catch (Exception exceptionthrown)
            {
                exceptionobj = exceptionthrown;
                exceptionstring = exceptionstring + exceptionobj.Message + "";
                // Any exception from Start, WaitForExit or Close lands here; its message is
                // appended to the local exceptionstring, RemoverApply_Error is called, and
                // execution continues after the catch.
                RemoverApply_Error();
            }

            // This call is outside the try, so the worker reports progress with totalCompo exactly
            // once per call, whether the steps all ran or an exception was handled.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }



        // Remover Apply - Remove Fonts - Fangsong //

        private void RemoveFonts_FangSong()
        {
            string exceptionstring = null;
            Exception exceptionobj = default(Exception);
            try
            {
                // Same sequence as the Euphemia method, with a different component name; the
                // winsxs, Manifests and Winners passes all filter on this value.
                component_Removed = "windows-font-truetype-simfang";
                folder_Removed = @"Windows\winsxs";
                // /C makes the shell exit once the FOR loop has finished, which is what lets the
                // WaitForExit below return.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The stem used in Windows\Fonts is shorter than the component name, so *simfang*
                // matches files whose names contain it, regardless of extension.
                component_Removed = "simfang";
                folder_Removed = @"Windows\Fonts";
                // Same WHERE, SetACL and DEL chain as the Euphemia Fonts pass; only the stem in
                // component_Removed differs.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // These two registry steps run one after another, and both change the owner and
                // access of a whole key.
                component_Removed = "FangSong (TrueType)";
                // This is the same Fonts key the Euphemia method edits; only the value named
                // FangSong (TrueType) is deleted from it.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // A second registry value is removed by name, this time from FontSubstitutes
                // rather than Fonts, so both fields change before the command is built.
                component_Removed = "FangSong_GB2312";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontSubstitutes";
                // SetACL runs against the whole FontSubstitutes key before the delete, with the
                // same recursive owner and ACE change used for Fonts.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Reached only after the FontSubstitutes delete has exited.
                Remove_Process.Close();
            }
            catch (Exception exceptionthrown)
            {
                exceptionobj = exceptionthrown;
                exceptionstring = exceptionstring + exceptionobj.Message + "";
                // As in the other font methods, the remaining commands are skipped and
                // RemoverApply_Error runs.
                RemoverApply_Error();
            }

            // Progress is reported once here, after the try/catch, for both outcomes.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }



        // Remover Apply - Remove Fonts - Fixedsys (Normal) //

        private void RemoveFonts_FixedsysNormal()
        {
            string exceptionstring = null;
            Exception exceptionobj = default(Exception);
            try
            {
                // Bitmap font component name; the three component-store passes use it before the
                // filter switches to file name stems.
                component_Removed = "windows-font-bitmap-fixed";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // 85f is matched as a prefix only: the pattern below is 85f* with no leading
                // asterisk, so a file named 85f-example matches while one named x85f does not.
                component_Removed = "85f";
                folder_Removed = @"Windows\Fonts";
                // The wildcard is built as "85f*" here, unlike the "*name*" form used elsewhere;
                // changing this quoting changes which files are matched.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // 8514f and vgaf below use the *name* substring form, so they match their stem
                // anywhere in a file name.
                component_Removed = "8514f";
                folder_Removed = @"Windows\Fonts";
                // Each Fonts pass is waited for, so the three run one after another.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // folder_Removed is set again to the same Windows\Fonts value; each command reads
                // the field afresh when its string is built.
                component_Removed = "vgaf";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close is reached once the vgaf pass has exited.
                Remove_Process.Close();
            }
            catch (Exception exceptionthrown)
            {
                exceptionobj = exceptionthrown;
                exceptionstring = exceptionstring + exceptionobj.Message + "";
                // An exception at any pass leaves the later Fonts passes unrun before
                // RemoverApply_Error is called.
                RemoverApply_Error();
            }

            // Progress with totalCompo is reported once, after the try/catch, whether or not a
            // step threw.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }



        // Remover Apply - Remove Fonts - Fixedsys (OEM) //

        private void RemoveFonts_FixedsysOEM()
        {
            string exceptionstring = null;
            Exception exceptionobj = default(Exception);
            try
            {
                // Component name for this bitmap font group; the first three passes mirror the
                // other methods.
                component_Removed = "windows-font-bitmap-oem";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Three prefix passes follow, each built as name* with no leading asterisk:
                // 8514o*, 85775* and 85855*.
                component_Removed = "8514o";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // In prefix form, 85775* matches a file whose name begins with 85775 but not one
                // where 85775 appears later in the name.
                component_Removed = "85775";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Same prefix form as the pass above, now with the 85855 stem.
                component_Removed = "85855";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // 8514o runs a second time, now as *8514o*, which also catches names that contain
                // it after other text; files the prefix pass already removed are simply not found
                // again.
                component_Removed = "8514o";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // This waits for the last 8514o pass before the vga passes start. The three prefix
                // passes before it were each waited on.
                Remove_Process.WaitForExit();
                // The vga passes use the substring form, so *vga7* matches vga7 anywhere in a file
                // name.
                component_Removed = "vga7";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "vga8";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "vga9";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the last file pass of this method; Close follows once it has exited.
                component_Removed = "vgao";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception exceptionthrown)
            {
                exceptionobj = exceptionthrown;
                exceptionstring = exceptionstring + exceptionobj.Message + "";
                // Any exception skips the remaining passes; the message goes into the local string
                // and RemoverApply_Error is called.
                RemoverApply_Error();
            }

            // Reported after the try/catch, so it runs on both the success and the exception path.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }



        // Remover Apply - Remove Fonts - Fixedsys (System) //

        private void RemoveFonts_FixedsysSystem()
        {
            string exceptionstring = null;
            Exception exceptionobj = default(Exception);
            try
            {
                // System bitmap font component; the winsxs, Manifests and Winners passes filter on
                // it.
                component_Removed = "windows-font-bitmap-system";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Unlike the prefix passes in the Fixedsys Normal and OEM methods, every Fonts
                // pass here uses the *name* substring form, so 85s matches anywhere in a file
                // name, not only at its start.
                component_Removed = "85s";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Names containing 8514s do not necessarily contain 85s, so this pass catches
                // files the *85s* pass above does not.
                component_Removed = "8514s";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // *vgas* is the last file pattern of this method, run after the two pattern passes
                // above have exited.
                component_Removed = "vgas";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close releases the process once the vgas pass has finished.
                Remove_Process.Close();
            }
            catch (Exception exceptionthrown)
            {
                exceptionobj = exceptionthrown;
                exceptionstring = exceptionstring + exceptionobj.Message + "";
                // Same handling as the other font methods: later passes are skipped and
                // RemoverApply_Error runs.
                RemoverApply_Error();
            }

            // One progress report per call with totalCompo, whichever path was taken.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
