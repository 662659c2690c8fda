/*
 * Removes one driver package from a mounted Windows image by running seven cmd-style command lines
 * (each begins with /C) in a fixed order through the shared Remove_Process object. Before each
 * step the method writes the shared fields component_Removed and folder_Removed, builds
 * StartInfo.Arguments from them, then calls Start and WaitForExit, so no two steps ever overlap.
 * The methods read WR8_MountFolder and Folder_Apps, which must already point at the mounted image
 * root and at the folder holding SetACL.exe. Any exception skips the remaining steps and goes to
 * RemoverApply_Error, and totalCompo is reported to bGW_RemoverApply in every case.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply
    {
        /// <summary>
        /// Removes one driver package from the mounted image in two rounds. The first round covers
        /// winsxs and the SideBySide and DriverDatabase registry keys, matched on "_prnkmcl"
        /// ("prnkmcl" for DriverDatabase, whose package keys start with that name). The
        /// second covers DriverStore and Inf, matched on "prnkmcl". Each step lists its targets,
        /// makes Administrators the owner with full control, then deletes.
        /// </summary>
        private void RemoveDrivers_PrinterKonicaMinolta()
        {
            // e and str only receive the caught exception and its message in the catch block;
            // nothing after it reads them.
            Exception e = default(Exception);
            string str = null;
            e = null;

            // A throw from any Start or WaitForExit leaves the later steps unrun and skips Close,
            // so a partial removal is possible.
            try
            {
                // The underscore narrows the first round to paths where "prnkmcl" directly follows
                // an underscore.
                component_Removed = "_prnkmcl";
                folder_Removed = "Windows\\winsxs";

                // DIR /A:D /B /S prints the full path of every directory below winsxs, and findstr
                // /C: keeps lines containing the literal text anywhere in that path,
                // case-sensitively. The ^ escapes the pipe so it runs inside the FOR's command
                // rather than splitting the outer line. tokens=* with an empty delims keeps paths
                // with spaces whole. Single %X works because this is a command line, not a batch
                // file. Because & joins the commands unconditionally, RD runs even when a SetACL
                // call fails.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start returns as soon as the command is launched, and this step is then waited
                // for. The next Start runs on the same Process object with new Arguments.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same folder again, now for files: the first winsxs step only removed
                // directories.
                folder_Removed = "Windows\\winsxs";

                // WHERE /r walks winsxs recursively and matches file names, not full paths,
                // against *_prnkmcl*. DEL /A:A selects only files that have the archive attribute
                // set, so a matching file without it is listed but not deleted.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Expects a hive loaded at HKLM\WR8_Software. If the key is absent, REG QUERY
                // writes only to stderr, FOR gets no lines and the step removes nothing.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // /K with /F limits the search to key names, and /S makes it recursive. Owner is
                // set before the ACE because the ACE can only be written once the caller owns the
                // key.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same loaded-hive requirement as the SideBySide step, here under HKLM\WR8_System.
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";

                // TrimStart('_') strips every leading underscore, so "_prnkmcl" becomes "prnkmcl"
                // while component_Removed itself keeps its underscore.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed.TrimStart('_') + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The leading underscore is dropped here. Any directory or file in DriverStore and
                // Inf whose name contains "prnkmcl" anywhere is matched, which is wider than the
                // winsxs and SideBySide steps above.
                component_Removed = "prnkmcl";
                // The findstr match is on the whole path, so a subdirectory of a matching
                // FileRepository folder is listed too, not only the folder itself.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // WHERE matches any file in Inf whose name contains "prnkmcl", whatever its
                // extension.
                folder_Removed = "Windows\\Inf";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This WHERE covers all of DriverStore, FileRepository included. It therefore
                // catches matching files the RD step above left behind, and matching files
                // elsewhere in DriverStore.
                folder_Removed = "Windows\\System32\\DriverStore";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close is reached only when all seven steps ran without an exception.
                Remove_Process.Close();
            }
            catch (Exception e1)
            {
                e = e1;
                str = "" + e.Message + "";
                // RemoverApply_Error takes no arguments, so neither the exception nor its message
                // reaches it.
                RemoverApply_Error();
            }

            // This sits outside try/catch, so the same totalCompo value is reported after success
            // and after an error alike.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Runs the same seven steps, in the same order and with the same commands, as
        /// RemoveDrivers_PrinterKonicaMinolta, with only the match strings changed.
        /// </summary>
        private void RemoveDrivers_PrinterKyocera()
        {
            Exception e = default(Exception);
            string str = null;
            e = null;

            try
            {
                // ".inf" is part of the first-round match, so only winsxs entries and registry
                // keys whose names contain "_prnkycl1.inf" are hit ("prnkycl1.inf" for the
                // DriverDatabase keys, which start with it). The second round drops both
                // the underscore and ".inf".
                component_Removed = "_prnkycl1.inf";
                // With component "_prnkycl1.inf", a winsxs directory is removed only if its full
                // path contains that exact text, case-sensitively.
                folder_Removed = "Windows\\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";

                // WHERE wraps the component in wildcards, giving *_prnkycl1.inf* as the file-name
                // pattern.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";

                // TrimStart('_') turns "_prnkycl1.inf" into "prnkycl1.inf" for the DriverDatabase
                // key search.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed.TrimStart('_') + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Dropping ".inf" widens the match: findstr and WHERE now hit any path or name
                // containing "prnkycl1", including longer names that start with it.
                component_Removed = "prnkycl1";
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\Inf";

                // Matches any Inf file whose name contains "prnkycl1", whatever its extension.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\DriverStore";

                // Sweeps all of DriverStore, so matching files left in FileRepository after the RD
                // step are deleted here too.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only reached when every step finished without throwing.
                Remove_Process.Close();
            }
            catch (Exception e1)
            {
                e = e1;
                str = "" + e.Message + "";
                // As in the other methods, the error handler is called without the exception.
                RemoverApply_Error();
            }

            // Progress is reported even when the catch ran.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Runs the same seven steps as the two printer methods, with "_wiaky00" in the first round
        /// and "wiaky00" in the second.
        /// </summary>
        private void RemoveDrivers_ScannerKyocera()
        {
            Exception e = default(Exception);
            string str = null;
            e = null;

            try
            {
                // Unlike the "_prnkycl1.inf" case, this value has no extension, so the first round
                // matches any winsxs path, SideBySide key or file name containing "_wiaky00",
                // including longer names that begin with it.
                component_Removed = "_wiaky00";
                folder_Removed = "Windows\\winsxs";

                // Directories are removed before the file sweep in the next step, so that sweep
                // only sees files outside removed directories.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // Needs the HKLM\WR8_Software hive loaded, the same as in the other methods.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";

                // Becomes "*wiaky00*" after TrimStart, so any DriverDatabase key name containing
                // wiaky00 is searched for.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed.TrimStart('_') + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // From here on, the match is on "wiaky00" anywhere in a DriverStore path or Inf
                // file name.
                component_Removed = "wiaky00";
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\Inf";

                // Deletes matching Inf files only if they carry the archive attribute, per DEL
                // /A:A.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\System32\\DriverStore";

                // Covers all of DriverStore, so files under FileRepository that the RD step left
                // behind are also hit.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Not reached if any step threw.
                Remove_Process.Close();
            }
            catch (Exception e1)
            {
                e = e1;
                str = "" + e.Message + "";
                // The caught exception is not passed to RemoverApply_Error.
                RemoverApply_Error();
            }

            // Reports totalCompo on both the success path and the error path.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }


    }

}
