/*
 * Removes three virtual WiFi driver components from an offline Windows image mounted at
 * WR8_MountFolder, and their keys in registry hives loaded under HKLM\WR8_Software and
 * HKLM\WR8_System. For each component it sets the shared component_Removed and folder_Removed
 * fields, builds a cmd-style /C FOR /F loop into Remove_Process.StartInfo.Arguments, starts it and
 * waits for it, so one reused Process object runs every step in turn. Each loop uses SetACL.exe
 * from Folder_Apps to give the well-known Administrators SID S-1-5-32-544 ownership and full
 * access to a match, and then deletes it. A thrown exception skips the remaining steps and calls
 * RemoverApply_Error, and progress is reported either way.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {
        /*
       * RemoveDrivers_NetworkWirelessVirtual()
       * 
       * Purpose: Removing virtual WiFi drivers from DriverStore, Manifests and SxS (and assoc. from registry)
       * 
       * Called functions: RemoverApply_Error()
       * 
       * Arguments: null
       * 
       * Return: null
       * 
       */
        private void RemoveDrivers_NetworkWirelessVirtual()
        {
            // Message text for a failure. It is set only in the catch block and is not passed to
            // RemoverApply_Error, which takes no arguments.
            string E1_msg = null;

            // Holds the caught exception and stays null when every step starts and finishes
            // without throwing.
            Exception e = null;

            // Only a failure to launch or wait on the process reaches the catch. A command that
            // fails inside the shell (missing folder, no match, access denied) just ends that loop
            // quietly, because no exit code is read.
            try
            {
                // Removing Microsoft VWifibus components (DriverStore, winsxs, Inf, Drivers and Manifests)
                component_Removed = "vwifibus";

                // Directory pass for the first component. FileRepository is searched for folders,
                // and the later file passes handle single files.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // DIR /A:D /B /S lists every directory below the mounted path as a bare full path.
                // findstr /C: keeps lines that contain the component name as a literal,
                // case-sensitive substring anywhere in that path. "tokens=* delims= " passes the
                // whole line to %X, spaces included. The pipe is written ^| so it belongs to the
                // FOR's inner command. For each match, the first SetACL call sets the owner
                // recursively over containers and objects, the second grants full access, then RD
                // /S /Q removes the tree. The & separator runs each command even if the one before
                // it failed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" 
                    + WR8_MountFolder + "\\" + folder_Removed 
                    + "\" ^| findstr /C:\"" + component_Removed 
                    + "\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // The executable and the other start settings come from Remove_Process.StartInfo
                // as set up elsewhere. Only Arguments is changed here.
                Remove_Process.Start();
                // Waiting before Arguments is rewritten keeps the passes in order. For example,
                // the winsxs pass starts only after every FileRepository match has been handled.
                Remove_Process.WaitForExit();

                //Microsoft(R) VwifiBus Virtual WiFi Bus Driver Installer Wizard
                folder_Removed = "Windows\\winsxs";
                // Same directory pass over winsxs. DIR /A:D lists directories only, so matching
                // manifest files in winsxs\Manifests survive this pass and are deleted by the file
                // pass further down.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" 
                    + WR8_MountFolder + "\\" + folder_Removed 
                    + "\" ^| findstr /C:\"" + component_Removed 
                    + "\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // WaitForExit waits only for the process started most recently by this Process
                // object. Processes started earlier in this group have each been waited on already.
                Remove_Process.WaitForExit();

                // First file pass. This one is for Inf.
                folder_Removed = "Windows\\Inf";
                // WHERE /r searches the folder recursively for file names matching *component* and
                // prints full paths. For example, with component_Removed set to "vwifibus", an
                // .inf whose name contains vwifibus anywhere under <mount>\Windows\Inf gives one
                // %X line. DEL /F also deletes read-only files, /Q skips prompts, and /A:A limits
                // deletion to files that carry the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\" + folder_Removed 
                    + "\" \"*" + component_Removed + "*\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //vwifibus.sys and other
                folder_Removed = "Windows\\System32\\Drivers";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\" + folder_Removed 
                    + "\" \"*" + component_Removed + "*\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This recursion also covers FileRepository, whose matching directories are
                // already gone. So it finds only matching files left elsewhere under DriverStore,
                // or inside FileRepository folders whose own paths did not contain the name.
                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\" + folder_Removed 
                    + "\" \"*" + component_Removed + "*\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Matching manifest files under winsxs\Manifests, which the earlier directory pass
                // over winsxs leaves in place.
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\" + folder_Removed 
                    + "\" \"*" + component_Removed + "*\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing Microsoft VWifibus components from registry
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY with /S /K /F "*name*" searches key names only, recursively under
                // Winners, and prints matching key paths. The path does not use WR8_MountFolder,
                // so the image's hive must already be loaded at HKLM\WR8_Software. If it isn't,
                // the query writes only to stderr, which FOR /F does not read, and nothing is
                // deleted. SetACL works with -ot reg here, and REG DELETE /F removes each key
                // without a prompt.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" 
                    + folder_Removed 
                    + "\" /S /K /F \"*" + component_Removed 
                    + "*\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Services under ControlSet001 of the hive loaded as HKLM\WR8_System. Among the
                // three components, only vwifibus gets this pass.
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" 
                    + folder_Removed 
                    + "\" /S /K /F \"*" + component_Removed 
                    + "*\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing Microsoft Direct Wifi Filter components (DriverStore, winsxs, Inf and Manifests)
                component_Removed = "netvwififlt";

                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // Same directory pass over FileRepository, now for netvwififlt.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" 
                    + WR8_MountFolder + "\\" + folder_Removed 
                    + "\" ^| findstr /C:\"" + component_Removed 
                    + "\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";
                // Directory pass over winsxs for netvwififlt. As before, its manifest files stay
                // for the Manifests file pass.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" 
                    + WR8_MountFolder + "\\" + folder_Removed 
                    + "\" ^| findstr /C:\"" + component_Removed 
                    + "\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // File passes for netvwififlt cover Inf, DriverStore and Manifests only. There is
                // no System32\Drivers pass for this component.
                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\" + folder_Removed 
                    + "\" \"*" + component_Removed + "*\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //netvwififlt.sys and other
                folder_Removed = "Windows\\System32\\DriverStore";
                // Recurses through all of DriverStore, including any FileRepository leftovers
                // whose paths did not match the directory filter.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\" + folder_Removed 
                    + "\" \"*" + component_Removed + "*\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                // Removes netvwififlt manifest files, which the winsxs directory pass does not
                // touch.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\" + folder_Removed 
                    + "\" \"*" + component_Removed + "*\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing Microsoft Direct Wifi Filter components from registry
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // The only registry pass for netvwififlt is under Winners. Services is not
                // searched for this component.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" 
                    + folder_Removed 
                    + "\" /S /K /F \"*" + component_Removed 
                    + "*\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing Microsoft Direct Wifi Miniport components (DriverStore, winsxs, Inf and Manifests)
                component_Removed = "netvwifimp";

                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // Directory pass over FileRepository for netvwifimp.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" 
                    + WR8_MountFolder + "\\" + folder_Removed
                    + "\" ^| findstr /C:\"" + component_Removed 
                    + "\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Microsoft(R) Virtual WiFi Miniport Adapter Installer Wizard
                folder_Removed = "Windows\\winsxs";
                // Directory pass over winsxs for netvwifimp. Manifest files remain for the later
                // file pass.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" 
                    + WR8_MountFolder + "\\" + folder_Removed 
                    + "\" ^| findstr /C:\"" + component_Removed 
                    + "\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\Inf";
                // File pass over Inf for netvwifimp.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\" + folder_Removed 
                    + "\" \"*" + component_Removed + "*\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //netvwifimp.sys and other
                folder_Removed = "Windows\\System32\\DriverStore";
                // File pass over DriverStore for netvwifimp. As with netvwififlt, System32\Drivers
                // is not searched.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\" + folder_Removed 
                    + "\" \"*" + component_Removed + "*\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                // File pass over Manifests for netvwifimp.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
                    + WR8_MountFolder + "\\" + folder_Removed 
                    + "\" \"*" + component_Removed + "*\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Removing Microsoft Direct Wifi Miniport components from registry
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Winners is the only registry key searched for netvwifimp.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" 
                    + folder_Removed 
                    + "\" /S /K /F \"*" + component_Removed 
                    + "*\"') DO " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Releases the resources held by Remove_Process after the last pass. An exception
                // that jumps to the catch skips this call.
                Remove_Process.Close();
            }
            catch (Exception ee)
            {
                e = ee;
                E1_msg = "" + e.Message + "";
                // Called with no arguments, so what it reports cannot come from the local e or
                // E1_msg.
                RemoverApply_Error();
            }
            // Sits outside the try/catch, so totalCompo is reported after success and after a
            // caught failure alike. An exception thrown by this call is not caught here.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }    
}
