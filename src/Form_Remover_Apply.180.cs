/*
 * Sets the Program Compatibility Assistant service to a chosen start mode inside an offline
 * Windows image, or strips the service and its related files and registry entries from it. The
 * image is mounted under WR8_MountFolder, and its SYSTEM and SOFTWARE hives are loaded as
 * HKLM\WR8_System and HKLM\WR8_Software. The fourth attribute of the Xml_Temp_BelraTro_List entry
 * at index i picks the action. Values 1 to 4 write registry values directly. Value 5 runs a long
 * series of command-interpreter steps through the shared Remove_Process object. Each step stores a
 * search name in component_Removed and a location in folder_Removed, and builds a FOR /F command
 * line that finds each match, takes ownership with SetACL.exe from Folder_Apps and deletes it;
 * progress is reported through bGW_RemoverApply after either the success or the error path.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Process Utilities Components

        /// <summary>
        /// Sets the start mode of the Program Compatibility Assistant service in the mounted image, or removes the service and its dependencies.
        /// </summary>
        private void Services_ProgramCompatibilityAssistantService()
        {
            // Starts as null and receives the exception text only when the catch block runs.
            string t = null;
            // The try covers both the direct registry writes and every Process.Start call. Errors
            // inside the launched commands raise nothing here, because their exit codes are never
            // read. Only failures to write the registry or to start a process reach the catch.
            try
            {
                #region Remove Program Compatibility Assistant Services

                //Program Compatibility Assistant Service
                component_Removed = "PcaSvc";
                        // The option is read as text from the fourth attribute (index 3) of the
                        // entry at position i. Each test is an exact string comparison, so only
                        // "1" through "5" take effect; text such as "01" or " 1" changes nothing.
                        // The values rule each other out, so at most one branch runs even though
                        // these are separate ifs. If the entry has fewer than four attributes,
                        // Item(3) yields null and reading InnerText throws, and the catch below
                        // handles that.
                        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                        {
                            //Startup
                            Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                            // Option 1 is an automatic start (Start = 2) with DelayedAutostart =
                            // 1, which together give the service a delayed automatic start. The
                            // key path here ends in "...\Services\PcaSvc" because
                            // component_Removed was just set. The string "1" is stored as the
                            // DWORD number 1, and Registry.SetValue creates the key if it does not
                            // exist.
                            Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
                        }
                        // Option 2 is an automatic start without delay.
                        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                        {
                            Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                            // DelayedAutostart is written as 0 on purpose rather than left alone.
                            // This clears a delayed flag that an earlier run with option 1 may
                            // have left in the image.
                            Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
                        }
                        // Option 3 sets a manual (demand) start. DelayedAutostart is not touched,
                        // so any earlier value stays in the key.
                        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                        {
                            Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "3", RegistryValueKind.DWord);
                        }
                        // Option 4 disables the service. As with option 3, only Start changes.
                        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                        {
                            Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "4", RegistryValueKind.DWord);
                        }
                        // Option 5 removes the service. From here on component_Removed is
                        // overwritten many times, so the "PcaSvc" name set above is no longer
                        // available. The service key further down uses a hard-coded path for that
                        // reason.
                        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                        {
                            //Windows | Program Compatibility Assistant dependency directories
                            #region Remove application-experience-apphelp-dependecy | EN-US

                            // MOUNTED DIR \WinSxS | Admin:Own /A:D /R /Y & icacls /reset /T /C
                            component_Removed = "windows-a..-experience-apphelp";
                            // folder_Removed holds a path relative to the image root. It is joined
                            // to WR8_MountFolder with a backslash, so a mount folder of D:\Mount
                            // gives D:\Mount\Windows\WinSxS.
                            folder_Removed = "Windows\\WinSxS";
                            // DIR /A:D /B /S lists every directory under WinSxS as a full path,
                            // one per line, and findstr keeps the lines that contain the component
                            // name. The ^ escapes the pipe so it runs inside the FOR's command
                            // rather than splitting the outer command. "tokens=* delims= " puts
                            // the whole line into %X, so paths with spaces stay intact. For each
                            // match, SetACL first makes the Administrators group (well-known SID
                            // S-1-5-32-544) the owner, then grants it full control, both
                            // recursively (-rec cont_obj), and RD /S /Q then removes the folder
                            // tree.
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                            // Start launches the command and returns at once without waiting, so
                            // this step can still be running while the next arguments are built
                            // and started.
                            Remove_Process.Start();

                            //MOUNTED DIR \WinSxS\Manifests | Admin:Own /A:A /R /Y & icacls /reset /T /C
                            folder_Removed = "Windows\\WinSxS\\Manifests";
                            // component_Removed still holds the name set for this region, so only
                            // the folder changes for this step. WHERE /r searches recursively for
                            // files whose names match *name*, which makes this a file-only step.
                            // /A:A limits DEL to files that carry the archive attribute, and /F
                            // deletes read-only ones among them.
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED HIVES\SOFTWARE | Admin:Own /A:R /Y & icacls /reset /T /C
                            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                            // This step targets registry keys, so folder_Removed holds a registry
                            // path in short HKLM form and is used without the mount folder. REG
                            // QUERY /S /K /F searches the names of subkeys under Winners,
                            // case-insensitively. Each full key path it prints becomes %X. The
                            // SetACL calls use -ot reg here, and REG DELETE /F removes the key and
                            // its subkeys without prompting.
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            // WaitForExit applies only to the process started last from
                            // Remove_Process. The earlier Start calls in this group are not
                            // awaited one by one. This wait keeps the next region from running too
                            // far ahead of the current one.
                            Remove_Process.WaitForExit();
                            #endregion

                            #region Remove application-experience-apphelp.resources-dependecy | EN-US 

                            // MOUNTED DIR \WinSxS | Admin:Own /A:D /R /Y & icacls /reset /T /C
                            component_Removed = "windows-a..e-apphelp.resources";
                            // folder_Removed must be reset here because the previous step left a
                            // registry path in it. This region repeats the same three steps
                            // (WinSxS folders, manifest files, SideBySide keys) for the resources
                            // component.
                            folder_Removed = "Windows\\WinSxS";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED DIR \WinSxS\Manifests | Admin:Own /A:A /R /Y & icacls /reset /T /C
                            folder_Removed = "Windows\\WinSxS\\Manifests";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED HIVES\SOFTWARE | Admin:Own /A:R /Y & icacls /reset /T /C
                            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            #endregion

                            #region Remove application-compatibility-assistant-dependecy | EN-US

                            // MOUNTED DIR \WinSxS | Admin:Own /A:D /R /Y & icacls /reset /T /C
                            component_Removed = "windows-a..atibility-assistant";
                            folder_Removed = "Windows\\WinSxS";
                            // Same directory search as above, for the compatibility-assistant
                            // component. The order inside each region matters: the component name
                            // has to be assigned before any of its three argument strings are
                            // built, because each string captures the current values at the moment
                            // it is built.
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED DIR \WinSxS\Manifests | Admin:Own /A:A /R /Y & icacls /reset /T /C
                            folder_Removed = "Windows\\WinSxS\\Manifests";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED HIVES\SOFTWARE | Admin:Own /A:R /Y & icacls /reset /T /C
                            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            // Ends a group of two regions, which is six commands, with one wait.
                            Remove_Process.WaitForExit();
                            #endregion

                            #region Remove application-compatibility-assistant.resources-dependecy | EN-US

                            // MOUNTED DIR \WinSxS | Admin:Own /A:D /R /Y & icacls /reset /T /C
                            component_Removed = "windows-a..assistant.resources";
                            folder_Removed = "Windows\\WinSxS";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED DIR \WinSxS\Manifests | Admin:Own /A:A /R /Y & icacls /reset /T /C
                            folder_Removed = "Windows\\WinSxS\\Manifests";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED HIVES\SOFTWARE | Admin:Own /A:R /Y & icacls /reset /T /C
                            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            #endregion

                            #region Remove application-compatibility-assistant-ui-dependecy | EN-US

                            // MOUNTED DIR \WinSxS | Admin:Own /A:A /R /Y & icacls /reset /T /C
                            component_Removed = "windows-a..bility-assistant-ui";
                            folder_Removed = "Windows\\WinSxS";
                            // Unlike the earlier WinSxS steps, this one uses WHERE instead of DIR
                            // and has no Manifests step of its own. It therefore matches files
                            // rather than directories anywhere under WinSxS, including the
                            // Manifests subfolder, since /r recurses. Only DEL runs, so no RD is
                            // issued for folders whose names contain the component string.
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED HIVES\SOFTWARE | Admin:Own /A:R /Y & icacls /reset /T /C
                            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            // Waits on the SideBySide key deletion started just above, the last
                            // command of this group.
                            Remove_Process.WaitForExit();
                            #endregion

                            #region Remove application-compatibility-assistant-ui.resources-dependecy | EN-US

                            // MOUNTED DIR \WinSxS | Admin:Own /A:A /R /Y & icacls /reset /T /C
                            component_Removed = "windows-a..istant-ui.resources";
                            folder_Removed = "Windows\\WinSxS";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED HIVES\SOFTWARE | Admin:Own /A:R /Y & icacls /reset /T /C
                            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            #endregion

                            #region Remove application-compatibility-assistant-db-dependecy | EN-US

                            // MOUNTED DIR \WinSxS | Admin:Own /A:C /R /Y & icacls /reset /T /C
                            component_Removed = "windows-a..bility-assistant-db";
                            folder_Removed = "Windows\\WinSxS";
                            // The db, adm and adm.resources regions below use the same two-step
                            // form as the ui regions: a recursive WHERE over WinSxS with DEL, then
                            // a SideBySide key removal.
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED HIVES\SOFTWARE | Admin:Own /A:R /Y & icacls /reset /T /C
                            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();
                            #endregion

                            #region Remove application-compatibility-assistant-adm-dependecy | EN-US

                            // MOUNTED DIR \WinSxS | Admin:Own /A:C /R /Y & icacls /reset /T /C
                            component_Removed = "windows-a..ility-assistant-adm";
                            folder_Removed = "Windows\\WinSxS";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED HIVES\SOFTWARE | Admin:Own /A:R /Y & icacls /reset /T /C
                            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            #endregion

                            #region Remove application-compatibility-assistant-adm.resources-dependecy | EN-US

                            // MOUNTED DIR \WinSxS | Admin:Own /A:C /R /Y & icacls /reset /T /C
                            component_Removed = "windows-a..stant-adm.resources";
                            folder_Removed = "Windows\\WinSxS";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED HIVES\SOFTWARE | Admin:Own /A:R /Y & icacls /reset /T /C
                            folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            // Waits before the service files are removed, so the WinSxS and
                            // SideBySide commands above are, at least in part, finished.
                            Remove_Process.WaitForExit();
                            #endregion

                            #region Remove Program Compatibility Assistant Service File(s) | EN-US

                            //MOUNTED DIR \System32\Apphlpdm.dll | Admin:Own /A:H /R /Y & icacls /reset /T /C
                            component_Removed = "Apphlpdm"; folder_Removed = "Windows\\System32";
                            // Here the search name and folder are set on the same line. WHERE /r
                            // walks all of System32, so "*Apphlpdm*" matches Apphlpdm.dll and also
                            // any file in a subfolder whose name contains that text, such as a
                            // language resource file.
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED DIR \SysWOW64\Apphlpdm.dll | Admin:Own /A:H /R /Y & icacls /reset /T /C
                            folder_Removed = "Windows\\SysWOW64";
                            // Only the folder changes. component_Removed keeps "Apphlpdm" from the
                            // System32 step, so the same pattern is searched for under SysWOW64.
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED DIR \System32\pcaui.exe | Admin:Own /A:R /Y & icacls /reset /T /C
                            component_Removed = "pcaui"; folder_Removed = "Windows\\System32";
                            // The program files are handled in pairs. System32 comes first, then
                            // SysWOW64 with the same pattern, and the folder must be reset to
                            // System32 at the start of each pair.
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED DIR \SysWOW64\pcaui.exe | Admin:Own /A:R /Y & icacls /reset /T /C
                            folder_Removed = "Windows\\SysWOW64";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();
                            // Each System32/SysWOW64 pair, or two pairs, ends in one wait, so no
                            // more than a few commands are in flight at once.
                            Remove_Process.WaitForExit();

                            //MOUNTED DIR \System32\pcasvc.dll | Admin:Own /A:C /R /Y & icacls /reset /T /C
                            component_Removed = "pcasvc"; folder_Removed = "Windows\\System32";
                            // The pattern "*pcasvc*" matches the service's file names under
                            // System32. The service's registry key is deleted separately further
                            // down.
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED DIR \SysWOW64\pcasvc.dll | Admin:Own /A:C /R /Y & icacls /reset /T /C
                            folder_Removed = "Windows\\SysWOW64";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED DIR \System32\pcadm.dll | Admin:Own /A:R /Y & icacls /reset /T /C
                            component_Removed = "pcadm"; folder_Removed = "Windows\\System32";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED DIR \SysWOW64\pcadm.dll | Admin:Own /A:R /Y & icacls /reset /T /C
                            folder_Removed = "Windows\\SysWOW64";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            //MOUNTED DIR \System32\pcalua.exe | Admin:Own /A:R /Y & icacls /reset /T /C
                            component_Removed = "pcalua"; folder_Removed = "Windows\\System32";
                            // The same pair pattern is applied to pcalua in both System32 and
                            // SysWOW64.
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED DIR \SysWOW64\pcalua.exe | Admin:Own /A:R /Y & icacls /reset /T /C
                            folder_Removed = "Windows\\SysWOW64";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED DIR \System32\pcaevts.dll | Admin:Own /A:R /Y & icacls /reset /T /C
                            component_Removed = "pcaevts"; folder_Removed = "Windows\\System32";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED DIR \SysWOW64\pcaevts.dll | Admin:Own /A:R /Y & icacls /reset /T /C
                            folder_Removed = "Windows\\SysWOW64";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();

                            //MOUNTED DIR \System32\pcacli.dll | Admin:Own /A:H /R /Y & icacls /reset /T /C
                            component_Removed = "pcacli"; folder_Removed = "Windows\\System32";
                            // The pcacli pair follows the same System32-then-SysWOW64 pattern.
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED DIR \SysWOW64\pcacli.dll | Admin:Own /A:H /R /Y & icacls /reset /T /C
                            folder_Removed = "Windows\\SysWOW64";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED DIR \System32\pcaui.exe | Admin:Own /A:R /Y & icacls /reset /T /C
                            component_Removed = "pcaui"; folder_Removed = "Windows\\System32";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            //MOUNTED DIR \SysWOW64\pcaui.exe | Admin:Own /A:R /Y & icacls /reset /T /C
                            folder_Removed = "Windows\\SysWOW64";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();
                            // Waits on the SysWOW64 pcaui deletion before the apppatch and
                            // policy-definition files are handled.
                            Remove_Process.WaitForExit();

                            //MOUNTED DIR \apppatch\pcamain.xml | Admin:Own /A:A /R /Y & icacls /reset /T /C
                            component_Removed = "pcamain"; folder_Removed = "Windows\\apppatch";
                            // The apppatch search is also recursive. Any file under
                            // Windows\apppatch whose name contains "pcamain" is deleted, whatever
                            // its extension.
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();

                            // The wildcard pattern is "*pca.adm*", so it matches names such as
                            // pca.admx in PolicyDefinitions. Because /r recurses, it also matches
                            // pca.adml in language subfolders.
                            component_Removed = "pca.adm"; folder_Removed = "Windows\\PolicyDefinitions";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                            Remove_Process.Start();
                            // The wait before the registry stage makes sure the policy-definition
                            // deletion started just above has finished.
                            Remove_Process.WaitForExit();
                            #endregion

                            #region Remove Program Compatibility Assistant Service Registering | EN-US

                            //MOUNTED HIVES\SOFTWARE\Microsoft\Windows NT\CurrentVersion\AppCompatFlags | Admin:Own /A:R /Y & icacls /reset /T /C
                            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags"; //Folder element
                            // This is a single fixed key, not a search, so no FOR loop is used and
                            // the path is quoted directly. The commands are joined with &, which
                            // runs each one whether or not the previous one succeeded. REG DELETE
                            // is therefore tried even if SetACL could not take ownership. /F
                            // removes AppCompatFlags together with all of its subkeys.
                            Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                            Remove_Process.Start();

                            //MOUNTED HIVES\SYSTEM\ControlSet001\Services\PcaSvc | Admin:Own /A:R /Y & icacls /reset /T /C
                            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\PcaSvc";
                            // The service key path is written out in full because
                            // component_Removed now holds "pca.adm". Deleting this key also
                            // removes the Start and DelayedAutostart values that options 1 to 4
                            // write.
                            Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                            Remove_Process.Start();

                            //MOUNTED HIVES\SYSTEM\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System | Admin:Own /A:R /V "PcaSvc-1" /Y & icacls /reset /T /C
                            component_Removed = "PcaSvc-1"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                            // /V removes only the value named in component_Removed ("PcaSvc-1")
                            // from the firewall key and leaves the key itself in place. Ownership
                            // and full control are still applied recursively to the whole key
                            // first.
                            Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                            Remove_Process.Start();

                            //MOUNTED HIVES\SYSTEM\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System | Admin:Own /A:R /V "PcaSvc-2" /Y & icacls /reset /T /C
                            component_Removed = "PcaSvc-2"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                            // Removes the second firewall value, "PcaSvc-2", from the same key in
                            // the same way.
                            Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                            Remove_Process.Start();
                            // Waits on the removal of the PcaSvc-2 value before the scenario keys
                            // are searched.
                            Remove_Process.WaitForExit();

                            //MOUNTED HIVES\SYSTEM\ControlSet001\Control\WDI\Scenarios | Admin:Own /A:R /K /S /F & icacls /reset /T /C
                            component_Removed = "5EC13D8E-4B3F-422E-A7E7-3121A1D90C7A";
                            // Each step below searches the Scenarios subtree for keys whose names
                            // contain one identifier. REG QUERY /F is case-insensitive unless /C
                            // is given, so identifiers written in upper or lower case match keys
                            // in either case. Any matching key is taken over and deleted together
                            // with its subkeys.
                            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();

                            // folder_Removed is assigned again in each of these steps even though
                            // its value does not change. This keeps each step self-contained.
                            component_Removed = "63e0d0f7-ac2f-493b-a7f2-2f3ccdb66fca";
                            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();

                            component_Removed = "4CB314DF-C11F-47d7-9C04-65FB0051561B";
                            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();

                            component_Removed = "EEF54E71-0661-422d-9A98-82FD4940B820";
                            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            // Waits after every few scenario searches, so the identifiers that
                            // follow start only after the last search started has finished.
                            Remove_Process.WaitForExit();

                            component_Removed = "E7558269-3FA5-46ed-9F4D-3C6E282DDE55";
                            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();

                            component_Removed = "b059b83f-d946-4b13-87ca-4292839dc2f2";
                            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();

                            component_Removed = "d4263c98-310c-4d97-ba39-b55354f08584";
                            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();

                            component_Removed = "30336ed4-e327-447c-9de0-51b652c86108";
                            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            // Another wait, after the next group of scenario searches.
                            Remove_Process.WaitForExit();

                            component_Removed = "d39b6336-cfcb-483b-8c76-7c3e7d02bcb8";
                            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();

                            component_Removed = "16A1ADC1-9B7F-4CD9-94B3-D8296AB1B130";
                            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();

                            component_Removed = "c02afc2b-e24e-4449-ad76-bcc2c2575ead";
                            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();

                            component_Removed = "712ABB2D-D806-4B42-9682-26DA01D8B307";
                            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            // Waits once more before the last identifier is processed.
                            Remove_Process.WaitForExit();

                            component_Removed = "AD8AA069-A01B-40A0-BA40-948D1D8DEDC5";
                            folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios";
                            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                            Remove_Process.Start();
                            // The final wait covers the last scenario deletion, so at least the
                            // most recently started command has exited before Remove_Process is
                            // closed.
                            Remove_Process.WaitForExit();
                            #endregion

                            // Close runs only in the removal branch. It releases the resources
                            // tied to Remove_Process once the last command has been waited on.
                            // Options 1 to 4 never touch the process object.
                            Remove_Process.Close();
                        }
                #endregion
            }
            catch (Exception ex)
            {
                // The exception text is kept in t; the concatenation with empty strings returns
                // the message unchanged.
                t = "" + ex.Message + "";
                // Error handling is passed to RemoverApply_Error. When it returns, the method
                // still goes on to the progress report below.
                RemoverApply_Error();
            }
            // Reached after both the normal path and the caught-error path, so progress moves
            // forward even when a step failed. totalCompo is passed as the progress value. For
            // options 1 to 4 this is the only work done after the registry write.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
