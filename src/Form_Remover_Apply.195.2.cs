/*
 * Strips the Metro camera app and the communications apps package out of a mounted Windows image
 * by building cmd command lines and running them through the shared Remove_Process. Each step puts
 * a search root in folder_Removed and a name fragment in component_Removed. It then composes an
 * argument string that finds matching folders, files or registry keys, makes the built-in
 * Administrators group (well-known SID S-1-5-32-544) their owner with SetACL from Folder_Apps,
 * grants that group full control, and deletes each match. File paths are rooted at
 * WR8_MountFolder, and registry paths go through the image hive under HKLM\WR8_Software. Each
 * method passes launch exceptions to RemoverApply_Error and then reports totalCompo to
 * bGW_RemoverApply, whether or not a step failed.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes the camera app in seven waited groups: winsxs folders, manifests and SideBySide
        /// winner keys for two component names; Start menu shortcuts; the Windows\Camera folder;
        /// Classes and AppxAllUserStore keys; keys matching a GUID fragment; and two InboxApp
        /// values. Within a group, Start is called back to back and WaitForExit follows the last
        /// call, so the next group begins only after that last command ends.
        /// </summary>
        private void RemoveAccessories_MetroUICamera()
        {
            string bonerrortitle = null;
            Exception boner = null;
            try
            {
                // This fragment serves the next three commands, until it is reassigned for the
                // resources variant.
                component_Removed = "windows-camera.appxmain";
                folder_Removed = "Windows\\winsxs";
                // DIR /A:D /B /S lists every directory under the winsxs root as a full path, and
                // findstr /C: keeps lines that contain component_Removed as a literal,
                // case-sensitive substring. FOR /F with tokens=* passes each whole line as %X, and
                // each matching folder is given a new owner, an ACE and then RD /S /Q. For
                // example, with WR8_MountFolder set to D:\Mount, the listing root is
                // D:\Mount\Windows\winsxs.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r walks the Manifests folder recursively and prints the full path of each
                // file whose name matches *windows-camera.appxmain*. DEL /A:A deletes only those
                // matches that carry the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F searches key names only below the Winners key. If no hive is
                // loaded under HKLM\WR8_Software, the query writes nothing to stdout and the loop
                // body never runs. The -ot reg object type makes SetACL work on registry
                // permissions instead of file permissions.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The second fragment repeats the same three searches, and its dots are matched
                // literally by findstr and inside the WHERE and REG wildcards.
                component_Removed = "windows-c...appxmain.resources";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The shortcut is searched in three roots, and the pattern *Camera.lnk* also
                // matches any longer file name that contains it.
                component_Removed = "Camera.lnk";
                folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = "Windows\\ServiceProfiles";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // No search is run here. The fixed folder Windows\Camera under the mount is taken
                // over and removed directly, and if it is absent, SetACL and RD only report errors
                // inside cmd without raising an exception.
                folder_Removed = "Windows\\Camera";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\" & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This package prefix is matched against key names under Classes and then under
                // AppxAllUserStore.
                component_Removed = "Microsoft.MoCamera_";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This fragment is matched as a substring of key names anywhere under Classes.
                component_Removed = "133A3965-D516-4238-8433-571732978ECC";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The InboxApp entries are values, not keys, so the key is taken over and REG
                // DELETE /V removes only the named value, leaving the key and its other values in
                // place.
                component_Removed = "E5C18F42C522BDA7_Camera_lnk_x86.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                // The same key is used for a second value name, so the x86 and amd64 entries are
                // deleted by separate commands.
                component_Removed = "E5C18F42C522BDA7_Camera_lnk_amd64.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close releases the process handle after the final wait, and the next removal
                // method reuses Remove_Process by assigning new arguments and calling Start again.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // Only exceptions from the .NET calls land here, such as Process.Start failing to
                // launch. Errors from DIR, SetACL or REG inside cmd never throw, because the exit
                // code is not read.
                boner = ex;
                bonerrortitle = ex.Message + "";
                RemoverApply_Error();
            }
            // This runs after success or failure alike. ReportProgress throws
            // InvalidOperationException outside the try unless the worker's WorkerReportsProgress
            // is set.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the communications apps package in two waited groups: first its folders under
        /// Program Files\WindowsApps, then its keys under ActivatableClasses\Package and
        /// AppxAllUserStore\Applications, all found by the same name prefix.
        /// </summary>
        private void RemoveAccessories_MetroUICommunicationApplications()
        {
            string bonerrortitle = null;
            Exception boner = null;
            try
            {
                component_Removed = "microsoft.windowscommunicationsapps_";
                folder_Removed = "Program Files\\WindowsApps";
                // Because of the trailing underscore, a folder name matches only if it holds the
                // prefix followed by an underscore, and findstr compares case-sensitively, so the
                // name must contain this exact lowercase form.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // The wait makes the folder deletions finish before the registry searches start.
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
                // Each key whose name contains the prefix under the package activation classes
                // gets a new owner and is then removed with its subkeys by REG DELETE /F.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // The wait covers the AppxAllUserStore command, after which the handle is
                // released.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // The exception is handled as in the camera method: it goes to RemoverApply_Error,
                // and execution continues to the progress report.
                boner = ex;
                bonerrortitle = ex.Message + "";
                RemoverApply_Error();
            }
            // The progress value is totalCompo, the same value the camera method reports.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
