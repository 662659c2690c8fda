/*
 * Strips Control Panel entries and their files from a mounted offline Windows image by running a
 * series of cmd.exe command lines through the shared Remove_Process object. Each method writes a
 * search term into component_Removed and a search root into folder_Removed, builds
 * StartInfo.Arguments from them, starts the command and in most steps waits for it before the next
 * step reuses the same fields. Registry steps search keys under the WR8_Software hive, and file
 * steps search beneath WR8_MountFolder. Every hit is passed to SetACL.exe from Folder_Apps, which
 * takes ownership and grants full control before the hit is deleted. Each method ends by reporting
 * totalCompo through bGW_RemoverApply, also after the catch path.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        //AccessoriesClean
        private void RemoveAccessories_ControlPanelAdministrativeTools()
        {
            string ErrorMesage = null;
            // Any exception thrown while starting or waiting on a command skips the rest of this
            // method's passes. A command that runs but finds nothing, or whose SetACL or REG
            // DELETE fails, raises nothing here, because exit codes are never read.
            try
            {
                // The ID is matched as a substring. The query pattern below becomes
                // "*D20EA4E1-...*", so a key named with the ID in braces and any longer key name
                // containing it are both found.
                component_Removed = "D20EA4E1-3957-11d2-A40B-0C5020524153";
                // A hive must already be loaded at HKLM\WR8_Software. Otherwise REG QUERY fails,
                // FOR /F receives no key paths, the loop body never runs and nothing is deleted.
                folder_Removed = @"HKLM\WR8_Software\Classes";
                // The arguments use cmd.exe syntax. FOR /F with tokens=* keeps each output line of
                // REG QUERY /S /K /F whole as %X, with a single % because this is a command line
                // and not a batch file. For each key, the first SetACL call makes S-1-5-32-544,
                // the built-in Administrators SID, the owner of the key and its subkeys. The
                // second call grants that SID full control, and only then does REG DELETE /F
                // remove the key without prompting.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // Waiting here means the next pass starts only after this pass's deletions have
                // finished.
                Remove_Process.WaitForExit();
                // Reassigning folder_Removed is harmless at this point because the previous
                // Arguments string was already concatenated. The next line must rebuild Arguments
                // for the new root to take effect.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Wow6432Node is the 32-bit registry view of the same NameSpace key, so the ID is
                // removed from both views.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // WaitForExit blocks only on the command started last. The two earlier passes were
                // awaited above.
                Remove_Process.WaitForExit();
                // Close releases the process resources once the last pass has ended. The next
                // method reuses this same object by rewriting StartInfo.Arguments before each
                // Start.
                Remove_Process.Close();
            }
            catch (Exception ex)
            { ErrorMesage += ex.Message + ""; RemoverApply_Error(); }
            // This sits outside the try, so progress is reported after a full run and after the
            // catch path alike. Every method here passes totalCompo unchanged.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        private void RemoveAccessories_ControlPanelAutoPlay()
        {
            string ErrorMesage = null;
            try
            {
                // This runs the same three passes as the method above (Classes, then NameSpace,
                // then Wow6432Node NameSpace), with only the ID changed.
                component_Removed = "9C60DE1E-E5FC-40f4-A487-460851A8D915";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // This waits for the last of the three passes before the process object is closed.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            { ErrorMesage += ex.Message + ""; RemoverApply_Error(); }
            // As above, this is reached even when a pass threw.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        private void RemoveAccessories_ControlPanelColorManagement()
        {
            string ErrorMesage = null;
            try
            {
                // Only the two NameSpace views are searched here. The Classes pass for this same
                // ID runs in RemoveAccessories_ControlPanelColorManagementFiles, so running only
                // this method leaves matching keys under HKLM\WR8_Software\Classes.
                component_Removed = "B2C761C6-29BC-4f19-9251-E6195265BAF1";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            { ErrorMesage += ex.Message + ""; RemoverApply_Error(); }
            // Progress is reported once for both NameSpace passes.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        private void RemoveAccessories_ControlPanelColorManagementFiles()
        {
            string ErrorMesage = null;
            try
            {
                // File steps use a file name instead of an ID. WHERE matches it against
                // *colorcpl.exe*, so a name such as colorcpl.exe.mui would match too.
                component_Removed = "colorcpl.exe";
                // File roots are relative to the mount folder. With WR8_MountFolder set to
                // C:\Mount, this step searches C:\Mount\Windows\System32.
                folder_Removed = @"Windows\System32";
                // WHERE /r lists the full path of every recursive match, and SetACL is switched to
                // -ot file. DEL /F /Q deletes read-only files without prompting, but /A:A limits
                // it to files whose archive attribute is set.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // winsxs is searched recursively, so copies in component-store subfolders are
                // matched as well as top-level ones.
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The search switches back to the ID used by the NameSpace-only method, this time
                // under Classes. component_Removed must change before Arguments is rebuilt.
                component_Removed = "B2C761C6-29BC-4f19-9251-E6195265BAF1";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This closes the object only after the Classes pass has been awaited.
                Remove_Process.Close();
            }
            catch (Exception ex)
            { ErrorMesage += ex.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        private void RemoveAccessories_ControlPanelCredentialManager()
        {
            string ErrorMesage = null;
            try
            {
                // This is a NameSpace-only method like ColorManagement. Its Classes cleanup runs
                // in the Files method below.
                component_Removed = "1206F5F1-0569-412C-8FEC-3204630DFB70";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            { ErrorMesage += ex.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        private void RemoveAccessories_ControlPanelCredentialManagerFiles()
        {
            string ErrorMesage = null;
            try
            {
                // Here the term is a fragment of a folder name, searched for as directories rather
                // than as files.
                component_Removed = "windows-security-vault-cpl";
                folder_Removed = @"Windows\winsxs";
                // DIR /A:D /B /S prints the full path of every directory under winsxs, and findstr
                // /C: keeps the lines that contain the fragment. The ^ escapes the pipe so that it
                // belongs to the command inside FOR's parentheses instead of ending the FOR
                // statement. Each matching directory gets the same owner and ACL changes and is
                // then removed with RD /S /Q, which deletes its whole tree without prompting.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Manifests are single files, matched by name under their own folder, so they are
                // removed with DEL rather than RD.
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Keys under SideBySide\Winners whose names contain the fragment go through the
                // same query, SetACL and delete chain as the Classes passes.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The same three steps (directories, manifests, Winners keys) repeat for this
                // fragment. The text, dots included, is the search string for all three.
                component_Removed = "windows-s..vault-cpl.resources";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Vault.dll is searched only in System32 and SysWOW64, not in winsxs.
                component_Removed = "Vault.dll";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the Classes cleanup for the ID that
                // RemoveAccessories_ControlPanelCredentialManager searches only in NameSpace. It
                // runs after every file step.
                component_Removed = "1206F5F1-0569-412C-8FEC-3204630DFB70";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The two IDs below are each waited for before the next step starts.
                component_Removed = "525C410E-B007-4F15-81DD-49DF9B17139B";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This is the second extra ID, again only under Classes, and it is the last
                // command before Close.
                component_Removed = "2968B3C3-CC07-40BE-B78F-094B7C310479";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            { ErrorMesage += ex.Message + ""; RemoverApply_Error(); }
            // One progress report covers all the file, manifest and registry steps above.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        private void RemoveAccessories_ControlPanelDateandTime()
        {
            string ErrorMesage = null;
            try
            {
                // There are three registry passes again: Classes first, then both NameSpace views.
                component_Removed = "E2E7934B-DCE5-43C4-9576-7FE4F75E7480";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            { ErrorMesage += ex.Message + ""; RemoverApply_Error(); }
            // Progress is reported here even when an exception stopped the passes early.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        private void RemoveAccessories_ControlPanelDeviceCenter()
        {
            string ErrorMesage = null;
            try
            {
                // Only the two NameSpace views are searched for this ID, and no Classes pass
                // follows in this method.
                component_Removed = "A8A91A66-3A7D-4424-8D24-04E180695C7A";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // The 32-bit view comes next. It keeps component_Removed and replaces only the
                // root, and the Arguments string on the next line is rebuilt from both fields.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            { ErrorMesage += ex.Message + ""; RemoverApply_Error(); }
            // This is the last progress report in the file, passing the same totalCompo value as
            // every earlier method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
