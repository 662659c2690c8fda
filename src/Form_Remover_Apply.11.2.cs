/*
 * Strips Hyper-V and Internet Explorer 11 items out of a mounted offline Windows image. It does
 * this by building command-interpreter lines and running them one at a time through the shared
 * Remove_Process. Each step sets the fields component_Removed and folder_Removed, then builds an
 * argument string from them plus WR8_MountFolder and Folder_Apps, starts the process and waits for
 * it to exit before the next step replaces the arguments. Most steps list matching files, folders
 * or registry keys, use SetACL to make the Administrators group owner with full control, and then
 * delete each match. Form checkboxes decide whether manifest files are kept and whether
 * ieproxy.dll is saved and put back around the folder deletion.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region "FEATURE CLEANUP SCRIPTS"
        /// <summary>
        /// Removes Hyper-V content in four stages: manifest files, component-store folders,
        /// SideBySide Winners keys, and six fixed service keys. The stages run in that order inside
        /// one try block, so a throw part way leaves the earlier deletions in place.
        /// </summary>
        private void FeaturesCleanup_HyperV()
        {
            try
            {
                #region ".../MANIFESTS"
                // Only the manifest deletion is skipped when the protection box is ticked; the
                // component-store folders and registry keys below are removed either way.
                if (ProtectWindowsFeaturesandNetFramework.Checked == false)
                {
                    component_Removed = "microsoft-hyper-v";
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // FOR /F with tokens=* and an empty delimiter takes each whole output line of
                    // WHERE as %X, keeping spaces in paths. For example, with WR8_MountFolder at
                    // C:\Mount this searches C:\Mount\Windows\winsxs\Manifests recursively for
                    // *microsoft-hyper-v*. For every hit it sets the owner to S-1-5-32-544 (the
                    // built-in Administrators group), grants that group full control, then deletes
                    // the file. /A:A limits DEL to files that carry the archive attribute.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // WaitForExit keeps the steps strictly sequential, because the very next
                    // statements overwrite StartInfo.Arguments and later steps expect earlier
                    // deletions to be finished.
                    Remove_Process.WaitForExit();
                }
                #endregion
                #region ".../WINSXS"
                // component_Removed is set again here because the manifest block above may have
                // been skipped, and the registry step further down reuses this value.
                component_Removed = "microsoft-hyper-v";
                folder_Removed = "Windows\\winsxs";
                // DIR /A:D /B /S prints every folder under winsxs as a full path, and the caret
                // escapes the pipe so it runs inside the FOR's command rather than splitting the
                // outer line. findstr /C: matches the literal text anywhere in that full path, so
                // any nested folder whose path contains it is removed as well.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region "REGISTRY SideBySide WINNERS"
                /// Reference: http://superuser.com/questions/444229/reg-exe-how-to-recursively-search-whole-registry-keys-and-deeper-hives
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY with /S /K /F searches only key names, recursively, for the wildcard
                // pattern; component_Removed still holds the value set in the WINSXS step. The
                // path only resolves while the image's software hive is loaded under HKLM as
                // WR8_Software.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region "REGISTRY CONTROL SET SERVICES"
                // The service keys are named outright, so no search loop is used; these paths need
                // the image's system hive loaded under HKLM as WR8_System.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmictimesync";
                // Ownership and the full-control entry are applied recursively to subkeys first,
                // so REG DELETE /F can then remove the whole key tree.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicheartbeat";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmickvpexchange";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicrdv";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicshutdown";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Only ControlSet001 is touched; each of the six services goes through the same
                // owner, grant, delete sequence in turn.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicvss";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                // Close runs only when every stage completes; on an exception control jumps
                // straight to the catch block.
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                string ErrorMessage = "" + e.Message + "";
                // Any failure stops the remaining steps without undoing the completed ones and
                // hands control to RemoverApply_Error.
                RemoverApply_Error();
            }
        }

        /// <summary>
        /// Removes Internet Explorer in phases. Manifests are removed when not protected, and
        /// ieproxy.dll is optionally backed up. The Internet Explorer folders under both Program
        /// Files trees are then deleted, and the backup is restored. Last, component-store folders,
        /// manifests and registry keys are removed for the browser, its resources and the hotmail
        /// API parts.
        /// </summary>
        private void FeaturesCleanup_InternetExplorer11()
        {
            try
            {
                #region ".../MANIFESTS"
                // When the protection box is ticked none of the three manifest patterns below are
                // deleted.
                if (ProtectWindowsFeaturesandNetFramework.Checked == false)
                {
                    component_Removed = "windows-immersivebrowser";
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The two dots are literal characters of the pattern; WHERE treats only the
                    // surrounding asterisks as wildcards.
                    component_Removed = "windows-i..vebrowser.resources";
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "windows-i..etexplorer-optional";
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                #endregion
                #region "PROTECT ieproxy.dll"
                // The backup must happen before the folder deletion below, otherwise there is
                // nothing left to restore.
                if (ProtectImportantFiles.Checked == true)
                {
                    component_Removed = "ieproxy.dll";
                    folder_Removed = "Program Files\\Internet Explorer";
                    // This pass only takes ownership of matching files and grants full control,
                    // with no delete, so the following COPY can read ieproxy.dll.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent";
                    Remove_Process.Start();                    
                    Remove_Process.WaitForExit();
                    // The copy goes to TEMP.BAK at the root of the mount folder, outside Program
                    // Files, so the recursive deletion that follows cannot reach it.
                    Remove_Process.StartInfo.Arguments = "/C COPY \"" + WR8_MountFolder + "\\" + folder_Removed + "\\ieproxy.dll\" \"" + WR8_MountFolder + "\\TEMP.BAK\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                #endregion
                #region "BY SFC"
                // Every folder under Program Files whose full path contains "Internet Explorer" is
                // taken over and removed, including subfolders of any other program with that text
                // in its path.
                component_Removed = "Internet Explorer";
                folder_Removed = "Program Files";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "Internet Explorer";
                // Program Files (x86) is a sibling of Program Files, so the DIR search above never
                // reaches it and it needs its own pass.
                folder_Removed = "Program Files (x86)";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion
                #region "PROTECT ieproxy.dll"
                // Restore uses the same checkbox as the backup, so TEMP.BAK is only expected here
                // when the backup step ran.
                if (ProtectImportantFiles.Checked == true)
                {                    
                    component_Removed = "Internet Explorer";
                    folder_Removed = "Program Files";
                    // The Internet Explorer folder was deleted just above, and COPY does not
                    // create missing folders, so it is recreated first.
                    Remove_Process.StartInfo.Arguments = "/C MKDIR \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "ieproxy.dll";
                    folder_Removed = "Program Files\\Internet Explorer";
                    // The restored file goes back only to Program Files\Internet Explorer; the x86
                    // tree gets no copy.
                    Remove_Process.StartInfo.Arguments = "/C COPY \"" + WR8_MountFolder + "\\TEMP.BAK\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\ieproxy.dll\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "TEMP.BAK";
                    folder_Removed = "Program Files\\Internet Explorer";
                    // Deleting TEMP.BAK leaves the mount root as it was before the backup.
                    Remove_Process.StartInfo.Arguments = "/C DEL /F /Q /A:A \"" + WR8_MountFolder + "\\TEMP.BAK\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                #endregion
                #region "BY SFC"
                // From here each component gets the same pair of steps: its component-store
                // folders are removed, then its SideBySide Winners keys, both matched on
                // component_Removed.
                component_Removed = "windows-immersivebrowser";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // HKLM is the short form REG accepts for HKEY_LOCAL_MACHINE, so this targets the
                // same Winners key as the Hyper-V method.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "windows-i..vebrowser.resources";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This search covers every key under the image's Microsoft software branch whose
                // name contains "Immersive Browser", not just SideBySide entries.
                component_Removed = "Immersive Browser";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "windows-i..etexplorer-optional";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The hotmail API manifests below are deleted without checking the protection box,
                // unlike the three browser manifest patterns at the start.
                component_Removed = "windows-ie-hotmailapi";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // component_Removed still holds the hotmail API name, so the folder, manifest and
                // Winners passes all use the same pattern.
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The resources package repeats the same three passes as the component just before
                // it.
                component_Removed = "windows-i..otmailapi.resources";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Matches key names containing "hotmail.com" anywhere under the Microsoft branch
                // of the loaded software hive.
                component_Removed = "hotmail.com";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Mail client registrations are searched separately because Clients\Mail sits
                // outside the Microsoft branch searched above.
                component_Removed = "Hotmail";
                folder_Removed = "HKLM\\WR8_Software\\Clients\\Mail";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                #endregion                
                // Reached only when every step succeeds; a throw skips this and goes to the catch
                // block.
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                string ErrorMessage = "" + e.Message + "";
                // As in the Hyper-V method, a failure ends the remaining steps and calls
                // RemoverApply_Error; TEMP.BAK can be left in the mount root if the throw lands
                // between backup and restore.
                RemoverApply_Error();
            }
        }
        #endregion
    }
}
