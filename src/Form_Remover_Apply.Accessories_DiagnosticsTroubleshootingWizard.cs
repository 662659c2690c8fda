/*
 * Strips the diagnostics troubleshooting tool from a mounted Windows image by running a series of
 * command lines through the shared Remove_Process. Each step sets component_Removed and
 * folder_Removed, then builds a FOR /F loop that lists matching folders, files or registry keys
 * under WR8_MountFolder or an HKLM key. For each match it runs SetACL from Folder_Apps to give the
 * Administrators group (S-1-5-32-544) ownership and full control, then deletes it. Component store
 * folders and manifests go first, then System32 and SysWOW64 files, then file-type and policy
 * registry keys; errors go to RemoverApply_Error and progress is reported either way.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        private void RemoveAccessories_DiagnosticsTroubleshootingWizard()
        {
            string errorMessage = null;

            Exception ex = null;
            try
            {
                // These are class fields, not locals, so if a Start call throws they still name
                // the step that was running when the exception reached the catch block.
                component_Removed = "windows-msdt";
                folder_Removed = "Windows\\winsxs";
                // DIR /A:D /B /S lists every subfolder under winsxs as a bare full path, and
                // findstr /C: keeps only paths containing the literal text; the pipe is escaped
                // with ^ so it belongs to the inner command and not to the FOR itself. tokens=*
                // with empty delims hands the whole line, spaces included, to %X.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" "
                    + "^| findstr /C:" + "\"" + component_Removed + "\"" + "') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:" + "S-1-5-32-544" + "\" -rec cont_obj -silent & "
                    + "" + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:" + "S-1-5-32-544" + ";p:full\" -rec cont_obj -silent & "
                    + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // Manifests holds files, not folders, so this step matches file names with WHERE
                // /r and deletes them with DEL. For example, the pattern becomes "*windows-msdt*",
                // so any manifest whose name contains windows-msdt is matched.
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" "
                    + "\"*" + component_Removed + "*\"" + "') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:" + "S-1-5-32-544" + "\" -rec cont_obj -silent & "
                    + "" + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:" + "S-1-5-32-544" + ";p:full\" -rec cont_obj -silent & "
                    + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // REG QUERY /S /K /F searches subkey names only, recursively, for the wildcard
                // pattern, and each full key path it prints becomes %X. If the WR8_Software key is
                // absent, the query prints nothing on standard output and the loop body never
                // runs.
                folder_Removed = "HKLM" + "\\" + "WR8_Software" + "\\" + "Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:" + "S-1-5-32-544" + "\" -rec cont_obj -silent & "
                    + "" + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:" + "S-1-5-32-544" + ";p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // WaitForExit waits only for the process most recently started, so the registry
                // step must finish before the System32 search begins.
                Remove_Process.WaitForExit();

                // The trailing dot narrows the match to names that start with msdt followed by an
                // extension, so the pattern "*msdt.*" matches msdt.exe but not a name where msdt
                // is followed directly by other letters.
                component_Removed = "msdt" + ".";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" "
                    + "\"*" + component_Removed + "*\"" + "') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:" + "S-1-5-32-544" + "\" -rec cont_obj -silent & "
                    + "" + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:" + "S-1-5-32-544" + ";p:full\" -rec cont_obj -silent & "
                    + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // The same msdt. pattern is repeated for the 32-bit system folder, with
                // component_Removed left unchanged from the System32 step.
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" "
                    + "\"*" + component_Removed + "*\"" + "') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:" + "S-1-5-32-544" + "\" -rec cont_obj -silent & "
                    + "" + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:" + "S-1-5-32-544" + ";p:full\" -rec cont_obj -silent & "
                    + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Each file extension and ProgID under Classes gets its own query, start and wait,
                // so the deletions run one after another and never overlap.
                component_Removed = ".diagpkg";
                folder_Removed = "HKLM" + "\\" + "WR8_Software" + "\\" + "Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:" + "S-1-5-32-544" + "\" -rec cont_obj -silent & "
                    + "" + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:" + "S-1-5-32-544" + ";p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The pattern is a wildcard substring, so any Classes key whose name contains this
                // text is removed, including subkeys deeper in the tree because of /S.
                component_Removed = "Diagnostic.Document";
                folder_Removed = "HKLM" + "\\" + "WR8_Software" + "\\" + "Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:" + "S-1-5-32-544" + "\" -rec cont_obj -silent & "
                    + "" + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:" + "S-1-5-32-544" + ";p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = ".diagcfg";
                folder_Removed = "HKLM" + "\\" + "WR8_Software" + "\\" + "Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:" + "S-1-5-32-544" + "\" -rec cont_obj -silent & "
                    + "" + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:" + "S-1-5-32-544" + ";p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "Diagnostic.Config";
                folder_Removed = "HKLM" + "\\" + "WR8_Software" + "\\" + "Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:" + "S-1-5-32-544" + "\" -rec cont_obj -silent & "
                    + "" + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:" + "S-1-5-32-544" + ";p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = ".diagcab";
                folder_Removed = "HKLM" + "\\" + "WR8_Software" + "\\" + "Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:" + "S-1-5-32-544" + "\" -rec cont_obj -silent & "
                    + "" + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:" + "S-1-5-32-544" + ";p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "Diagnostic.Cabinet";
                folder_Removed = "HKLM" + "\\" + "WR8_Software" + "\\" + "Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:" + "S-1-5-32-544" + "\" -rec cont_obj -silent & "
                    + "" + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:" + "S-1-5-32-544" + ";p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Only keys under ElevationPolicy whose names contain this identifier are matched
                // and removed.
                component_Removed = "130c40f0-1bcb-4852-8b63-291cf90a600b";
                folder_Removed = "HKLM" + "\\" + "WR8_Software" + "\\" + "Microsoft\\Internet Explorer\\Low Rights\\ElevationPolicy";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:" + "S-1-5-32-544" + "\" -rec cont_obj -silent & "
                    + "" + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:" + "S-1-5-32-544" + ";p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This step deletes one fixed key with no search loop, using the long hive name in
                // place of HKLM. SetACL still runs first with -rec cont_obj, so ownership and full
                // control are applied to the key and everything beneath it before REG DELETE /F
                // removes it without prompting.
                folder_Removed = "HKEY_LOCAL_MACHINE" + "\\" + "WR8_Software" + "\\" + "Microsoft\\MSDE\\Support\\Microsoft";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:" + "S-1-5-32-544" + "\" -rec cont_obj -silent & "
                    + "" + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:" + "S-1-5-32-544" + ";p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close frees the resources held by the Process component after the last wait; it
                // is reached only if no earlier step threw.
                Remove_Process.Close();
            }
            catch (Exception ER)
            {
                // Any exception from building arguments, starting or waiting skips every later
                // step, so a failure partway leaves the earlier deletions in place.
                ex = ER;
                // errorMessage starts null, so it holds just this method's message.
                errorMessage = errorMessage + "" + ex.Message + "";
                // Called from inside the catch, so it runs only after a failure and after
                // errorMessage has been set.
                RemoverApply_Error();
            }
            // Runs after both success and failure, so the progress value is always reported once
            // per call of this method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
