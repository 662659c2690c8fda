/*
 * Deletes every folder, file and registry key whose path or name contains component_Removed
 * ("stexstor") from the image mounted at WR8_MountFolder and, when ActivateBootMount is checked,
 * also from WR8_MountBootFolder. Three local lambdas each write a cmd.exe FOR /F loop into the
 * shared Remove_Process arguments and start it. Each match first gets SetACL ownership and full
 * control, then is deleted. Folders go first, then files, then keys, and progress is reported at
 * the end even after an error.
 */
namespace BelraTro
{
    using System;
    using System.Windows.Forms;

    public partial class Form_Remover_Apply : Form
    {
        private void RemoveDrivers_StoragePromiseSuperTrakSASandSATARAIDController()
        {
            // Builds two SetACL calls for the loop variable %X, joined by "&". The first makes
            // S-1-5-32-544 (builtin Administrators) the recursive owner, and the second grants it
            // full control. objectType fills -ot ("file" or "reg"), and the trailing "&" lets a
            // delete command follow.
            Func<string, string> aclCommands = objectType =>
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot " + objectType + " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot " + objectType + " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & ";

            // DIR /A:D /B /S lists subdirectories as full paths, and findstr /C: keeps those
            // containing component_Removed as a literal substring. tokens=* with empty delims
            // keeps paths with spaces whole.
            Action<string, string> removeFolders = (mountFolder, folder) =>
            {
                folder_Removed = folder;
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + mountFolder + "\\" + folder_Removed +
                    "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    aclCommands("file") + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
            };

            // WHERE /r searches recursively for the pattern *component_Removed*, so *stexstor*
            // matches names such as stexstor.sys or stexstor.inf. DEL /A:A only selects files with
            // the archive attribute.
            Action<string, string> removeFiles = (mountFolder, folder) =>
            {
                folder_Removed = folder;
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + mountFolder + "\\" + folder_Removed +
                    "\" \"*" + component_Removed + "*\"') DO " +
                    aclCommands("file") + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
            };

            // REG QUERY /S /K /F matches key names only, searched recursively below the given key.
            Action<string> removeKeys = key =>
            {
                folder_Removed = key;
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                    "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    aclCommands("reg") + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
            };

            try
            {
                component_Removed = "stexstor";
                removeFolders(WR8_MountFolder, "Windows\\System32\\DriverStore\\FileRepository");
                removeFolders(WR8_MountFolder, "Windows\\WinSxS");
                // Waits for the most recently started command to exit before the file group
                // begins.
                Remove_Process.WaitForExit();
                removeFiles(WR8_MountFolder, "Windows\\Inf");
                removeFiles(WR8_MountFolder, "Windows\\System32\\Drivers");
                removeFiles(WR8_MountFolder, "Windows\\System32\\DriverStore");
                removeFiles(WR8_MountFolder, "Windows\\WinSxS\\Manifests");
                Remove_Process.WaitForExit();
                removeKeys("HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners");
                removeKeys("HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup");
                removeKeys("HKLM\\WR8_System\\ControlSet001\\Services");
                removeKeys("HKLM\\WR8_System\\DriverDatabase");
                Remove_Process.WaitForExit();
                Remove_Process.Close();

                if (ActivateBootMount.Checked)
                {
                    component_Removed = "stexstor";
                    removeFolders(WR8_MountBootFolder, "Windows\\System32");
                    removeFolders(WR8_MountBootFolder, "Windows\\WinSxS");
                    Remove_Process.WaitForExit();
                    removeFiles(WR8_MountBootFolder, "Windows\\Inf");
                    removeFiles(WR8_MountBootFolder, "Windows\\System32");
                    removeFiles(WR8_MountBootFolder, "Windows\\WinSxS\\Manifests");
                    Remove_Process.WaitForExit();
                    removeKeys("HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup");
                    removeKeys("HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners");
                    removeKeys("HKLM\\WR8_Boot_System\\ControlSet001\\Services");
                    removeKeys("HKLM\\WR8_Boot_System\\DriverDatabase");
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception)
            {
                // An exception skips all remaining steps, including the boot-image pass.
                RemoverApply_Error();
            }
            // Runs after either success or a caught error and reports totalCompo as the progress
            // value.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
