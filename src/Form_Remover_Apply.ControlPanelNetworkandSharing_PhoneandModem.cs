/*
 * Removes chosen Control Panel components from an offline Windows image by running shell command
 * lines through the shared Remove_Process object. Each method sets the fields component_Removed (a
 * search fragment) and folder_Removed (a root to search), builds a cmd-style /C command line from
 * them, and starts it. The command finds every matching registry key, directory or file, takes
 * ownership for the built-in Administrators group (S-1-5-32-544) with SetACL.exe from Folder_Apps,
 * grants that group full control, and deletes the item. File paths are rooted at WR8_MountFolder,
 * and registry paths point at the WR8_Software key under HKLM. Every method ends by calling
 * bGW_RemoverApply.ReportProgress.
 */
namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {
        /// <summary>
        /// Deletes the Control Panel namespace registration for one GUID from both the native and
        /// the Wow6432Node registry views of the image's WR8_Software hive.
        /// </summary>
        private void RemoveAccessories_ControlPanelNetworkandSharingCenter()
        {

            // Receives the caught exception so its message can be copied into errorMessage in the
            // catch block.
            System.Exception e = null;

            string errorMessage = null;

            try
            {
                // component_Removed is a shared field and each step overwrites it. It is only read
                // while the Arguments string is concatenated, so changing it after a process has
                // started does not affect that process.
                component_Removed = "8E908FC9-BECC-40f6-915B-F4CA0E70D03D";
                // The registry root has no WR8_MountFolder prefix because it names the
                // WR8_Software key under HKEY_LOCAL_MACHINE, not a path on the mounted disk.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                // REG QUERY /S /K /F "*fragment*" searches recursively and matches key names only,
                // printing each matching key's full path. FOR /F with tokens=* and an empty
                // delimiter set passes each whole output line, spaces included, as %X. For each
                // key, SetACL first sets the owner to Administrators and then adds a full-control
                // entry, both recursing through containers and objects. REG DELETE /F then removes
                // the key without prompting. Each '&' runs the next command whatever the result of
                // the one before it.
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                // Start launches a new process with the Arguments as they stand now, and
                // Remove_Process then refers to that new process.
                this.Remove_Process.Start();

                // Same search over the Wow6432Node view, the 32-bit registry view inside the same
                // hive.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                // WaitForExit waits only for the process started most recently through
                // Remove_Process, which here is the Wow6432Node pass. The pass started before it
                // is not waited for on its own.
                this.Remove_Process.WaitForExit();
                // Close releases the resources tied to the last process before the next method
                // starts Remove_Process again.
                this.Remove_Process.Close();

            }
            catch (System.Exception exc)
            {
                e = exc;

                errorMessage = @"" + e.Message + @"";
                // Failures inside this try block, such as a failing Process.Start, go to
                // RemoverApply_Error. Errors reported by the shell commands themselves raise no
                // exception here.
                RemoverApply_Error();
            }
            // Runs after the try/catch whether or not an exception was caught, so progress is
            // reported even for a failed component.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Removes the Network and Sharing Center payload from the image in grouped passes. WinSxS
        /// component directories, manifests and SideBySide Winners keys go first for the base name
        /// and its resources name, then the DLL in System32 and SysWOW64, then the CLSID-style keys
        /// under Classes.
        /// </summary>
        private void RemoveAccessories_ControlPanelNetworkandSharingCenterFiles()
        {

            // Holds the caught exception, as in the other methods.
            System.Exception e = null;
            string errorMessage = null;

            try
            {
                // Substring matched against full directory paths by findstr and used between
                // wildcards for WHERE and REG QUERY.
                component_Removed = "windows-networkcenter";
                folder_Removed = @"Windows\WinSxS";
                // DIR /A:D /B /S lists every directory under the WinSxS root as bare full paths.
                // The caret escapes the pipe so that the outer cmd leaves it alone and it runs
                // inside the FOR's command. findstr /C: keeps only the lines that contain the
                // fragment. Each matching directory gets the owner and full-control change for
                // file objects and is then removed with RD /S /Q, which deletes it with its whole
                // tree and without a prompt.
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                this.Remove_Process.Start();

                folder_Removed = @"Windows\WinSxS\Manifests";
                // WHERE /r searches the Manifests tree recursively for file names matching
                // "*fragment*" and prints full paths. DEL /F forces deletion of read-only files,
                // /Q suppresses prompts, and /A:A limits deletion to files that have the archive
                // attribute set.
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                this.Remove_Process.Start();

                // SideBySide\Winners keys whose names contain the fragment are deleted with the
                // same registry pipeline as the namespace keys.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                // The second group repeats the same three passes (WinSxS directories, manifests,
                // Winners keys) with the resources fragment.
                component_Removed = "windows-n..orkcenter.resources";
                folder_Removed = @"Windows\WinSxS";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                this.Remove_Process.Start();

                folder_Removed = @"Windows\WinSxS\Manifests";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                this.Remove_Process.Start();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                // Waits for the last Winners pass so that the DLL passes start only after it has
                // exited.
                this.Remove_Process.WaitForExit();

                // Example: if WR8_MountFolder is D:\Mount, the next command runs WHERE /r
                // "D:\Mount\Windows\System32" "*netcenter.dll*". That matches netcenter.dll and
                // also any name containing it, such as netcenter.dll.mui in a language subfolder,
                // and each match is deleted.
                component_Removed = "netcenter.dll";
                folder_Removed = @"Windows\System32";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                this.Remove_Process.Start();

                // Same file pattern under SysWOW64, the 32-bit system folder of the image.
                folder_Removed = @"Windows\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                this.Remove_Process.Start();

                // Waits for the SysWOW64 pass before the registry cleanup under Classes.
                this.Remove_Process.WaitForExit();

                // The Control Panel GUID removed by
                // RemoveAccessories_ControlPanelNetworkandSharingCenter is searched again here
                // across the whole Classes key. Any key whose name contains it is deleted,
                // together with its subkeys.
                component_Removed = "8E908FC9-BECC-40f6-915B-F4CA0E70D03D";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();

            }
            catch (System.Exception exc)
            {
                e = exc;

                errorMessage = @"" + e.Message + @"";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Removes the GUID's keys from Classes and from both ControlPanel NameSpace views in one
        /// run of passes. Only the last pass is waited for.
        /// </summary>
        private void RemoveAccessories_ControlPanelParentalControls()
        {

            System.Exception e = null;

            string errorMessage = null;

            try
            {
                // Classes is searched first here, whereas the Network and Sharing Center pair of
                // methods leaves its Classes pass to the files method.
                component_Removed = "96AE8D84-A250-4520-95A5-A47A7E3C548B";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                // The same GUID is then removed from the native NameSpace view.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                // The Wow6432Node NameSpace pass is the one the following WaitForExit waits for.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                // Waits for the last pass, then releases the process handle.
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();

            }
            catch (System.Exception exc)
            {
                e = exc;

                errorMessage = @"" + e.Message + @"";
                RemoverApply_Error();
            }
            // Reported even if the catch block ran.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Same three-pass pattern as RemoveAccessories_ControlPanelParentalControls, applied to a
        /// different GUID.
        /// </summary>
        private void RemoveAccessories_ControlPanelPenandTouch()
        {

            System.Exception e = null;

            string errorMessage = null;

            try
            {
                // The GUID fragment matches, for example, a CLSID key whose name contains it in
                // braces, plus every subkey below it.
                component_Removed = "F82DF8F7-8B9F-442E-A48C-818EA735FF9B";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                // Waits for the Wow6432Node pass, the last one started.
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();

            }
            catch (System.Exception exc)
            {
                e = exc;

                errorMessage = @"" + e.Message + @"";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Removes the namespace entries for one GUID and then the desktop-background shell verb
        /// keys whose names contain "Personalize".
        /// </summary>
        private void RemoveAccessories_ControlPanelPersonalization()
        {

            System.Exception e = null;

            string errorMessage = null;

            try
            {
                // Same GUID is later searched under Classes by
                // RemoveAccessories_ControlPanelPersonalizationFiles.
                component_Removed = "ED834ED6-4B5A-4bfe-8F11-A626DCB6A921";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                // Waits for the Wow6432Node pass before the fragment and root are switched for the
                // shell-verb search.
                this.Remove_Process.WaitForExit();

                // The match is on key names only, so a key named Personalize under
                // DesktopBackground\Shell, and any deeper key whose name contains that word, is
                // deleted.
                component_Removed = "Personalize";
                folder_Removed = @"HKLM\WR8_Software\Classes\DesktopBackground\Shell";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                // Waits for the shell-verb deletion, then releases the process handle.
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();

            }
            catch (System.Exception exc)
            {
                e = exc;

                errorMessage = @"" + e.Message + @"";
                RemoverApply_Error();
            }
            // Progress is reported after success or failure alike.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Removes the personalization payload in grouped passes: WinSxS directories, manifests and
        /// Winners keys, then two file names in both system folders, then two GUIDs under Classes.
        /// WaitForExit between groups makes each group's last command finish before the next group
        /// starts.
        /// </summary>
        private void RemoveAccessories_ControlPanelPersonalizationFiles()
        {

            System.Exception e = null;
            string errorMessage = null;

            try
            {
                // Fragment for the WinSxS directory, manifest and Winners searches below.
                component_Removed = "windows-themecpl";
                folder_Removed = @"Windows\WinSxS";
                // Each matching WinSxS directory is re-owned, granted full control and removed
                // recursively.
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                this.Remove_Process.Start();

                folder_Removed = @"Windows\WinSxS\Manifests";
                // Manifest files whose names contain the fragment are deleted if they have the
                // archive attribute.
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                this.Remove_Process.Start();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Winners keys whose names contain the fragment are deleted from the hive.
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                // Waits for the Winners pass before the System32 and SysWOW64 deletions.
                this.Remove_Process.WaitForExit();

                // Matches themecpl.dll and any longer name containing it, such as a .mui file in a
                // language subfolder.
                component_Removed = "themecpl.dll";
                folder_Removed = @"Windows\System32";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                this.Remove_Process.Start();

                // Same pattern under SysWOW64.
                folder_Removed = @"Windows\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                this.Remove_Process.Start();

                // A second file name is then searched in System32 and in SysWOW64.
                component_Removed = "themecpl.ptxml";
                folder_Removed = @"Windows\System32";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                this.Remove_Process.Start();

                folder_Removed = @"Windows\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                this.Remove_Process.Start();

                // Waits for the SysWOW64 pass of the second file name.
                this.Remove_Process.WaitForExit();

                // The GUID also removed from the NameSpace views by
                // RemoveAccessories_ControlPanelPersonalization is now searched across the whole
                // Classes key.
                component_Removed = "ED834ED6-4B5A-4bfe-8F11-A626DCB6A921";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                // Waits for that Classes pass before the second GUID's search starts.
                this.Remove_Process.WaitForExit();

                // A second GUID is removed from Classes in the same way. The fragment is matched
                // as a substring of key names, so letter case does not need to match the braces
                // form.
                component_Removed = "84CCE1D2-97AD-4448-AF0F-A79164073A60";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                // Waits for the final Classes pass, then releases the process handle.
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();

            }
            catch (System.Exception exc)
            {
                e = exc;

                errorMessage = @"" + e.Message + @"";
                RemoverApply_Error();
            }
            // Progress is reported whether or not the try block completed.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Deletes one GUID's ControlPanel NameSpace keys from the native and Wow6432Node views. No
        /// Classes or file passes are run here.
        /// </summary>
        private void RemoveAccessories_ControlPanelPhoneandModem()
        {

            System.Exception e = null;

            string errorMessage = null;

            try
            {
                // Search fragment for both NameSpace passes below.
                component_Removed = "40419485-C444-4567-851A-2DD7BFA1684D";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                this.Remove_Process.Start();

                // Waits only for the Wow6432Node pass, then releases the process.
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();

            }
            catch (System.Exception exc)
            {
                e = exc;

                errorMessage = @"" + e.Message + @"";
                RemoverApply_Error();
            }
            // Reported after the try/catch, whatever its outcome.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
