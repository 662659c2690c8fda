/*
 * Removes the Action Center control-panel files, its WinSxS folders and manifests, its
 * instrumentation files and a series of COM class registrations from a Windows image mounted under
 * WR8_MountFolder, and from the registry keys under HKLM\WR8_Software and HKLM\WR8_System. Each
 * step writes the shared fields component_Removed and folder_Removed, builds a "/C FOR /F" command
 * line from them into the shared Remove_Process.StartInfo.Arguments, and starts it. Every command
 * lists the matching files, folders or keys. For each match it takes ownership with SetACL.exe,
 * grants full access, and deletes it. Launches are grouped into batches closed by WaitForExit, and
 * progress goes to bGW_RemoverApply after the try/catch.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Only Arguments is written here, so Remove_Process must already have an executable
        /// configured that accepts a "/C" command string the way cmd.exe does. No exit code or
        /// output is read back. The generated lines chain every action with "&amp;", so a failed
        /// ownership change or delete does not stop the loop, and nothing tells this method whether
        /// a given item was removed.
        /// </summary>
        private void RemoveAccessories_ControlPanelActionCenterFiles()
        {
            // Set only in the catch block, to the exception's message; on a run with no exception
            // it stays null.
            string errorMessage = null;

            // Holds the caught exception; it is null unless a Start or WaitForExit call threw.
            Exception ex = null;

            // The whole sequence sits in a single try block. The first exception from Start or
            // WaitForExit, for example if the configured executable cannot be launched, skips
            // every later step, including the final Close.
            try
            {
                // When the activation-protection box is ticked, the ActionCenterCPL files and the
                // BB64F8A7 keys in this block stay in place. All steps after the block run either
                // way.
                if (ProtectWindowsActivationGUI.Checked == false)
                {
                    //ControlPanel
                    component_Removed = "ActionCenterCPL";
                    // With the pattern "ActionCenterCPL*", WHERE /r matches any file below the
                    // folder whose name starts with that text. For example, both
                    // System32\ActionCenterCPL.dll and a
                    // System32\<language>\ActionCenterCPL.dll.mui would be found and deleted.
                    // WHERE matches case-insensitively.
                    folder_Removed = "Windows\\System32";

                    // With "tokens=* delims= ", FOR /F hands each output line of WHERE to %X as a
                    // whole path, so paths with spaces stay intact. For each path, three commands
                    // run joined by "&", so each runs even if the previous one failed. First
                    // SetACL makes S-1-5-32-544, the well-known built-in Administrators group, the
                    // owner. Then it adds a full-control entry for that group, and DEL removes the
                    // file. Ownership comes first because an owner can rewrite the access list
                    // even when the current entries deny it.
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X" +
                        " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                        " & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                        " & " +
                        "DEL /F /Q /A:A \"%X\"";

                    // Start does not wait. This instance keeps working on System32 while the
                    // SysWOW64 command is built and launched, so the two folders are processed at
                    // the same time.
                    Remove_Process.Start();

                    // Only the folder changes. component_Removed still holds ActionCenterCPL, so
                    // the same prefix is searched in the image's SysWOW64 folder.
                    folder_Removed = "Windows\\SysWOW64";

                    // The string is built from the fields' values at the moment of assignment.
                    // Changing folder_Removed afterwards does not affect a command that is already
                    // running, which is what lets these steps reuse the fields back to back.
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X" +
                        " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                        " & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                        " & " +
                        "DEL /F /Q /A:A \"%X\"";

                    // Each Start rebinds Remove_Process to the newly launched process. Any later
                    // WaitForExit therefore concerns this launch and no earlier one.
                    Remove_Process.Start();
                    // This blocks only until the SysWOW64 run exits; the System32 run started
                    // before it is not awaited on its own. Every later WaitForExit likewise closes
                    // a batch by waiting only on the batch's last launch.
                    Remove_Process.WaitForExit();

                    //ControlPanel
                    component_Removed = "BB64F8A7-BEE7-4E1A-AB8D-7D8273F7FDB6";
                    // Switches to registry mode. The GUID is used as a search term, so any key
                    // whose name contains it is matched, with or without surrounding braces.
                    folder_Removed = "HKLM\\WR8_Software\\Classes";

                    // REG QUERY /S searches the whole subtree, /K limits matching to key names
                    // rather than values or data, and /F "*GUID*" accepts any key name containing
                    // the GUID, ignoring case. Each reported key path gets SetACL with -ot reg and
                    // -rec cont_obj so subkeys are covered too. Then REG DELETE /F removes the key
                    // and all its subkeys without prompting.
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X" +
                        " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                        " & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                        " & " +
                        "REG DELETE \"%X\" /F";

                    // Started without waiting, so this Classes search overlaps the two NameSpace
                    // searches launched next, which work on other subtrees.
                    Remove_Process.Start();

                    //ControlPanel
                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";

                    // component_Removed is not reset here, so the same GUID is now searched below
                    // the Explorer ControlPanel NameSpace key of the image's Software tree.
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X" +
                        " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                        " & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                        " & " +
                        "REG DELETE \"%X\" /F";

                    Remove_Process.Start();

                    //ControlPanel
                    folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";

                    // Same GUID under the Wow6432Node copy of the NameSpace key, so the 32-bit
                    // registry view stored in the image is cleaned as well.
                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X" +
                        " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                        " & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                        " & " +
                        "REG DELETE \"%X\" /F";

                    Remove_Process.Start();
                    // Waits for the Wow6432Node search only. The Classes and NameSpace launches
                    // before it may still be running when the WinSxS steps begin.
                    Remove_Process.WaitForExit();
                }

                //WinSxS
                component_Removed = "windows-shell-healthcenter";
                // From here on the steps run regardless of the checkbox. Each WinSxS component
                // string gets three passes: its folders anywhere under WinSxS, its files under
                // WinSxS\Manifests, and key names below SideBySide\Winners.
                folder_Removed = "Windows\\WinSxS";

                // DIR /A:D /B /S lists every folder under WinSxS as a full path, one per line. The
                // pipe is written "^|" so cmd keeps it inside the FOR's command instead of
                // splitting the FOR itself. findstr /C: treats the quoted text as one search
                // string and is case-sensitive, so only paths containing it in that exact case
                // pass. With -rec cont_obj, SetACL also covers everything inside a matched folder
                // before RD /S /Q removes the tree. RD runs twice: whatever the first pass leaves
                // gets a second try, and on a folder already gone the second only prints an error.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "RD /S /Q \"%X\"" +
                    " & " +
                    "RD /S /Q \"%X\"";

                // Neither pass for this component waits, so the folder pass and the manifest pass
                // run at the same time on different entries: matched folders versus matched
                // manifest files.
                Remove_Process.Start();

                //WinSxS
                folder_Removed = "Windows\\WinSxS\\Manifests";

                // The pattern has wildcards on both sides, "*windows-shell-healthcenter*", unlike
                // the prefix pattern used in System32. The name is therefore matched anywhere
                // inside a manifest file name, not only at its start.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                // The same component string is now searched as part of key names below
                // SideBySide\Winners in the Software tree, using the REG QUERY template from the
                // control-panel steps.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                // "windows-healthcenter" is not contained in "windows-shell-healthcenter" (the
                // "shell-" part sits in between), so the previous passes did not reach these
                // entries. The three passes are repeated for this name.
                component_Removed = "windows-healthcenter";
                folder_Removed = "Windows\\WinSxS";

                // The folder search covers the whole WinSxS tree again from its root; each
                // component string costs a full recursive listing of WinSxS.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "RD /S /Q \"%X\"" +
                    " & " +
                    "RD /S /Q \"%X\"";

                Remove_Process.Start();

                //WinSxS
                folder_Removed = "Windows\\WinSxS\\Manifests";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                // Closes a batch of six launches: the folder, manifest and Winners passes for the
                // two components above. Only the last of them, the Winners search, is waited on.
                Remove_Process.WaitForExit();


                // This string goes unchanged to findstr, WHERE and REG QUERY; nothing here expands
                // or rewrites it. Folder, manifest and key names are matched against it as
                // written.
                component_Removed = "windows-h..ter-instrumentation";
                folder_Removed = "Windows\\WinSxS";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "RD /S /Q \"%X\"" +
                    " & " +
                    "RD /S /Q \"%X\"";

                Remove_Process.Start();

                //WinSxS
                folder_Removed = "Windows\\WinSxS\\Manifests";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                // The Winners search reuses the component string set for the folder pass, since
                // component_Removed is not reassigned between the three passes.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                // Another component string with the same three passes. They join the batch that
                // the wait after its Winners search closes.
                component_Removed = "windows-h..providers.resources";
                folder_Removed = "Windows\\WinSxS";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "RD /S /Q \"%X\"" +
                    " & " +
                    "RD /S /Q \"%X\"";

                Remove_Process.Start();

                //WinSxS
                folder_Removed = "Windows\\WinSxS\\Manifests";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                // Waits on the Winners search of the previous component, the last of six launches
                // since the previous wait.
                Remove_Process.WaitForExit();


                // Same three-pass treatment for the next component string. Its launches form the
                // start of a new batch.
                component_Removed = "windows-h..nter-shellproviders";
                folder_Removed = "Windows\\WinSxS";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "RD /S /Q \"%X\"" +
                    " & " +
                    "RD /S /Q \"%X\"";

                Remove_Process.Start();

                //WinSxS
                folder_Removed = "Windows\\WinSxS\\Manifests";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                // The second component in this batch. Its passes overlap with those of the
                // component above until the wait after its Winners search.
                component_Removed = "windows-h..cpl-instrumentation";
                folder_Removed = "Windows\\WinSxS";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "RD /S /Q \"%X\"" +
                    " & " +
                    "RD /S /Q \"%X\"";

                Remove_Process.Start();

                //WinSxS
                folder_Removed = "Windows\\WinSxS\\Manifests";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                // Closes this batch of six launches by waiting on the last Winners search only.
                Remove_Process.WaitForExit();

                // The resources variant gets the same folder, manifest and Winners passes. No wait
                // follows them, so they overlap with the System32, SysWOW64 and perftrack
                // deletions started after them.
                component_Removed = "windows-h..centercpl.resources";
                folder_Removed = "Windows\\WinSxS";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "RD /S /Q \"%X\"" +
                    " & " +
                    "RD /S /Q \"%X\"";

                Remove_Process.Start();

                //WinSxS
                folder_Removed = "Windows\\WinSxS\\Manifests";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                //ControlPanel
                component_Removed = "ActionCenter.dll";
                // ActionCenter.dll is removed whether or not the checkbox is ticked, unlike
                // ActionCenterCPL above. With "ActionCenter.dll*", WHERE /r matches
                // ActionCenter.dll and longer names that start with it, such as a .mui copy in a
                // language subfolder. It does not match ActionCenterCPL.dll, because ".dll" must
                // follow "ActionCenter" directly.
                folder_Removed = "Windows\\System32";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                // Same prefix in the image's SysWOW64 tree. That search is recursive too, so
                // language subfolders there are covered.
                folder_Removed = "Windows\\SysWOW64";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                component_Removed = "HealthCenterInstrumentation";
                // The search root is the perftrack folder itself. If that folder is absent from
                // the image, WHERE writes only to its error output, which FOR /F does not read, so
                // the loop body never runs and nothing is deleted.
                folder_Removed = "Windows\\System32\\wdi\\perftrack";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                // The same prefix in the SysWOW64 copy of the perftrack folder.
                folder_Removed = "Windows\\SysWOW64\\wdi\\perftrack";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                // Closes a batch of seven launches, from the resources folder pass through this
                // SysWOW64 perftrack step. Only the perftrack launch is waited on.
                Remove_Process.WaitForExit();


                // "HealthCenterInstrumentation*" does not match names starting with
                // "HealthCenterCPLInstrumentation", because the two names diverge right after
                // "HealthCenter". This name therefore gets its own pair of System32 and SysWOW64
                // perftrack passes.
                component_Removed = "HealthCenterCPLInstrumentation";
                folder_Removed = "Windows\\System32\\wdi\\perftrack";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                folder_Removed = "Windows\\SysWOW64\\wdi\\perftrack";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();


                // With /r, any file below System32 at any depth whose name starts with
                // "hcproviders" is taken, including files in language subfolders.
                component_Removed = "hcproviders";
                folder_Removed = "Windows\\System32";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                // Same prefix under SysWOW64. component_Removed still holds "hcproviders".
                folder_Removed = "Windows\\SysWOW64";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                // Waits on the SysWOW64 hcproviders run, which also ends the batch holding the CPL
                // instrumentation passes.
                Remove_Process.WaitForExit();


                //ControlPanel
                if (ProtectWindowsActivationGUI.Checked == false)
                {
                    // Repeats the BB64F8A7 Classes removal from the optional block at the top,
                    // again only when the box is unticked. Keys that the first pass already
                    // deleted are not reported by REG QUERY, so the FOR has nothing to act on for
                    // them.
                    component_Removed = "BB64F8A7-BEE7-4E1A-AB8D-7D8273F7FDB6";
                    folder_Removed = "HKLM\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X" +
                        " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                        " & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                        " & " +
                        "REG DELETE \"%X\" /F";

                    Remove_Process.Start();
                }
                // This is outside the if. When the box is ticked no new process was started, so
                // this waits on the hcproviders run that was already awaited and returns at once.
                Remove_Process.WaitForExit();

                //ControlPanel
                component_Removed = "05F3561D-0358-4687-8ACD-A34D24C488DF";
                // From here, each step names one GUID and deletes every key below Classes whose
                // name contains it. Because /S searches recursively, that includes nested keys
                // such as CLSID\{GUID}, not only keys directly under Classes.
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                // A single launch followed at once by a wait. The next search starts only after
                // this one's deletes have finished.
                Remove_Process.WaitForExit();

                //ControlPanel
                component_Removed = "2C673043-FC2E-4d67-8920-517D24DEBD2C";
                // Part of this GUID is in lower case. REG QUERY /F ignores case, so keys written
                // in either case still match.
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //ControlPanel
                component_Removed = "F56F6FDD-AA9D-4618-A949-C1B91AF43B1A";
                // This GUID is searched in Classes and then in both ShellServiceObjects keys, the
                // native one and the Wow6432Node copy. The three launches overlap until the wait
                // after the last of them.
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                // component_Removed is left as set above, so the same GUID is looked up among the
                // key names below ShellServiceObjects.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ShellServiceObjects";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ShellServiceObjects";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                // Waits on the Wow6432Node ShellServiceObjects search, the third launch for this
                // GUID.
                Remove_Process.WaitForExit();


                //ControlPanel
                component_Removed = "a3b3c46c-05d8-429b-bf66-87068b4ce563";
                // The GUIDs from here to the next wait each get one Classes search, launched back
                // to back. Four cmd instances share this batch.
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();


                // Another single Classes search; each such step writes both fields even when
                // folder_Removed does not change.
                component_Removed = "01afc156-f2eb-4c1c-a722-8550417d396f";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                component_Removed = "824f0d64-069c-4383-9107-f18fc40c3ca6";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                component_Removed = "418ee892-56f0-4c3b-9238-696ba0cef799";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                // Closes the batch of four by waiting on the last Classes search.
                Remove_Process.WaitForExit();

                // Five single-GUID Classes searches follow before the next wait, each repeating
                // the same recursive scan of Classes with a different GUID.
                component_Removed = "7cbc33db-7a53-45c3-a0cc-610292bd7b9e";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                component_Removed = "FAE9CE59-7621-4208-8BC3-2ACECD58FED2";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                component_Removed = "3d2eafc0-96d0-4925-9f7d-ff80b168f243";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                component_Removed = "b387c51b-7fe4-4252-8cd4-585592b4dc7e";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                component_Removed = "e90aad8b-7f0c-480d-b33e-16779c4cf59d";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                // Waits on the fifth search of this batch.
                Remove_Process.WaitForExit();


                // Another run of five Classes-only searches, closed by the wait after the fifth.
                component_Removed = "8025d477-47d3-449c-9350-c676140ee829";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                component_Removed = "db62c52c-dbae-476c-aeac-fa9966e85326";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                component_Removed = "1cf5e433-3cf8-498e-8b5a-f47e23200e07";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();


                component_Removed = "58d879fe-5b40-46aa-ab68-d146ff6a68a0";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();


                component_Removed = "0acabbb8-8f37-4605-9d41-eec1c33eeb95";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                // Closes the batch of five by waiting only on the last one.
                Remove_Process.WaitForExit();


                // Four more Classes-only searches, closed by the next wait.
                component_Removed = "0cc6fe25-a88b-480d-956a-a9a20bd2c65a";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                component_Removed = "8db6ae56-7ea1-421c-9c22-d3247c12c6c4";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                component_Removed = "014a1425-828b-482a-a386-5763b23531c3";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                component_Removed = "B066DDE3-445D-45dc-BF2A-BC7BAA74C5C5";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                // Closes the batch of four.
                Remove_Process.WaitForExit();

                // This GUID is removed from three places: Classes, the WINEVT\Publishers key in
                // the Software tree, and the Instrumentation subkey of one WDI scenario under
                // WR8_System\ControlSet001.
                component_Removed = "588c5c5a-ffc5-44a2-9a7f-d5e8dbe6efd7";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                // This path uses the long root name HKEY_LOCAL_MACHINE. REG accepts it and the
                // HKLM abbreviation alike, so it names the same tree as the HKLM\WR8_Software
                // paths.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Publishers";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                // The search is confined to this one scenario's Instrumentation key in
                // ControlSet001. Other control sets and other scenarios are not examined.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios\\{fd5aa730-b53f-4b39-84e5-cb4303621d74}\\Instrumentation";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                // The same three locations for the next GUID. No wait separates it from the
                // previous GUID, so their searches can run at the same time.
                component_Removed = "2683b597-3cca-410a-97fe-6f7ee3d09b94";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Publishers";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios\\{fd5aa730-b53f-4b39-84e5-cb4303621d74}\\Instrumentation";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();


                // A third GUID gets the same three locations, still in the same batch.
                component_Removed = "959f1fac-7ca8-4ed1-89dc-cdfa7e093cb0";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Publishers";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios\\{fd5aa730-b53f-4b39-84e5-cb4303621d74}\\Instrumentation";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                // Nine launches have started since the previous wait: three GUIDs with three
                // locations each. Only the last one, the WDI search for the third GUID, is waited
                // on.
                Remove_Process.WaitForExit();


                // This GUID is searched only in Classes. The next one is searched in Classes and
                // in both ShellServiceObjects keys.
                component_Removed = "c8e6f269-b90a-4053-a3be-499afcec98c4";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                component_Removed = "900c0763-5cad-4a34-bc1f-40cd513679d5";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                // Reuses 900c0763 from the step above, now below the native ShellServiceObjects
                // key.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ShellServiceObjects";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                // The same GUID in the Wow6432Node copy of ShellServiceObjects.
                folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ShellServiceObjects";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                // The last two GUIDs take one Classes search each. The wait after them closes a
                // batch of six launches.
                component_Removed = "088E8DFB-2464-4C21-BAD2-F0AA6DB5D4BC";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();

                component_Removed = "D26DE5C1-C061-43F7-9C40-7517526CF1C1";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X" +
                    " IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent" +
                    " & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent" +
                    " & " +
                    "REG DELETE \"%X\" /F";

                Remove_Process.Start();
                // Waits for the final Classes search. Launches in its batch that started earlier
                // are not tracked individually.
                Remove_Process.WaitForExit();

                // Close releases this component's resources without stopping any cmd instance
                // still running. It is reached only when no step threw, so after an exception the
                // catch path leaves Remove_Process unclosed.
                Remove_Process.Close();
            }

            catch (Exception exception)
            {
                // Any exception from any step lands here. All later steps are skipped, and any
                // commands already started keep running on their own.
                ex = exception;

                // Keeps the exception text in a local. RemoverApply_Error takes no arguments, so
                // it does not receive this message or the exception from here.
                errorMessage = "" + ex.Message + "";

                // Hands failure handling to RemoverApply_Error. Execution then continues to the
                // progress report below unless that call throws.
                RemoverApply_Error();
            }

            // Placed after the try/catch, so totalCompo is reported both after the last step and
            // after a handled failure.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
