/*
 * Strips Lithuanian ("lt-LT") language resources from an offline Windows image rooted at
 * WR8_MountFolder. When the boot-mount check box is set, it also strips them from a second image
 * at WR8_MountBootFolder. Each step writes a command-shell line into
 * Remove_Process.StartInfo.Arguments, starts it and waits for it, so the steps run strictly one
 * after another. The shared fields component_Removed and folder_Removed hold the search text and
 * the target of the current step, and they must be set before the argument string is built,
 * because the string copies their values at that moment. Three command shapes recur: a directory
 * search, a file search and a registry search or fixed key, each followed by taking ownership,
 * granting full control and deleting.
 */
using System;
using System.Windows.Forms;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.ComponentModel;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs every removal step on the calling thread and blocks on each external command in
        /// turn. Its only outward signals are RemoverApply_Error on an exception and the final
        /// ReportProgress call.
        /// </summary>
        private void RemoveLanguages_ltLT()
        {
            // Fixed to true and read only by the boot-image check, so that branch runs exactly
            // when ActivateBootMount is checked.
            bool mountBoot = true;
            // Error_Message and Er are locals that are filled only in the catch block and are not
            // read afterwards within this method.
            String Error_Message = "";
            Exception Er = null;
            try
            {
                //Hardware Handlwriting
                component_Removed = "lt-LT";
                // Paths here are relative and get prefixed with WR8_MountFolder plus a backslash;
                // this ink folder step applies only to the main image.
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink";

                // FOR /F runs the quoted command and feeds each output line into %X; tokens=*
                // keeps the whole line, spaces included, so paths under Program Files stay intact.
                // DIR /A:D /B /S lists every subdirectory as a full path, and ^| escapes the pipe
                // so it runs inside that inner command. findstr /C: matches the literal text
                // anywhere in the path and is case-sensitive, so "lt-LT" here will not match
                // "lt-lt". For each hit, ownership and a full-control entry are set recursively,
                // then the directory is removed; & runs each part even if the one before fails.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // Start launches a new process with the Arguments just assigned, and WaitForExit
                // blocks until it ends, so steps never overlap; the exit code is not read, so a
                // failed command leaves no trace here.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Only folder_Removed changes; component_Removed is still "lt-LT" and the same
                // command shape is rebuilt with the new path.
                folder_Removed = @"Windows\Boot";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                // WaitForExit waits only for the process from the latest Start. The earlier
                // commands in this group were each awaited already.
                Remove_Process.WaitForExit();
                // Lowercase search text from here on; because findstr is case-sensitive, the
                // component store is searched with this casing rather than the one above, and it
                // stays in effect for the file and registry searches until the next reassignment.
                component_Removed = "lt-lt";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Switches from folders to files: the searches below delete matching files rather
                // than directories.
                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
                // WHERE /r walks the folder recursively and prints the full path of each file
                // whose name matches the wildcard, e.g. with "lt-lt" the pattern is "*lt-lt*".
                // Ownership and the access entry are set in two separate tool calls here, then DEL
                // /F /Q /A:A deletes the file forcibly and without prompting, selecting only files
                // with the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same file pattern applied to further component store subfolders, each as its own
                // awaited process.
                folder_Removed = @"Windows\WinSxS\Backup";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\FileMaps";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry targets are full key paths with no mount prefix, so a hive must already
                // be present at HKEY_LOCAL_MACHINE\WR8_Software when these steps run.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                // REG QUERY /S /K /F searches all subkeys below the key for names matching the
                // pattern and prints their full paths one per line. Each path is then given to the
                // tool with -ot reg and removed with REG DELETE /F, which deletes the key and
                // everything beneath it without asking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // From here the search text is no longer a path fragment; this value is used as a
                // registry value name.
                component_Removed = "0427";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                // No search here: the fixed key gets ownership and full access, then /V deletes
                // only the named value, leaving the key and its other values in place.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Without /V, REG DELETE removes this whole key; component_Removed is not used in
                // this command.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Lithuanian_Default";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Searches the entire Classes key for any subkey whose name contains this text, so
                // every matching key anywhere below it is deleted.
                component_Removed = "E1E0A883-AB68-4C6C-9C8C-808AF2BA4CBA";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Same search over Classes with a second value; folder_Removed is reassigned to
                // the key it already held.
                component_Removed = "1C0D39B2-C788-40D2-B062-FDF8293D7BC6";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Close releases the resources of the finished process; the boot branch reuses the
                // same Remove_Process object and assigns new arguments before each Start.
                Remove_Process.Close();

                // Because mountBoot is always true, this only tests whether ActivateBootMount is
                // checked; when it is unchecked, the method goes straight to the progress report.
                if (ActivateBootMount.Checked == mountBoot)
                {
                    // Must be reset, because component_Removed still holds the last GUID from the
                    // main-image steps and the boot folder searches would otherwise look for that
                    // text.
                    component_Removed = "lt-LT";
                    folder_Removed = @"Windows\Boot";
                    // Same directory-removal shape as the main image but rooted at
                    // WR8_MountBootFolder, with RD chained four times; each RD runs whatever the
                    // result of the previous one.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Lowercase again for the component store, matching the main-image order, and
                    // kept for the file and registry searches below.
                    component_Removed = "lt-lt";
                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The boot branch has no BitLockerDiscoveryVolumeContents step; its file
                    // searches start at the component store backup folder.
                    folder_Removed = @"Windows\WinSxS\Backup";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"Windows\winsxs\FileMaps";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Boot-image registry steps expect a hive at
                    // HKEY_LOCAL_MACHINE\WR8_Boot_Software instead of WR8_Software.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN (\'REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Only the value deletion is repeated for the boot image; the ContentIndex key
                    // and the two Classes searches have no boot counterpart.
                    component_Removed = "0427";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Releases the last boot-image process.
                    Remove_Process.Close();
                   
                }


            }
            catch (Exception e)
            {
                // Any exception thrown by the steps above lands here and skips every remaining
                // step; commands that merely fail inside the shell never reach this block.
                Er = e;
                // Since Error_Message starts empty and the added strings are empty, it ends up
                // equal to e.Message.
                Error_Message = Error_Message + "" + e.Message + "";
                RemoverApply_Error();
            }

            // Sits after the try/catch, so totalCompo is reported whether all steps ran, an
            // exception stopped them, or the boot branch was skipped; an exception thrown here is
            // not caught by this method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

    }
}
