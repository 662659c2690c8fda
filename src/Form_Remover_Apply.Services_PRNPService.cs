/*
 * Applies one setting from a selection list to the PNRP and peer-to-peer services of a Windows
 * folder tree reached through WR8_MountFolder and the WR8_System and WR8_Software keys under
 * HKEY_LOCAL_MACHINE. The fourth attribute of the current XML list entry chooses the action.
 * Values 1 to 4 write Start, and for 1 and 2 also DelayedAutostart, into four service keys. Value
 * 5 removes the components through a long, strictly ordered series of cmd commands run one at a
 * time by the shared Remove_Process; each command takes ownership with SetACL, grants full access,
 * then deletes folders, files, registry keys or values. The method reads and overwrites the form
 * fields component_Removed and folder_Removed, passes any exception to RemoverApply_Error, and
 * then reports progress through bGW_RemoverApply whether or not an exception was caught.
 */
using System;
using System.Windows.Forms;

using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing; all input comes from fields of the form. The
        /// choice is read from Xml_Temp_BelraTro_List.Item(i). Values 1 to 4 are applied with
        /// Registry.SetValue, and value 5 is applied through Remove_Process. The five checks are
        /// separate if statements that compare the same attribute text to five different strings,
        /// so at most one branch runs. Any other text, including an empty attribute, runs no branch
        /// and goes straight to the progress report at the end.
        /// </summary>
        private void Services_PRNPService()
        {
            // Q_Error and errorMessage are locals filled only in the catch block, so their
            // contents last only for this call.
            Exception Q_Error;
            string errorMessage;

            // Both start as null. string.Concat in the catch block treats the null errorMessage as
            // an empty string, so after one exception it holds exactly that exception's message
            // followed by a newline.
            Q_Error = null;
            errorMessage = null;

            // Everything from the first registry write to the final Close is inside this try, so
            // an exception at any step stops the rest of the chosen branch, and steps already done
            // are not undone. For example, if the SetValue for p2pimsvc in branch 1 throws,
            // PNRPsvc and PNRPAutoReg keep their new values and p2psvc is never touched.
            try
            {
                // component_Removed is a form field, not a local. Branches 1 to 4 use this value
                // as the first service key name. Branch 5 overwrites it many times, so after
                // branch 5 it holds the last firewall value name rather than this service name.
                component_Removed = "PNRPsvc";

                // XmlNodeList.Item and the attribute collection's Item(int) are zero-based, so
                // Item(3) is the entry's fourth attribute. A missing list entry or fewer than four
                // attributes makes this chain throw, and the catch block handles it. Value 1 sets
                // Start to 2 and DelayedAutostart to 1 for all four services. The attribute is
                // read afresh in each of the five if statements.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // PNRPsvc Service (Automatic Delayed)
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed, "Start", "2", RegistryValueKind.DWord);
                    // Registry.SetValue creates the key if it is absent. For
                    // RegistryValueKind.DWord it converts the string "1" to the number 1 before
                    // storing it; a string that cannot be converted throws an ArgumentException
                    // and ends the branch. Together with Start 2, written just above, this gives
                    // the delayed automatic mode named in the comment.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed, "DelayedAutostart", "1", RegistryValueKind.DWord);

                    // PNRPAutoReg Service (Automatic Delayed)
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\PNRPAutoReg", "Start", "2", RegistryValueKind.DWord);
                    // PNRPAutoReg, p2pimsvc and p2psvc get the same pair of values as PNRPsvc.
                    // Their key names are literals, whereas the first key name comes from
                    // component_Removed, so changing the value assigned to that field above
                    // affects only the first service.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\PNRPAutoReg", "DelayedAutostart", "1", RegistryValueKind.DWord);

                    // p2pimsvc Service (Automatic Delayed)
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\p2pimsvc", "Start", "2", RegistryValueKind.DWord);
                    // Each pair writes Start before DelayedAutostart for one service. The four
                    // services do not depend on each other, so their order matters only for how
                    // far the branch gets if a write throws.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\p2pimsvc", "DelayedAutostart", "1", RegistryValueKind.DWord);

                    // p2psvc Service (Automatic Delayed)
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\p2psvc", "Start", "2", RegistryValueKind.DWord);
                    // p2psvc is the last of the four services. Nothing else happens in branch 1,
                    // and the remaining if checks cannot match "1", so control passes on to the
                    // progress report.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\p2psvc", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }

                // Value 2 also writes Start 2 but sets DelayedAutostart to 0, which gives plain
                // automatic start instead of the delayed mode of value 1. That second value,
                // written for each of the four services, is the only difference from branch 1.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    // PNRPsvc Service (Automatic)
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed, "Start", "2", RegistryValueKind.DWord);
                    // Writing 0 explicitly matters. If an earlier run with value 1 left
                    // DelayedAutostart at 1, writing only Start would leave that 1 in place next
                    // to Start 2.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed, "DelayedAutostart", "0", RegistryValueKind.DWord);

                    // PNRPAutoReg Service (Automatic)
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\PNRPAutoReg", "Start", "2", RegistryValueKind.DWord);
                    // Same pair for PNRPAutoReg: Start 2 followed by DelayedAutostart 0, in the
                    // same order as the other services.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\PNRPAutoReg", "DelayedAutostart", "0", RegistryValueKind.DWord);

                    // p2pimsvc Service (Automatic)
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\p2pimsvc", "Start", "2", RegistryValueKind.DWord);
                    // p2pimsvc gets the same two writes. Each SetValue opens and closes the key by
                    // itself, so no handle is held between writes.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\p2pimsvc", "DelayedAutostart", "0", RegistryValueKind.DWord);

                    // p2psvc Service (Automatic)
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\p2psvc", "Start", "2", RegistryValueKind.DWord);
                    // p2psvc closes branch 2, again with Start 2 and DelayedAutostart 0.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\p2psvc", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }

                // Value 3 writes only Start 3 (manual, per the comments) for each service.
                // DelayedAutostart is not touched, so a 1 left by an earlier value-1 run stays in
                // the key next to Start 3.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    // PNRPsvc Service (Manually)
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed, "Start", "3", RegistryValueKind.DWord);

                    // PNRPAutoReg Service (Manually)
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\PNRPAutoReg", "Start", "3", RegistryValueKind.DWord);

                    // p2pimsvc Service (Manually)
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\p2pimsvc", "Start", "3", RegistryValueKind.DWord);

                    // p2psvc Service (Manually)
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\p2psvc", "Start", "3", RegistryValueKind.DWord);
                }

                // Value 4 writes Start 4 (disabled) in the same way, again leaving
                // DelayedAutostart as it was. Branches 1 to 4 only change values and never delete
                // keys, so a later run with another of these values can switch the services back;
                // only value 5 deletes them.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    // PNRPsvc Service (Disabled)
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed, "Start", "4", RegistryValueKind.DWord);

                    // PNRPAutoReg Service (Disabled)
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\PNRPAutoReg", "Start", "4", RegistryValueKind.DWord);

                    // p2pimsvc Service (Disabled)
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\p2pimsvc", "Start", "4", RegistryValueKind.DWord);

                    // p2psvc Service (Disabled)
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\p2psvc", "Start", "4", RegistryValueKind.DWord);
                }

                // Value 5 removes the components instead of configuring them. Each step puts a
                // command line into Remove_Process.StartInfo.Arguments, starts it and waits for
                // it. Inside a command, cmd's & runs the next part even when the previous part
                // failed. A failing command raises no exception here because no exit code is read;
                // only errors from Start itself or from this method's own code reach the catch.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    // Each group assigns component_Removed, the text to match, and folder_Removed,
                    // the root to search. Both are read only while an argument string is being
                    // concatenated, so each must hold the right value before the Arguments line
                    // that uses it.
                    component_Removed = "windows-peertopeerpnrpautoreg";
                    // This relative path is joined to WR8_MountFolder with a backslash. For
                    // example, a mount folder of C:\Mount makes DIR search
                    // C:\Mount\Windows\winsxs.
                    folder_Removed = "Windows\\winsxs";

                    // Take Ownership of "Windows\winsxs" Folders
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    // The command is FOR /F with DIR /A:D /B /S root piped through findstr
                    // /C:name. DIR lists every subfolder below the root as a full path, findstr
                    // keeps the lines containing the component text, and tokens=* passes each
                    // whole line, spaces included, to %X. The ^ escapes the pipe so that it
                    // belongs to the command inside the parentheses, and a single % works because
                    // the text runs through cmd /C rather than a batch file. For each folder,
                    // SetACL sets the owner to n:S-1-5-32-544, adds a full-access entry for it
                    // with -rec cont_obj over subfolders and files, and RD /S /Q removes the tree.
                    Remove_Process.Start();
                    // WaitForExit is called without a timeout, so a cmd that never ends blocks
                    // this method, and with it the progress report, for as long as it runs.
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs\Manifests" Folders
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // WHERE /r root "*name*" searches the tree for file names containing the
                    // component text and prints each full path. For each path, SetACL takes
                    // ownership and grants full access, then DEL /F /Q /A:A deletes the file; /F
                    // allows read-only files, and /A:A limits DEL to files whose archive attribute
                    // is set. This step deletes files rather than folders, which is why it uses
                    // WHERE instead of DIR /A:D.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    // The argument string is fixed at the moment Arguments is assigned. Later
                    // changes to component_Removed or folder_Removed never alter a command that is
                    // already built or running.
                    Remove_Process.WaitForExit();

                    // Take Ownership of "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" Keys
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // REG QUERY key /S /K /F "*name*" searches every subkey below
                    // SideBySide\Winners and prints the full path of each key whose name matches.
                    // For each key, SetACL with -ot reg takes ownership and grants full access,
                    // and REG DELETE /F removes it without prompting. Here folder_Removed is a
                    // full registry path and is not joined to WR8_MountFolder.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    // Each Start on the same Process object launches a new cmd and releases its
                    // handle to the process started before, so each command is waited for before
                    // the next one starts.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs" Folders
                    component_Removed = "windows-p..rpautoreg.resources";
                    // Each component is handled twice: first under its own name, then under a
                    // second name ending in .resources. For each name the same three steps run in
                    // the same order: winsxs folders, Manifests files, then Winners keys. The name
                    // strings go to findstr, WHERE and REG QUERY exactly as written.
                    folder_Removed = "Windows\\winsxs";
                    // Apart from the value of component_Removed, this argument string repeats the
                    // winsxs step above it. Changing a SetACL option therefore means editing every
                    // copy of the string in the method.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs\Manifests" Folders
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // The Manifests search puts * on both sides of the .resources name, so any
                    // file under Manifests whose name contains that text is deleted.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" Keys
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // With the .resources name in component_Removed, the REG QUERY pattern becomes
                    // "*windows-p..rpautoreg.resources*". Only Winners keys whose names contain
                    // that text are removed.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    Remove_Process.Start();

                    // WaitForExit waits only for the process started last; the commands started
                    // earlier in this group were each waited for already.
                    Remove_Process.WaitForExit();

                    // The windows-peertopeerbase group runs the same six steps as the autoreg
                    // group: winsxs folders, Manifests files and Winners keys, first for this name
                    // and then for its .resources name.
                    component_Removed = "windows-peertopeerbase";
                    // This assignment is needed because the previous step left folder_Removed
                    // holding the Winners registry path. Without it, DIR would be pointed at
                    // WR8_MountFolder joined to a registry path.
                    folder_Removed = "Windows\\winsxs";

                    // Take Ownership of "Windows\winsxs" Folders
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    // findstr matches anywhere in a line, and each DIR line is a full path that
                    // includes WR8_MountFolder. A folder is therefore removed when the text
                    // appears anywhere in its path, not only in its own name.
                    Remove_Process.Start();
                    // DIR /S lists a parent folder before the folders inside it. When a matching
                    // parent and a matching child both appear, RD on the parent already removes
                    // the child, and the later RD on the child path finds nothing to remove.
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs\Manifests" Folders
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // WHERE matches its pattern against file names only, so in this step the text
                    // must appear in the file's own name, not just in a folder above it.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" Keys
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // With /K, REG QUERY matches the pattern against key names only; value names
                    // and data below Winners are not searched.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs" Folders
                    component_Removed = "windows-p..opeerbase.resources";
                    // folder_Removed is set back to Windows\winsxs before the .resources pass, for
                    // the same reason as at the start of the group.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    // Folders for the .resources name are removed with the same SetACL and RD
                    // sequence as the main name.
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs\Manifests" Folders
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    // Manifests files whose names contain the .resources text are deleted in the
                    // same way as in the earlier Manifests steps.
                    Remove_Process.WaitForExit();

                    // Take Ownership of "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" Keys
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    Remove_Process.Start();

                    // This wait completes the windows-peertopeerbase work. Only the two fields
                    // carry over to the next group, and that group reassigns both before using
                    // them.
                    Remove_Process.WaitForExit();

                    // windows-peertopeergrouping follows the same pattern as the groups above.
                    component_Removed = "windows-peertopeergrouping";
                    folder_Removed = "Windows\\winsxs";

                    // Take Ownership of "Windows\winsxs" Folders
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    // RD /S /Q runs twice per matched folder, joined with &. Both runs receive the
                    // same %X path.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs\Manifests" Folders
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    // The Manifests step for the grouping name runs only after its winsxs folders
                    // are gone, because the previous WaitForExit returned first.
                    Remove_Process.WaitForExit();

                    // Take Ownership of "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" Keys
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    Remove_Process.Start();
                    // Grouping keys under Winners are deleted before the .resources pass begins.
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs" Folders
                    component_Removed = "windows-p..rgrouping.resources";
                    // Second pass for the grouping component, under its .resources name.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs\Manifests" Folders
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" Keys
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    Remove_Process.Start();

                    // This wait ends the grouping component; the idmanager group starts next with
                    // fresh field values.
                    Remove_Process.WaitForExit();

                    // windows-peertopeeridmanager gets the same winsxs, Manifests and Winners
                    // steps.
                    component_Removed = "windows-peertopeeridmanager";
                    folder_Removed = "Windows\\winsxs";

                    // Take Ownership of "Windows\winsxs" Folders
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    // If DIR finds no matching folder, the FOR loop has nothing to iterate, SetACL
                    // and RD never run, and the step simply ends.
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs\Manifests" Folders
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" Keys
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    Remove_Process.Start();
                    // Winners keys for the idmanager name are removed; REG DELETE /F also removes
                    // any subkeys of a matched key.
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs" Folders
                    component_Removed = "windows-p..idmanager.resources";
                    // The .resources pass for idmanager resets folder_Removed to the winsxs root
                    // first.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs\Manifests" Folders
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" Keys
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    Remove_Process.Start();

                    // The idmanager work ends here; the graphing group follows.
                    Remove_Process.WaitForExit();

                    // windows-peertopeergraphing is handled in the same six steps.
                    component_Removed = "windows-peertopeergraphing";
                    folder_Removed = "Windows\\winsxs";

                    // Take Ownership of "Windows\winsxs" Folders
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs\Manifests" Folders
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    // Files found by WHERE are deleted one at a time, each preceded by its own two
                    // SetACL calls.
                    Remove_Process.WaitForExit();

                    // Take Ownership of "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" Keys
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs" Folders
                    component_Removed = "windows-p..rgraphing.resources";
                    // The .resources pass for the graphing component.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs\Manifests" Folders
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" Keys
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    Remove_Process.Start();

                    // The graphing component is complete; the admin component follows.
                    Remove_Process.WaitForExit();

                    // windows-peertopeeradmin uses the same six steps as the other groups.
                    component_Removed = "windows-peertopeeradmin";
                    folder_Removed = "Windows\\winsxs";

                    // Take Ownership of "Windows\winsxs" Folders
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs\Manifests" Folders
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    // The Manifests step for the admin name uses the same DEL /F /Q /A:A form as
                    // the earlier Manifests steps.
                    Remove_Process.WaitForExit();

                    // Take Ownership of "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" Keys
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs" Folders
                    component_Removed = "windows-p..peeradmin.resources";
                    // The .resources pass for the admin component.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs\Manifests" Folders
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" Keys
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // "windows-peertopeerpnrp" is contained in "windows-peertopeerpnrpautoreg", so
                    // findstr and the wildcard searches would also match autoreg paths. Those were
                    // already removed by the first group, so this group finds only what is left
                    // that contains the shorter text.
                    component_Removed = "windows-peertopeerpnrp";
                    folder_Removed = "Windows\\winsxs";

                    // Take Ownership of "Windows\winsxs" Folders
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    // Because of that overlap, the first group must keep running before this one.
                    // Reversing them would remove the autoreg folders here and leave the first
                    // group nothing to match.
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs\Manifests" Folders
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" Keys
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs" Folders
                    component_Removed = "windows-p..opeerpnrp.resources";
                    // The .resources pass for the pnrp component.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs\Manifests" Folders
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" Keys
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // windows-p2p-pnrp-adm is the last name handled in winsxs, Manifests and
                    // Winners.
                    component_Removed = "windows-p2p-pnrp-adm";
                    folder_Removed = "Windows\\winsxs";

                    // Take Ownership of "Windows\winsxs" Folders
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\winsxs\Manifests" Folders
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Take Ownership of "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" Keys
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    Remove_Process.Start();

                    // This wait ends all winsxs and Winners work; the remaining steps target the
                    // Inf folder, the system folders and service keys.
                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\Inf" Folders
                    component_Removed = "PNRPSvc";
                    // The Inf step uses DIR /A:D again, so only folders below Windows\Inf whose
                    // paths contain PNRPSvc are removed, not files with that name. findstr without
                    // /I is case-sensitive, so the capitals in this name must match the folder
                    // names on disk.
                    folder_Removed = "Windows\\Inf";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    // The Inf command reuses the winsxs folder-removal form, including the SetACL
                    // ownership and access changes before RD.
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Take Ownership of "Windows\System32" and "Windows\SysWOW64" Folders
                    component_Removed = "pnrpauto";
                    // From here, each file name is searched in Windows\System32 and then in
                    // Windows\SysWOW64 with the same WHERE and DEL command. Only folder_Removed
                    // changes between the two runs.
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // SysWOW64 is searched with the same pattern. If that folder does not exist,
                    // WHERE prints its error outside the captured output, the FOR loop gets no
                    // paths, nothing is deleted, and the method goes on.
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // "*pnrpsvc*" matches any file whose name contains pnrpsvc, for example
                    // pnrpsvc.dll and pnrpsvc.dll.mui, anywhere below either system folder.
                    component_Removed = "pnrpsvc";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // "*p2psvc*" works the same way, covering p2psvc files and any longer names
                    // that contain that text.
                    component_Removed = "p2psvc";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // The pattern "*p2p.dll*" keeps the extension inside it, so it matches p2p.dll
                    // and names that continue after it, such as p2p.dll.mui, but not p2psvc.dll.
                    component_Removed = "p2p.dll";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // PeerToPeerBase files are searched in both system folders with the same
                    // delete command.
                    component_Removed = "PeerToPeerBase";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // p2pnetsh files are handled the same way, System32 first and SysWOW64 second.
                    component_Removed = "p2pnetsh";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // P2PGraph is the last name searched across the whole of both system folders.
                    component_Removed = "P2PGraph";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // The last two names are searched only below the wbem subfolders of System32
                    // and SysWOW64, not across the whole folders.
                    component_Removed = "p2p-pnrp";
                    folder_Removed = "Windows\\System32\\wbem";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Same pattern, now below SysWOW64\wbem.
                    folder_Removed = "Windows\\SysWOW64\\wbem";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // p2p-mesh files get the same wbem-only search in both system folders.
                    component_Removed = "p2p-mesh";
                    folder_Removed = "Windows\\System32\\wbem";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\SysWOW64\\wbem";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Take Ownership of "HKLM\WR8_System\ControlSet001\Services\" Keys
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\PNRPsvc";
                    // The four service keys are now removed outright. This command has no FOR
                    // loop: SetACL acts on the single key in folder_Removed, and REG DELETE /F
                    // removes that key with all its subkeys without prompting. It is the PNRPsvc
                    // key that branches 1 to 4 write to.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F";
                    Remove_Process.Start();

                    // If the key is already absent, SetACL and REG DELETE fail inside cmd, no
                    // exception is raised here, and the next key is processed.
                    Remove_Process.WaitForExit();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\PNRPAutoReg";
                    // PNRPAutoReg gets the same ownership change, access grant and delete.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\p2pimsvc";
                    // The p2pimsvc key is removed next.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\p2psvc";
                    // The p2psvc key is the last of the four service keys deleted.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Take Ownership of "HKLM\WR8_System\ControlSet001\Services\SharedAccess" Keys
                    component_Removed = "P2P Grouping Allow In";
                    // The firewall steps delete single values, not keys. REG DELETE key /F /V name
                    // removes only the value named in component_Removed from the Static\System
                    // key. The value name contains spaces, which is why it is quoted in the
                    // command.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    // Ownership and the full-access entry are applied to the whole System key,
                    // recursively, before the value is deleted, so the delete has write access to
                    // the key that holds the value.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // This value lives in the same key, and SetACL runs on that key again before
                    // it is deleted.
                    component_Removed = "P2P Grouping Allow Out";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    // This value lives in the same key as the one above.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    component_Removed = "P2P Grouping Block In";
                    // folder_Removed is reassigned to the same path in every firewall step. Each
                    // of the four value deletions is therefore self-contained and can be moved or
                    // dropped without affecting the others.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // P2P Grouping Block Out is the last value removed, so component_Removed keeps
                    // this name once the method returns.
                    component_Removed = "P2P Grouping Block Out";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Close is reached only at the end of branch 5 and only if no step threw. It
                    // frees what Remove_Process holds for the last cmd it started. Branches 1 to 4
                    // never start Remove_Process, so there is nothing to close for them.
                    Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the branches lands here. Examples are a missing XML entry or
                // attribute, a failed registry write, or a Win32Exception from Process.Start when
                // the program to run cannot be found.
                Q_Error = ex;
                // With errorMessage still null, the result is the exception message followed by
                // "\n".
                errorMessage = string.Concat(errorMessage, Q_Error.Message, "\n");

                // RemoverApply_Error is called with no arguments. Q_Error and errorMessage are
                // locals of this method and are not passed to it.
                RemoverApply_Error();
            }

            // ReportProgress comes after the try and catch, so it runs both when a branch
            // completes and when an exception was caught, unless RemoverApply_Error itself throws.
            // BackgroundWorker.ReportProgress throws InvalidOperationException when
            // WorkerReportsProgress is false, and since this call is outside the try, such an
            // exception goes to the caller. totalCompo is passed unchanged as the percentage
            // argument.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
