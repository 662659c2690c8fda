/*
 * Removes two ASIX Ethernet driver components from a mounted Windows image, and also from the
 * mounted boot image when the boot mount option is checked. For each component, the main method
 * sets the shared fields component_Removed and folder_Removed. It then calls a starter that reads
 * those fields to build a command line and launches it through the shared Remove_Process. Each
 * command lists the matching folders, files or registry keys, gives ownership and full access to
 * the built-in Administrators group, then deletes every match. Any exception goes to
 * RemoverApply_Error, and progress is reported either way.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;
using System.Resources;
using System.CodeDom.Compiler;
using System.DirectoryServices;
using System.Media;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
{
        private void RemoveDrivers_NetworkEthernetASIX()
        {
            // Components are matched as substrings of paths and key names, not as exact names.
            string[] asixComponents = { "netax88772", "netax88179" };

            try
            {
                foreach (string component in asixComponents)
                {
                    // The starters take no component or folder parameter, so both fields must be
                    // set before each call.
                    component_Removed = component;
                    folder_Removed = "Windows\\WinSxS";
                    StartAsixFolderRemoval(WR8_MountFolder);
                    folder_Removed = "Windows\\WinSxS";
                    StartAsixFileRemoval(WR8_MountFolder);
                    // Blocks until the most recently started process exits before the next group
                    // of removals begins.
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                    StartAsixFolderRemoval(WR8_MountFolder);
                    folder_Removed = "Windows\\Inf";
                    StartAsixFileRemoval(WR8_MountFolder);
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\System32\\DriverStore";
                    StartAsixFileRemoval(WR8_MountFolder);
                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    StartAsixRegistryRemoval();
                    folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                    StartAsixRegistryRemoval();
                    folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                    StartAsixRegistryRemoval();
                    Remove_Process.WaitForExit();
                }
                // Releases the process resources once the main image loop has finished.
                Remove_Process.Close();

                // The boot image is only processed when this option is checked.
                if (ActivateBootMount.Checked)
                {
                    foreach (string component in asixComponents)
                    {
                        component_Removed = component;
                        folder_Removed = "Windows\\System32";
                        StartAsixFolderRemoval(WR8_MountBootFolder);
                        folder_Removed = "Windows\\WinSxS";
                        StartAsixFolderRemoval(WR8_MountBootFolder);
                        Remove_Process.WaitForExit();
                        folder_Removed = "Windows\\Inf";
                        StartAsixFileRemoval(WR8_MountBootFolder);
                        folder_Removed = "Windows\\System32";
                        StartAsixFileRemoval(WR8_MountBootFolder);
                        folder_Removed = "Windows\\WinSxS\\Manifests";
                        StartAsixFileRemoval(WR8_MountBootFolder);
                        Remove_Process.WaitForExit();
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                        StartAsixRegistryRemoval();
                        folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                        StartAsixRegistryRemoval();
                        folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
                        StartAsixRegistryRemoval();
                        folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
                        StartAsixRegistryRemoval();
                        Remove_Process.WaitForExit();
                    }
                    Remove_Process.Close();
                }
            }
            catch (Exception)
            {
                RemoverApply_Error();
            }
            // Runs on both the success path and the error path, reporting totalCompo.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        private string AsixTakeOwnershipCommand(string objectType)
        {
            // S-1-5-32-544 is the well-known SID of the built-in Administrators group. The first
            // call sets the owner and the second grants full control, both recursing into
            // containers and objects. The trailing " & " chains on the delete command that the
            // caller appends.
            return Folder_Apps + "\\SetACL.exe -on \"%X\" -ot " + objectType + " -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot " + objectType + " -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & ";
        }

        private void StartAsixFolderRemoval(string mountFolder)
        {
            // DIR /A:D /B /S lists every subfolder path, and findstr /C: keeps the lines that
            // contain the component literally. The ^ escapes the pipe inside the FOR clause.
            // tokens=* with empty delims keeps each full path, spaces included, in %X.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + mountFolder + "\\" + folder_Removed
                + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + AsixTakeOwnershipCommand("file")
                + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
            // Start launches with whatever Arguments hold at that moment and returns without
            // waiting.
            Remove_Process.Start();
        }

        private void StartAsixFileRemoval(string mountFolder)
        {
            // Example: with component netax88179 and folder Windows\Inf, WHERE /r searches that
            // folder under mountFolder recursively for *netax88179*. Each hit is then taken over
            // and force-deleted.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + mountFolder + "\\" + folder_Removed
                + "\" \"*" + component_Removed + "*\"') DO " + AsixTakeOwnershipCommand("file")
                + "DEL /F /Q /A:A \"%X\"";
            Remove_Process.Start();
        }

        private void StartAsixRegistryRemoval()
        {
            // Here folder_Removed holds a registry path. /S /K /F matches only key names that
            // contain the component, and each match is deleted with REG DELETE /F without
            // prompting.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed
                + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + AsixTakeOwnershipCommand("reg")
                + "REG DELETE \"%X\" /F";
            Remove_Process.Start();
        }
    }
}
