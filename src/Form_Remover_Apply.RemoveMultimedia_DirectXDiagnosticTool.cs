/*
 * Strips the DirectX Diagnostic Tool out of the Windows image under WR8_MountFolder by running a
 * series of cmd.exe FOR loops through the shared Remove_Process. Each loop lists matching folders,
 * files or registry keys, then calls SetACL to make the Administrators group (SID S-1-5-32-544)
 * owner with full control before deleting each match. The steps run strictly one after another,
 * since each reassigns StartInfo.Arguments on the same process object and waits for the previous
 * run to exit. component_Removed holds the name pattern and folder_Removed the search root; both
 * fields are overwritten step by step.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        void RemoveMultimedia_DirectXDiagnosticTool()
        {
            string Error_Message = null;
            Exception ExErr = null;

            try {
                // This pattern drives the next three steps: winsxs folders, Manifests files and
                // SideBySide Winners keys.
                component_Removed = "windows-d..x-directxdiagnostic";
                folder_Removed = @"Windows\winsxs";

                // A single % is enough for %X because cmd /C runs the text directly, not from a
                // batch file. With tokens=* each whole output line becomes %X. The pipe is escaped
                // as ^| so it runs inside the quoted DIR command rather than splitting the outer
                // FOR. As an example, DIR /A:D /B /S "<mount>\Windows\winsxs" | findstr
                // /C:"windows-d..x-directxdiagnostic" yields full folder paths. findstr /C:
                // matches the dots literally.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                    + WR8_MountFolder
                    + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + @"RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // Start() does not wait for the loop to finish, so WaitForExit follows each Start.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Manifests are single files, so this step searches file names with WHERE instead
                // of listing folders.
                folder_Removed = @"Windows\winsxs\Manifests";

                // WHERE /r searches recursively for "*pattern*" and prints full paths. DEL /A:A
                // only selects files that have the archive attribute set.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder
                    + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // folder_Removed is reused here as a registry path, not a folder. It is used as
                // is, without WR8_MountFolder.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // REG QUERY /S /K /F matches key names only, at any depth. SetACL switches to -ot
                // reg so ownership and the ACE apply to keys rather than files.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                    + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The language resource packages get the same three steps: folders, manifests,
                // then Winners keys.
                component_Removed = "windows-d..iagnostic.resources";
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
                    + WR8_MountFolder
                    + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + @"RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder
                    + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                    + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Any file under System32 whose name contains dxdiag is taken, including matches
                // in subfolders.
                component_Removed = "dxdiag";
                folder_Removed = @"Windows\System32";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder
                    + "\\" + folder_Removed + "\"" + " \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // SysWOW64 gets the same file search with the same pattern.
                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder
                    + "\\" + folder_Removed + "\"" + " \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This key-name search under Classes uses the same SetACL-then-REG DELETE sequence
                // as the Winners steps.
                component_Removed = "A65B8071-3BFE-4213-9A5B-491DA4461CA7";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                    + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The match is a substring (*DxDiag.DxDiag*), so any key whose name contains it is
                // deleted as well.
                component_Removed = "DxDiag.DxDiag";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
                    + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
                    + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close is reached only when no step threw.
                Remove_Process.Close();
            }
            catch (Exception ex) {
                // Only an exception from the .NET calls lands here, for example from Start. A
                // failing SetACL, DEL or REG command inside cmd does not throw, because exit codes
                // are never read. Any steps after the throwing one are skipped.
                ExErr = ex;
                Error_Message = "" + ExErr.Message + "";
                RemoverApply_Error();
            }
            // Progress is reported whether or not an exception occurred.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
