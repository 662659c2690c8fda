/*
 * Applies appearance customisations to an offline Windows image, one per method, each driven by
 * the current entry of Xml_Temp_BelraTro_List at index i. The four power-menu methods write a
 * CommandStore verb (label, icon and a shutdown.exe command line). Each then adds that verb to the
 * SubCommands list of the DesktopBackground Power key under HKEY_LOCAL_MACHINE\WR8_Software, and
 * creates the Power entry when that list is empty. The four image methods use SetACL.exe to take
 * ownership of files under WR8_MountBootFolder or WR8_MountFolder, then replace images or patch
 * DLL bitmap resources through ResHacker.exe. All of them share the Remove_Process object and run
 * its commands one at a time with WaitForExit; they pass any exception to RemoverApply_Error and
 * report totalCompo to bGW_RemoverApply whether or not the step failed.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;

using System.DirectoryServices;

using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {
        /// <summary>
        /// Registers a SignOut verb whose label is the fourth attribute of the current list entry,
        /// and hooks it into the desktop Power cascade; the command it installs is shutdown.exe -L,
        /// which logs the user off.
        /// </summary>
        private void Appearance_Logout()
        {
            string WR8_Remove_Logout_Function1 = null; Exception ex = null; string build_error = null;

            try
            {
                // The label is written in-process through Registry.SetValue rather than REG ADD,
                // so its text is not reparsed by a command line. This call also creates the
                // SignOut key that the following REG ADD commands fill in. If i is out of range or
                // the entry has fewer than four attributes, the call throws and nothing below it
                // runs.
                Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\SignOut", "", Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, RegistryValueKind.String);

                // Remove_Process is reused for every command: Arguments is replaced before each
                // Start, and WaitForExit holds the method until REG ADD finishes, so the writes
                // land in order. /F overwrites an existing value without prompting.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\SignOut\" /F /V \"icon\" /T REG_SZ /D \"" + "shell32.dll,-45" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // /V "" targets the default value of the command subkey, which holds the command
                // line the verb runs.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\SignOut\\command\" /F /V \"\" /T REG_SZ /D \"" + "shutdown.exe -L" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // GetValue returns the "" default when the SubCommands value is missing. When the
                // Power key itself is missing it returns null, which fails the test below and goes
                // to the else branch, where "" + null leaves just "SignOut;". A value that is not
                // a string makes this cast throw into the catch.
                WR8_Remove_Logout_Function1 = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power", "SubCommands", "");
                // Empty list: the Power entry is treated as new, so its icon, MUIVerb label and
                // bottom position are written along with a SubCommands list holding only this
                // verb.
                if (WR8_Remove_Logout_Function1 == "")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"" + "shell32.dll,-221" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"" + "Power" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"" + "bottom" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // SubCommands is a semicolon-separated list of CommandStore verb names; the
                    // trailing semicolon lets the other power methods append the next name
                    // directly.
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"SubCommands\" /T REG_SZ /D \"" + "SignOut" + ";" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                else
                {
                    // Existing list: icon, label and position are rewritten anyway, so they end up
                    // the same whichever power method ran last.
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"" + "shell32.dll,-221" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"" + "Power" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"" + "bottom" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Appends to the list just read; for example "Restart;" becomes
                    // "Restart;SignOut;". The order of names in the menu follows the order in
                    // which the power methods are called.
                    WR8_Remove_Logout_Function1 = "" + WR8_Remove_Logout_Function1 + "" + "SignOut" + ";";
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power", "SubCommands", WR8_Remove_Logout_Function1, RegistryValueKind.String);
                }

                // Reached only on success; an exception skips Close and goes straight to the
                // catch.
                Remove_Process.Close();
            }
            catch (Exception build_exception)
            {
                // The exception is kept in locals, and handling is passed to RemoverApply_Error;
                // the method does not rethrow, so execution continues to the progress report.
                ex = build_exception;
                build_error = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // Runs after both success and failure, so a progress report is raised for every
            // component attempted.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Same pattern as Appearance_Logout for a Restart verb; its command shutdown.exe -r -f -t
        /// 00 restarts at once and forces running applications to close.
        /// </summary>
        private void Appearance_Restart()
        {
            string WR8_Remove_Restart_Function1 = null; Exception ex = null; string build_error = null;

            try
            {
                // The label comes from the fourth attribute of entry i; writing it first also
                // creates the Restart key before REG ADD adds the icon and command.
                Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Restart", "", Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, RegistryValueKind.String);

                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Restart\" /F /V \"icon\" /T REG_SZ /D \"" + "shell32.dll,-290" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The command subkey's default value holds the command line; -t 00 sets a
                // zero-second delay.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Restart\\command\" /F /V \"\" /T REG_SZ /D \"" + "shutdown.exe -r -f -t 00" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Reads the list that earlier power methods may already have filled; a missing
                // value yields "" and a missing Power key yields null, which takes the else
                // branch.
                WR8_Remove_Restart_Function1 = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power", "SubCommands", "");
                // An empty list means no power verb has been registered yet, so the whole Power
                // entry is created here with Restart as its first sub-command.
                if (WR8_Remove_Restart_Function1 == "")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"" + "shell32.dll,-221" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"" + "Power" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"" + "bottom" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"SubCommands\" /T REG_SZ /D \"" + "Restart" + ";" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                else
                {
                    // These three writes repeat those in the if branch; the two branches differ
                    // only in how SubCommands is written.
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"" + "shell32.dll,-221" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"" + "Power" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"" + "bottom" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // For example "SignOut;" becomes "SignOut;Restart;", and a null read from a
                    // missing key gives "Restart;".
                    WR8_Remove_Restart_Function1 = "" + WR8_Remove_Restart_Function1 + "" + "Restart" + ";";
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power", "SubCommands", WR8_Remove_Restart_Function1, RegistryValueKind.String);
                }

                Remove_Process.Close();
            }
            catch (Exception build_exception)
            {
                ex = build_exception;
                build_error = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // Raised on both paths, as in the other power methods.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Registers a Shutdown verb with the command shutdown.exe -s -f -t 00, an immediate forced
        /// shutdown, and appends it to the Power list in the same way as the other power methods.
        /// </summary>
        private void Appearance_Shutdown()
        {
            string WR8_Remove_Shutdown_Function1 = null; Exception ex = null; string build_error = null;
                    
            try
            {
                // The label from the fourth attribute becomes the key's default value and creates
                // the Shutdown key for the writes below.
                Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Shutdown", "", Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, RegistryValueKind.String);

                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Shutdown\" /F /V \"icon\" /T REG_SZ /D \"" + "shell32.dll,-28" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // -s shuts down instead of restarting; -f and -t 00 behave as in the Restart verb.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Shutdown\\command\" /F /V \"\" /T REG_SZ /D \"" + "shutdown.exe -s -f -t 00" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // A missing value gives "", while a missing Power key gives null and so the append
                // branch.
                WR8_Remove_Shutdown_Function1 = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power", "SubCommands", "");
                if (WR8_Remove_Shutdown_Function1 == "")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"" + "shell32.dll,-221" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"" + "Power" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"" + "bottom" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Starts the list with only this verb; any later power method appends after
                    // its semicolon.
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"SubCommands\" /T REG_SZ /D \"" + "Shutdown" + ";" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                else
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"" + "shell32.dll,-221" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"" + "Power" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"" + "bottom" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // For example "SignOut;Restart;" becomes "SignOut;Restart;Shutdown;".
                    WR8_Remove_Shutdown_Function1 = "" + WR8_Remove_Shutdown_Function1 + "" + "Shutdown" + ";";
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power", "SubCommands", WR8_Remove_Shutdown_Function1, RegistryValueKind.String);
                }

                Remove_Process.Close();
            }
            catch (Exception build_exception)
            {
                ex = build_exception;
                build_error = "" + ex.Message + "";
                // Failures of the REG commands themselves do not reach this catch: only exceptions
                // raised in this process do, and exit codes are not read.
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Registers a HybridShutdown verb whose command adds -hybrid to the forced immediate
        /// shutdown, and appends it to the Power list like the other power methods.
        /// </summary>
        private void Appearance_HybridShutdown()
        {
            string WR8_Remove_HybridShutdown_Function1 = null; Exception ex = null; string build_error = null;

            try
            {
                // Label from entry i; this write also creates the HybridShutdown key.
                Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\HybridShutdown", "", Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, RegistryValueKind.String);

                // Uses the same icon resource as the Shutdown verb.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\HybridShutdown\" /F /V \"icon\" /T REG_SZ /D \"" + "shell32.dll,-28" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // -hybrid combined with -s asks shutdown.exe to prepare the machine for fast
                // startup on the next boot.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\HybridShutdown\\command\" /F /V \"\" /T REG_SZ /D \"" + "shutdown.exe -s -f -hybrid -t 00" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Shares the same SubCommands value as the other three power methods, so what is
                // read here depends on which of them ran before.
                WR8_Remove_HybridShutdown_Function1 = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power", "SubCommands", "");
                if (WR8_Remove_HybridShutdown_Function1 == "")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"" + "shell32.dll,-221" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"" + "Power" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"" + "bottom" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // First entry of a new list.
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"SubCommands\" /T REG_SZ /D \"" + "HybridShutdown" + ";" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                else
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"" + "shell32.dll,-221" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"" + "Power" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"" + "bottom" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Appends to the existing list, or gives "HybridShutdown;" when the read
                    // returned null.
                    WR8_Remove_HybridShutdown_Function1 = "" + WR8_Remove_HybridShutdown_Function1 + "" + "HybridShutdown" + ";";
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power", "SubCommands", WR8_Remove_HybridShutdown_Function1, RegistryValueKind.String);
                }

                Remove_Process.Close();
            }
            catch (Exception build_exception)
            {
                ex = build_exception;
                build_error = "" + ex.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Replaces the boot-environment background in the mounted boot image with the bitmap file
        /// named by the fourth attribute of entry i. It overwrites two .bmp files and patches
        /// bitmap resource 517 inside sources\spwizimg.dll through ResHacker.exe. Nothing is
        /// changed when that file does not exist.
        /// </summary>
        private void Appearance_BackgroundBoot()
        {
            Exception ex = null; string build_error = null; // Variables de Control de Errores

            //WinREducer
            try
            {
                #region Boot Screen
                // Boot Screen * - Boot
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
                    // SetACL makes S-1-5-32-544, the built-in Administrators group, the owner and
                    // grants it full control before the copy, so the file's existing permissions
                    // do not stand in the way of COPY. The & separator runs COPY even if SetACL
                    // fails, and /Y overwrites without prompting.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountBootFolder + "\\Windows\\System32\\setup.bmp\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -silent & COPY /Y \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountBootFolder + "\\Windows\\System32\\setup.bmp\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The same source file also replaces sources\background.bmp, so both bitmaps
                    // end up with identical contents.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountBootFolder + "\\sources\\background.bmp\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -silent & COPY /Y \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountBootFolder + "\\sources\\background.bmp\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The DLL is renamed aside so ResHacker can read spwizimg_.dll and write a new
                    // spwizimg.dll under the original name.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountBootFolder + "\\sources\\spwizimg.dll\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -silent & REN \"" + WR8_MountBootFolder + "\\sources\\spwizimg.dll\" spwizimg_.dll";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // -modify takes the source, destination and resource file, then the type, name
                    // and language: here Bitmap, 517 and 1033.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\ResHacker.exe -modify \"" + WR8_MountBootFolder + "\\sources\\spwizimg_.dll\",\"" + WR8_MountBootFolder + "\\sources\\spwizimg.dll\",\"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\",Bitmap,517,1033";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // If ResHacker produced the new spwizimg.dll, the renamed copy is deleted;
                    // otherwise the copy is renamed back, so the image keeps a spwizimg.dll in
                    // either case.
                    Remove_Process.StartInfo.Arguments = "/C IF EXIST \"" + WR8_MountBootFolder + "\\sources\\spwizimg.dll\" (DEL /F \"" + WR8_MountBootFolder + "\\sources\\spwizimg_.dll\") ELSE (REN \"" + WR8_MountBootFolder + "\\sources\\spwizimg_.dll\" spwizimg.dll)";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Closed only on the success path.
                    Remove_Process.Close();

                    // Removes the ResHacker.log left in Folder_Apps, if present, so it is not left
                    // behind for later steps.
                    if (File.Exists("" + Folder_Apps + "" + "\\ResHacker.log" + ""))
                    {
                        File.Delete("" + Folder_Apps + "" + "\\ResHacker.log" + "");
                    }
                }
                #endregion
            }
            catch (Exception build_exception)
            {
                // Only exceptions raised in this process land here; a failing SetACL, COPY or
                // ResHacker command only sets an exit code, which is not checked.
                ex = build_exception;
                build_error = "" + ex.Message + "";
                RemoverApply_Error();
            }
            //WinREducer
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Same rename, patch and restore sequence as Appearance_BackgroundBoot, but it patches
        /// only bitmap resource 516 in spwizimg.dll and copies no .bmp files.
        /// </summary>
        private void Appearance_BackgroundBootWindow()
        {
            Exception ex = null; string build_error = null; // Variables de Control de Errores

            //WinREducer
            try
            {
                #region Boot Screen
                // Boot Screen * - Boot
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
                    // Takes ownership of spwizimg.dll for the Administrators SID and renames it to
                    // spwizimg_.dll so that it can serve as ResHacker's input.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountBootFolder + "\\sources\\spwizimg.dll\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -silent & REN \"" + WR8_MountBootFolder + "\\sources\\spwizimg.dll\" spwizimg_.dll";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Writes the patched DLL back under the original name, with the source image
                    // as bitmap 516.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\ResHacker.exe -modify \"" + WR8_MountBootFolder + "\\sources\\spwizimg_.dll\",\"" + WR8_MountBootFolder + "\\sources\\spwizimg.dll\",\"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\",Bitmap,516,1033";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Keeps a spwizimg.dll in place: the backup is deleted when patching produced
                    // one, and restored when it did not.
                    Remove_Process.StartInfo.Arguments = "/C IF EXIST \"" + WR8_MountBootFolder + "\\sources\\spwizimg.dll\" (DEL /F \"" + WR8_MountBootFolder + "\\sources\\spwizimg_.dll\") ELSE (REN \"" + WR8_MountBootFolder + "\\sources\\spwizimg_.dll\" spwizimg.dll)";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();

                    // Clears the ResHacker log after the run.
                    if (File.Exists("" + Folder_Apps + "" + "\\ResHacker.log" + ""))
                    {
                        File.Delete("" + Folder_Apps + "" + "\\ResHacker.log" + "");
                    }
                }
                #endregion
            }
            catch (Exception build_exception)
            {
                ex = build_exception;
                build_error = "" + ex.Message + "";
                RemoverApply_Error();
            }
            //WinREducer
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Replaces the default lock-screen image. Every file under Windows\Web\Screen of the
        /// mounted image whose name contains img100 is taken over and deleted, then the source file
        /// is copied in as img100.jpg.
        /// </summary>
        private void Appearance_BackgroundLockscreen()
        {
            Exception ex = null; string build_error = null; // Variables de Control de Errores

            //WinREducer
            try
            {
                #region Default Lockscreen image
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
                    // Default Lockscreen image * - Install
                    this.component_Removed = "img100";
                    // component_Removed and folder_Removed are instance fields, so these
                    // assignments overwrite whatever another step left in them; the two commands
                    // below read them back.
                    this.folder_Removed = "Windows\\Web\\Screen";
                    // FOR /F walks each path printed by WHERE /r, a recursive search under the
                    // folder; tokens=* with empty delims keeps paths that contain spaces whole.
                    // For each match, SetACL sets the owner and adds full control, then DEL /F /Q
                    // /A:A deletes it, where /A:A limits DEL to files with the archive attribute.
                    // For example, img100.jpg and img100.png would both match "*img100*".
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The new file is always named with a .jpg extension, whatever the format of
                    // the source file.
                    Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\\" + this.component_Removed + ".jpg\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                #endregion
            }
            catch (Exception build_exception)
            {
                ex = build_exception;
                build_error = "" + ex.Message + "";
                RemoverApply_Error();
            }
            //WinREducer
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Replaces branding bitmaps in Windows\Branding\Shellbrd\shellbrd.dll of the mounted
        /// image. It writes a ResHacker script that overwrites resources 1050, 2050 and 3050 with
        /// the source file and runs it. Afterwards it deletes the script, its logs and the renamed
        /// original DLL.
        /// </summary>
        private void Appearance_BackgroundLogo()
        {
            Exception ex = null; string build_error = null; // Variables de Control de Errores

            //WinREducer
            try
            {
                #region Logo
                // Logo * - Install
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
                    // Ownership and full control are applied with -rec cont_obj before the DLL is
                    // renamed to shellbrd_.dll, which becomes the script's input.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\Windows\\Branding\\Shellbrd\\shellbrd.dll\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REN \"" + WR8_MountFolder + "\\Windows\\Branding\\Shellbrd\\shellbrd.dll\" shellbrd_.dll";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The script file is placed in Folder_Apps; CreateText below creates it or
                    // overwrites one left by an earlier run.
                    string filename = "" + Folder_Apps + "" + "\\" + "Temp_32.txt";
                    System.IO.FileInfo f_info = new System.IO.FileInfo(filename);
                    if (f_info != null)
                    {
                        System.IO.StreamWriter fw;
                        fw = f_info.CreateText();
                        fw.WriteLine("[FILENAMES]");
                        // Exe is the file the script reads and SaveAs is where the result goes, so
                        // the patched DLL takes back the original name.
                        fw.WriteLine("Exe=" + WR8_MountFolder + "\\Windows\\Branding\\Shellbrd\\shellbrd_.dll");
                        fw.WriteLine("SaveAs=" + WR8_MountFolder + "\\Windows\\Branding\\Shellbrd\\shellbrd.dll");
                        // FileInfo's ToString returns the path it was built from, so the log is
                        // named Temp_32.txt.log next to the script.
                        fw.WriteLine("Log=" + f_info + ".log");
                        fw.WriteLine("[COMMANDS]");
                        // Each -addoverwrite line adds the bitmap under the given name and
                        // language, or replaces it if it exists; the same image is used for all
                        // three names.
                        fw.WriteLine("-addoverwrite \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\",Bitmap,1050,1033");
                        fw.WriteLine("-addoverwrite \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\",Bitmap,2050,1033");
                        fw.WriteLine("-addoverwrite \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\",Bitmap,3050,1033");
                        // Closing the writer flushes the script to disk before ResHacker reads it.
                        fw.Close();
                    }
                    // f_info again expands to the script path; WaitForExit keeps the cleanup below
                    // from running while ResHacker is still working.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\ResHacker.exe -script " + f_info + "";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    if (f_info != null)
                    {
                        // Deletes the script, its own log and the general ResHacker.log once the
                        // run has finished.
                        File.Delete("" + filename + "");
                        File.Delete("" + f_info + "" + ".log" + "");
                        File.Delete("" + Folder_Apps + "" + "\\ResHacker.log" + "");
                    }

                    // The renamed original shellbrd_.dll is deleted after ResHacker has exited.
                    Remove_Process.StartInfo.Arguments = "/C DEL /F \"" + WR8_MountFolder + "\\Windows\\Branding\\Shellbrd\\shellbrd_.dll\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                #endregion
            }
            catch (Exception build_exception)
            {
                // Any exception raised in this process, such as an I/O error while writing the
                // script, skips the remaining commands and ends up here.
                ex = build_exception;
                build_error = "" + ex.Message + "";
                RemoverApply_Error();
            }
            //WinREducer
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
