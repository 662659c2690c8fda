/*
 * Strips the vsmraid driver from a mounted Windows image by running one command line per location
 * through the shared Remove_Process and waiting for each to end before building the next. Every
 * command lists matching folders, files or registry keys, then for each match it passes the object
 * to SetACL twice, once to set its owner and once to add a full-control entry, before deleting it.
 * The install image under WR8_MountFolder and its loaded hives are always processed. The boot
 * image under WR8_MountBootFolder and its hives are processed only when ActivateBootMount is
 * checked. Progress is reported once at the end, after success or failure.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Uses the form's shared fields component_Removed and folder_Removed as scratch values for
        /// building each command, so they hold the last target when the method returns or throws.
        /// </summary>
        void RemoveDrivers_StorageVIARAIDController()
        {
            // The boot pass runs only when ActivateBootMount.Checked equals this value, so with
            // true it runs exactly when the box is checked.
            bool removeBoot = true;
            Exception e;
            string catT = null; e = null;

            try
            {
                // Used as a literal substring: findstr in the folder passes, and between asterisks
                // as a wildcard in the WHERE and REG QUERY passes.
                component_Removed = "vsmraid";

                // EXTRACT FOR -f MOUNT INSTALL
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // DIR /A:D /B /S prints the full path of every subfolder, and findstr keeps those
                // whose path contains vsmraid, so the mount path itself must not contain that text
                // or every folder would match. The pipe is escaped with ^ so it runs inside the
                // FOR's inner command. With tokens=* and an empty delims each whole line, spaces
                // included, becomes %X. Single % is correct because this is a cmd /C command line,
                // not a batch file. The commands joined with & run one after another even if an
                // earlier one fails.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // The same folder pass over winsxs removes component folders whose path contains
                // vsmraid before the file passes below run.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // WaitForExit covers only the process most recently started through
                // Remove_Process. Each start in this group is waited on before the next begins.
                Remove_Process.WaitForExit();


                folder_Removed = "Windows\\Inf";
                // WHERE /r matches file names against *vsmraid* without regard to case. DEL /A
                // deletes matched files whatever their attributes.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Searches the Drivers folder recursively and deletes each matching file, for
                // example a file named vsmraid.sys, after SetACL has reset its owner and
                // permissions.
                folder_Removed = "Windows\\System32\\Drivers";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Runs after the winsxs folder pass, so it only catches manifest files that pass
                // left behind.
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // EXTRACT FOR -f MOUNT OFFLINE
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F searches key names only, recursively, so values or data that
                // mention vsmraid are left alone. If the key is absent, the error text goes to
                // stderr, which FOR /F does not read, so nothing is deleted.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Only ControlSet001 is searched in this hive, so service entries under any other
                // control set stay in place.
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Closing here releases the process resources from the install passes. The boot
                // block below sets new arguments on the same object and starts it again.
                Remove_Process.Close();


                // EXTRACT FOR -BOOT MOUNT INSTALL
                if (ActivateBootMount.Checked == removeBoot)
                {
                    // Set again to the same value, so the boot passes match exactly the same items
                    // as the install passes.
                    component_Removed = "vsmraid";

                    // Unlike the install pass, which starts at DriverStore\FileRepository, this
                    // folder pass searches all of System32 in the boot image.
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    folder_Removed = "Windows\\Inf";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // A recursive WHERE over all of System32 also reaches the Drivers and
                    // DriverStore subfolders, which replaces the separate file passes that the
                    // install image gets.
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // EXTRACT FOR -BOOT MOUNT OFFLINE
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    // REG accepts the full HKEY_LOCAL_MACHINE root name as well as the HKLM short
                    // form used by the other passes.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Called only on the boot path. When the boot box is unchecked, the Close
                    // after the last install pass is the final one.
                    Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception from a Start, a WaitForExit or building a command ends all
                // remaining passes at once. Items already deleted stay deleted, and the message is
                // kept in catT before the error handler is called.
                e = ex; catT = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Runs after both the success and the failure path, and reports totalCompo rather than
            // a value computed in this method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

    }

}
