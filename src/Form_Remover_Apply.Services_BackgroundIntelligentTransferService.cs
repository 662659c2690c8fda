/*
 * Applies the chosen treatment for one service entry to the registry keys under HKLM\WR8_System
 * and HKLM\WR8_Software and to the folder tree under WR8_MountFolder. It reads an option code from
 * the fourth attribute of the list item at the shared index i. It then either rewrites the BITS
 * service start settings or, for code "5", deletes matching folders, files and registry keys. The
 * removal steps share form fields: component_Removed and folder_Removed are set before each step,
 * a command line is built from them plus WR8_MountFolder and Folder_Apps, and Remove_Process runs
 * it. Each removal command first makes the built-in Administrators group (SID S-1-5-32-544) the
 * owner with full control through SetACL, then deletes, and the method ends by reporting
 * totalCompo to bGW_RemoverApply.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region SERVIÇOS
        /// <summary>
        /// Takes all its input from form state: the list item at index i chooses the action. The
        /// shared fields it overwrites still hold the last values assigned here when it returns. An
        /// option code other than "1" to "5" changes nothing and only reports progress.
        /// </summary>
        void Services_BackgroundIntelligentTransferService()
        {
            string message = null;
            Exception e = null;

            // The first exception abandons every remaining step inside the try; registry writes,
            // deletions and processes already started are not undone.
            try
            {
                #region Serviço - Background Intelligent Transfer Service / Windows BITS Service
                // BITS is the service key name; with the empty-string concatenation below, the
                // path becomes HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\BITS, a key
                // separate from the running system's HKLM\SYSTEM.
                component_Removed = "BITS";
                // The codes are tested with separate ifs, but the text can equal only one of them,
                // so at most one branch runs. If the element has fewer than four attributes,
                // Item(3) returns null and the InnerText access throws into the catch below. Code
                // "1" writes Start 2 (automatic) with DelayedAutostart 1, a delayed automatic
                // start. Registry.SetValue creates the key if it is missing, and with the DWord
                // kind the string "2" is converted to the integer 2.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }

                // Code "2" also writes Start 2 but sets DelayedAutostart to 0 rather than leaving
                // it alone, so a 1 written earlier by code "1" is cleared and the start is not
                // delayed.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }

                // Code "3" writes Start 3 (manual, started on demand) and leaves any
                // DelayedAutostart value untouched; that value only has an effect when Start is 2.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "3", RegistryValueKind.DWord);
                }

                // Code "4" writes Start 4, which disables the service but keeps its key, unlike
                // code "5".
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "4", RegistryValueKind.DWord);
                }

                // Code "5" removes the component. Process.Start on the same object does not wait
                // for the previous command, and WaitForExit waits only for the process started
                // most recently. Commands with no WaitForExit after them therefore run alongside
                // the next one.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    // Event log channel keys whose names contain Windows-Bits are cleaned by a
                    // parameterless call; its target is set through the two shared fields
                    // immediately before it.
                    component_Removed = "Windows-Bits";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels";
                    Registry_Cleanup_Recursive();

                    //%WR8_MountFolder%\Windows\WinSxS
                    component_Removed = "windows-bits";
                    // The DIR and WHERE passes below prefix folder_Removed with WR8_MountFolder,
                    // so this pass scans WR8_MountFolder\Windows\WinSxS.
                    folder_Removed = "Windows\\WinSxS";
                    // DIR /A:D /B /S lists every subdirectory by full path, and findstr keeps the
                    // lines containing windows-bits. findstr /C: matches the literal text
                    // case-sensitively and anywhere in the path. The caret escapes the pipe so it
                    // runs inside FOR's command. tokens=* with a space delimiter keeps paths that
                    // contain spaces whole. For each path, SetACL sets the owner and grants full
                    // control over the folder and everything below it (-rec cont_obj), and RD /S
                    // /Q then deletes the whole tree.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // Not awaited, so this directory pass can overlap the manifest pass started
                    // next.
                    Remove_Process.Start();

                    //%WR8_MountFolder%\Windows\WinSxS\Manifests
                    folder_Removed = "Windows\\WinSxS\\Manifests";
                    // component_Removed still holds windows-bits. WHERE /r searches Manifests
                    // recursively for file names matching *windows-bits*, ignoring case, and
                    // prints full paths. DEL /F also removes read-only files, but /A:A restricts
                    // deletion to files with the archive attribute set.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // REG QUERY /S /K /F searches key names only, recursively under
                    // SideBySide\Winners, for *windows-bits*. Each printed key path goes through
                    // SetACL with -ot reg, then REG DELETE /F removes that key with its subkeys
                    // and values without prompting.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // Waits for the Winners pass only; the two file passes started before it may
                    // still be running.
                    Remove_Process.WaitForExit();

                    component_Removed = "qmgr";
                    folder_Removed = "ProgramData\\Microsoft\\Network\\Downloader";
                    // The pattern becomes *qmgr*, so any file whose name contains qmgr anywhere
                    // under ProgramData\Microsoft\Network\Downloader is a target, including files
                    // in nested folders.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\System32";
                    // Same qmgr search over System32; /r descends into every subfolder, so
                    // matching names there are deleted as well.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";
                    // The SysWOW64 pass repeats the System32 one, and the wait after it covers
                    // only this last start.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\BITS";
                    // The service key is named directly with no search, so a single SetACL and REG
                    // DELETE pair runs. Deleting it also removes the Start and DelayedAutostart
                    // values that codes "1" to "4" write.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();

                    component_Removed = "1ecca34c-e88a-44e3-8d6a-8921bde9e452";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Each block from here takes one identifier and searches key names under all
                    // of HKLM\WR8_Software\Classes for *identifier*. Every matching key, at any
                    // depth, is taken over and deleted. Only component_Removed changes between
                    // blocks; folder_Removed is reassigned to the same value each time.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // A wait follows roughly every second search, so no more than two of these
                    // registry searches are launched without an intervening wait.
                    Remove_Process.WaitForExit();

                    component_Removed = "bb6df56b-cace-11dc-9992-0019b93a3a84";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "659cdea7-489e-11d9-a9cd-000d56965251";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // REG QUERY /F compares names without regard to case, so the case in which an
                    // identifier is written here does not affect which keys match.
                    component_Removed = "03ca98d6-ff5d-49b8-abc6-03dd84127020";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "6d18ad12-bde3-4393-b311-099c346e6df9";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "F087771F-D74F-4C1A-BB8A-E16ACA9124EA";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "4991d34b-80a1-4291-83b6-3328366b9097";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The lowercase b in this identifier still matches keys written with an
                    // uppercase B, because the search ignores case.
                    component_Removed = "69AD4AEE-51BE-439b-A92C-86AE490E8B30";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\AppID\\BITS";
                    // AppID\BITS is removed by exact path, like the service key, instead of by
                    // pattern search.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The searches of Classes resume after the AppID deletion has been waited for,
                    // with the same one-identifier-per-block pattern.
                    component_Removed = "1AF4F612-3B71-466F-8F58-7B6F73AC57AD";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "5CE34C0D-0DC9-4C1F-897C-DAA1B78CEE7C";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "01B7BD23-FB88-4A77-8490-5891D3E4653A";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "97EA99C7-0186-4AD4-8DF9-C5B4E0ED6B22";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // A key deleted by an earlier search is no longer listed, so a later pattern
                    // that would also have matched it finds nothing there.
                    Remove_Process.WaitForExit();

                    component_Removed = "CA51E165-C365-424C-8D41-24AAA4FF3C40";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "59F5553C-2031-4629-BB18-2645A6970947";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // With REG DELETE /F and the same owner and ACL steps, re-running this block
                    // where nothing matches leaves the hive unchanged.
                    component_Removed = "5CE34C0D-0DC9-4C1F-897C-DAA1B78CEE7C";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "16F41C69-09F5-41D2-8CD8-3C08C47BC8A8";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Matches are substrings of key names, so a key whose name only contains the
                    // identifier as part of a longer name is deleted too.
                    component_Removed = "37668D37-507E-4160-9316-26306D150B12";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "19C613A0-FCB8-4F28-81AE-897C3D078F81";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "CA29D251-B4BB-4679-A3D9-AE8006119D54";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "1DED80A7-53EA-424F-8A04-17FEA9ADC4F5";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    // Like every search here, this one builds its pattern from component_Removed
                    // when the argument string is assigned, so the field may change for the next
                    // block before this process ends.
                    component_Removed = "084F6593-3800-4E08-9B59-99FA59ADDF82";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "D993E603-4AA4-47C5-8665-C20D39C2BA4F";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    // After this block, component_Removed and folder_Removed keep this last
                    // identifier and the Classes path when the method returns.
                    component_Removed = "8BAEBA9D-8F1C-42C4-B82C-09AE79980D25";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    // Waits for the final search only, then Close releases the resources
                    // Remove_Process holds for that last process.
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Control arrives here from any failed step, including a missing attribute or a
                // failed Start; RemoverApply_Error is then called with no arguments.
                e = ex;
                message = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Runs after both the success path and the error path and for every option code, so
            // totalCompo is reported even when nothing changed or a step failed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
