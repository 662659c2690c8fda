/*
 * Strips the DirectX Diagnostic Tool from the Windows image mounted at WR8_MountFolder. Each
 * removal is one command line handed to Remove_Process: a FOR /F loop lists matching component
 * folders, manifest files, binaries or registry keys, runs SetACL on each to give the built-in
 * Administrators group ownership and full control, then deletes it. component_Removed and
 * folder_Removed are shared form fields rewritten before each command, so every Start depends on
 * the assignments just above it. Progress is reported through bGW_RemoverApply after all groups,
 * whether or not an exception occurred.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        private void RemoveMultimedia_DirectXDiagnosticTool()
        {
            string location = null;
            Exception e = null;
            try
            {
                component_Removed = "windows-d..x-directxdiagnostic";
                folder_Removed = @"Windows\WinSxS";
                // DIR /A:D /B /S prints the full path of every directory below WinSxS, findstr /C:
                // keeps those containing the component string as a literal substring, and tokens=*
                // hands each whole line, spaces included, to %X. S-1-5-32-544 is the well-known
                // Administrators SID; -rec cont_obj carries ownership and the full-control entry
                // through the folder's whole tree before RD /S /Q removes it.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // No wait follows Start, so this command may still be running while the next one
                // is built and launched; the instance then tracks only the newest process.
                Remove_Process.Start();
                folder_Removed = @"Windows\WinSxS\Manifests";
                // WHERE /r searches Manifests recursively for file names containing the component
                // string anywhere; DEL /A:A deletes only matches that have the archive attribute
                // set.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY with /K /F searches key names only, so values that merely contain the
                // string are not matched; -ot reg makes SetACL treat %X as a registry key path.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // The same folder, manifest and registry steps are repeated for the resource
                // packages.
                component_Removed = "windows-d..iagnostic.resources";
                folder_Removed = @"Windows\WinSxS";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // WaitForExit waits only on the process started last before the binaries are
                // removed.
                Remove_Process.WaitForExit();

                // The pattern matches any file with this text in its name under System32 and then
                // SysWOW64, including files in their subfolders.
                component_Removed = "dxdiag";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // All of Classes is searched for key names containing this GUID text, then for
                // DxDiag.DxDiag; REG DELETE /F removes each matching key without asking for
                // confirmation.
                component_Removed = "A65B8071-3BFE-4213-9A5B-491DA4461CA7";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                component_Removed = "DxDiag.DxDiag";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close frees the Process resources; an exception raised earlier skips it.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // Any failure while building or starting a command lands here.
                e = ex;
                location = "" + e.Message + "";
                // After the error handler returns, the method still reaches the progress report.
                RemoverApply_Error();
            }
            // Runs after success or failure, so progress advances to totalCompo either way.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
