/*
 * Deletes VPN plugins and several built-in apps from the folder tree under WR8_MountFolder and
 * from registry keys under HKLM\WR8_Software. Each method runs a fixed sequence of passes on the
 * shared Remove_Process. Before each pass it sets component_Removed and folder_Removed and builds
 * a cmd /C line. That line finds matching folders, files or keys, makes the Administrators group
 * (well-known SID S-1-5-32-544) owner with full control through SetACL.exe, then deletes each
 * match. Each method catches any exception, calls RemoverApply_Error, and always ends by reporting
 * totalCompo through bGW_RemoverApply.
 */
namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {
        /// <summary>
        /// Folder holding SetACL.exe. It is joined into every command without quotes, so the path
        /// must contain no spaces or cmd would split it before reaching SetACL.exe.
        /// </summary>
        string Folder_Apps;
        /// <summary>
        /// Every pass reuses this single Process. Only StartInfo.Arguments is changed here, so the
        /// rest of StartInfo must already be set when any Remove method runs.
        /// </summary>
        System.Diagnostics.Process Remove_Process;
        /// <summary>
        /// Passed unchanged to ReportProgress as the percentProgress value at the end of every
        /// method. None of these methods change it.
        /// </summary>
        int totalCompo;
        /// <summary>
        /// Root of the tree being edited. File passes join it to folder_Removed with one backslash,
        /// e.g. "D:\Mount" + "\" + "Program Files\WindowsApps" gives "D:\Mount\Program
        /// Files\WindowsApps".
        /// </summary>
        string WR8_MountFolder;
        /// <summary>
        /// Text each pass searches for. findstr uses it as a literal substring, while WHERE and REG
        /// QUERY wrap it as "*text*". It is overwritten per component and keeps the last value
        /// after a method returns.
        /// </summary>
        string component_Removed;
        /// <summary>
        /// A path relative to WR8_MountFolder for file passes, or a full HKLM key for registry
        /// passes, set before each pass.
        /// </summary>
        string folder_Removed;

        /// <summary>
        /// Removes VPN plugin entries in this order: winsxs folders, winsxs\Manifests files,
        /// SideBySide\Winners keys, and the Windows\vpnplugins folder. After that, four
        /// package-name prefixes each get two registry passes.
        /// </summary>
        private void RemoveAccessories_MetroUIVPNPlugins()
        {
            string logFile = null;
            System.Exception err = null;

            try
            {
                // Remove VPN Plugins
                component_Removed = "vpnplugin";
                folder_Removed = "Windows\\winsxs";
                // FOR /F with tokens=* passes each whole output line, minus leading spaces, as %X.
                // ^| escapes the pipe so it belongs to the inner DIR | findstr command. DIR /A:D
                // /B /S prints the full path of every folder below winsxs, and findstr keeps those
                // containing "vpnplugin" (case-sensitive). For each kept path, the three commands
                // are joined by &, so each runs even if the previous one failed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Waited for, so the Manifests and Winners passes below start only after this one
                // ends.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r searches Manifests recursively for file names matching *vpnplugin* and
                // prints full paths. SetACL uses -ot file on each file, and DEL /A:A only selects
                // files whose archive attribute is set.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F matches key names only, searching below Winners recursively,
                // and prints each full key path. SetACL uses -ot reg on that key and its subkeys.
                // REG DELETE /F then removes it without prompting. If the key is absent, nothing
                // reaches the loop and nothing is deleted.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits for the Winners pass; the passes above were waited for one by one.
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\vpnplugins";
                // This pass runs no search: it targets one fixed folder, quoted in all four
                // commands. SetACL applies -rec cont_obj to the whole tree before RD removes it.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\" & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // From here the match is a package-name prefix instead of "vpnplugin". Each of the
                // four prefixes runs the ActivatableClasses\Package pass, then the
                // AppxAllUserStore\Applications pass. The trailing underscore makes a key match
                // only where the prefix is followed by "_", as in a package full name.
                component_Removed = "CheckPoint.VPN_";
                folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
                // Same search-and-delete loop as the Winners pass, but on the
                // ActivatableClasses\Package key.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Waited for, so the AppxAllUserStore pass below starts only after this one ends.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
                // Same loop on AppxAllUserStore\Applications, still using the CheckPoint prefix
                // set above.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Second prefix, same pair of registry passes as the CheckPoint block.
                component_Removed = "f5.vpn.client_";
                folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Third prefix, same pair of registry passes.
                component_Removed = "JuniperNetworks.JunosPulseVpn_";
                folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Fourth prefix, same pair of registry passes.
                component_Removed = "SonicWALL.MobileConnect_";
                folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Releases the process resources after the final pass. An exception in any earlier
                // step jumps to the catch and skips this call.
                Remove_Process.Close();
            }
            catch (System.Exception e)
            {
                // Only exceptions thrown in this process (for example by Start or WaitForExit) end
                // up here. A cmd command that fails does not throw, because no exit code is read.
                // Any exception skips all remaining passes of this method.
                err = e;
                logFile += "" + err.Message + "";
                RemoverApply_Error();
            }

            // Runs after the try/catch, so progress is reported whether the passes finished or
            // not. This call sits outside the try, so an exception it throws is not caught here.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Removes one app in three passes: its folders under Program Files\WindowsApps, then keys
        /// under ActivatableClasses\Package, then keys under AppxAllUserStore\Applications. The
        /// remaining five methods follow the same pattern with a different name.
        /// </summary>
        private void RemoveAccessories_MetroUIWindowsAlarms()
        {
            string logFile = null;
            System.Exception err = null;

            try
            {
                // Remove Windows Alarms xAPP
                component_Removed = "Microsoft.WindowsAlarms_";
                folder_Removed = "Program Files\\WindowsApps";
                // findstr /C: matches the literal text against each full folder path,
                // case-sensitively. For example,
                // "...\WindowsApps\Microsoft.WindowsAlarms_1.0_x64__abc" matches, but a folder
                // spelled "microsoft.windowsalarms_..." would not.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Key names below this path matching *Microsoft.WindowsAlarms_* get Administrators
                // ownership and full control, then are deleted.
                folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Same key search below AppxAllUserStore\Applications with the same component
                // text.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Releases process resources. This is skipped if a step above threw.
                Remove_Process.Close();
            }
            catch (System.Exception e)
            {
                // Any exception skips the rest of this method's passes, and RemoverApply_Error is
                // called.
                err = e;
                logFile += "" + err.Message + "";
                RemoverApply_Error();
            }

            // Reported after the try/catch, on success or failure alike.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Same three passes as the Alarms method, for the name "Microsoft.WindowsCalculator_".
        /// </summary>
        private void RemoveAccessories_MetroUIWindowsCalculator()
        {
            string logFile = null;
            System.Exception err = null;

            try
            {
                // Remove Windows Calculator xAPP
                component_Removed = "Microsoft.WindowsCalculator_";
                folder_Removed = "Program Files\\WindowsApps";
                // With the trailing underscore, a folder such as
                // "Microsoft.WindowsCalculator_1.0_x64__abc" matches. One named
                // "Microsoft.WindowsCalculatorPlus" would not, because "_" must follow the name.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry pass on ActivatableClasses\Package for *Microsoft.WindowsCalculator_*.
                folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Registry pass on AppxAllUserStore\Applications for the same pattern.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (System.Exception e)
            {
                err = e;
                logFile += "" + err.Message + "";
                RemoverApply_Error();
            }

            // Reported after the try/catch, on success or failure alike.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Same three passes for "Microsoft.WinJS". Unlike the other names, it has no trailing
        /// underscore.
        /// </summary>
        private void RemoveAccessories_MetroUIWindowsJavaScript()
        {
            string logFile = null;
            System.Exception err = null;

            try
            {
                // Remove Windows JavaScript xAPP
                component_Removed = "Microsoft.WinJS";
                folder_Removed = "Program Files\\WindowsApps";
                // Without an underscore, the substring matches every folder path containing
                // "Microsoft.WinJS". For example, both "Microsoft.WinJS.1.0_..." and
                // "Microsoft.WinJS.2.0_..." are removed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The wildcard *Microsoft.WinJS* likewise matches every key name containing that
                // text, whatever follows it.
                folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (System.Exception e)
            {
                err = e;
                logFile += "" + err.Message + "";
                RemoverApply_Error();
            }

            // Reported after the try/catch, on success or failure alike.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Same three passes for "Microsoft.WindowsReadingList_".
        /// </summary>
        private void RemoveAccessories_MetroUIWindowsReading()
        {
            string logFile = null;
            System.Exception err = null;

            try
            {
                // Remove Windows Reading List xAPP
                component_Removed = "Microsoft.WindowsReadingList_";
                folder_Removed = "Program Files\\WindowsApps";
                // Folder pass: each WindowsApps folder whose full path contains
                // "Microsoft.WindowsReadingList_" is taken over and removed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry passes for *Microsoft.WindowsReadingList_* on the two keys used by
                // every app method.
                folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (System.Exception e)
            {
                err = e;
                logFile += "" + err.Message + "";
                RemoverApply_Error();
            }

            // Reported after the try/catch, on success or failure alike.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Same three passes for "Microsoft.WindowsScan_".
        /// </summary>
        private void RemoveAccessories_MetroUIWindowsScan()
        {
            string logFile = null;
            System.Exception err = null;

            try
            {
                // Remove Windows Scan xAPP
                component_Removed = "Microsoft.WindowsScan_";
                folder_Removed = "Program Files\\WindowsApps";
                // Folder pass: the trailing underscore keeps longer names that start with
                // "Microsoft.WindowsScan" but continue with other letters from matching.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry passes for *Microsoft.WindowsScan_* on ActivatableClasses\Package, then
                // AppxAllUserStore\Applications.
                folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (System.Exception e)
            {
                err = e;
                logFile += "" + err.Message + "";
                RemoverApply_Error();
            }

            // Reported after the try/catch, on success or failure alike.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Same three passes for "Microsoft.WindowsSoundRecorder_".
        /// </summary>
        private void RemoveAccessories_MetroUIWindowsSoundRecorder()
        {
            string logFile = null;
            System.Exception err = null;

            try
            {
                // Remove Windows Sound Recorder xAPP
                component_Removed = "Microsoft.WindowsSoundRecorder_";
                folder_Removed = "Program Files\\WindowsApps";
                // Folder pass over Program Files\WindowsApps for paths containing
                // "Microsoft.WindowsSoundRecorder_".
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry passes for *Microsoft.WindowsSoundRecorder_* on the same two keys as
                // the other app methods.
                folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (System.Exception e)
            {
                err = e;
                logFile += "" + err.Message + "";
                // Any exception skips the remaining passes, and RemoverApply_Error is called.
                RemoverApply_Error();
            }

            // Reported after the try/catch, on success or failure alike.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Every Remove method reports totalCompo through this worker as its final step, after its
        /// try/catch.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bGW_RemoverApply;
    }
}
