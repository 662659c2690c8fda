/*
 * Applies one of five Windows Update service choices, read from the current item of
 * Xml_Temp_BelraTro_List, to the installation under WR8_MountFolder and the HKLM\WR8_System and
 * HKLM\WR8_Software keys. Choices 1 to 4 only write Start, and for choices 1 and 2 also
 * DelayedAutostart, through Registry.SetValue. Choice 5 deletes folders, files and keys: for each
 * target it rebuilds Remove_Process.StartInfo.Arguments and calls Start, and each command
 * searches, then runs SetACL.exe from Folder_Apps, then deletes. The fields component_Removed and
 * folder_Removed are rewritten before every command. Exceptions go to RemoverApply_Error, and
 * progress is reported afterwards in every case.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.Security.AccessControl;
using System.Security.Principal;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Works on the node at index i of Xml_Temp_BelraTro_List, so the caller must set i before
        /// calling. If i is out of range, XmlNodeList.Item returns null. If the node has fewer than
        /// four attributes, Attributes.Item(3) returns null. Either way the first InnerText read
        /// throws NullReferenceException, which the catch below hands to RemoverApply_Error before
        /// progress is reported. The method returns nothing. Its effects are registry writes,
        /// launched processes and the values left in component_Removed and folder_Removed.
        /// </summary>
        private void Services_WindowsUpdateService()
        {
            // Set only inside the catch, from the exception that ended the try block; on a normal
            // run it stays null.
            System.Exception error = null;
            // Built inside the catch from the caught exception's Message; on a normal run it stays
            // null.
            string Error_String = null;
            // ################- Services Settings -####################
            try
            {
                // component_Removed is a form field, not a local, so this value is visible to
                // other members and remains after the call. Choices 1 to 4 use it as the last
                // segment of the Services key, so the path becomes
                // HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\wuauserv; the trailing
                // empty literal adds nothing. Choice 5 overwrites it at once with its first
                // component name.
                component_Removed = "wuauserv";
                // Reads the fourth attribute of the node by position (index 3), not by name, so
                // the order of attributes in the XML decides what is read. The five tests are
                // separate ifs that each reread the text, but nothing between them changes the
                // node, so at most one branch runs. The comparison is exact and ordinal. "1"
                // matches, but " 1", "01" or an empty value match no branch, and the method then
                // goes straight to the progress report.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Choice 1. Start 2 is the automatic start type of the service control
                    // manager. The value is passed as the string "2", but the kind is DWord, so
                    // the registry API converts it to the 32-bit integer 2 before writing.
                    // Registry.SetValue creates the key if it is missing. Only ControlSet001 under
                    // WR8_System is written; no other control set is changed.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "2", RegistryValueKind.DWord);
                    // DelayedAutostart 1 together with Start 2 gives automatic start with delay.
                    // The two writes are independent, so their order does not matter, but both are
                    // needed: writing Start alone would leave whatever DelayedAutostart value was
                    // there before.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }
                // Choice 2 writes the same Start value as choice 1 but sets DelayedAutostart to 0.
                // A delay left by an earlier choice 1 is therefore cleared rather than carried
                // over.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }
                // Choice 3 sets Start to 3, the on-demand (manual) start type. DelayedAutostart is
                // not written, so any value an earlier choice left stays in the key unchanged.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "3", RegistryValueKind.DWord);
                }
                // Choice 4 sets Start to 4, the disabled start type. Unlike choice 5, the service
                // key, its files and its registrations all stay in place, so choosing 1, 2 or 3
                // later only has to rewrite this value.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "4", RegistryValueKind.DWord);
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    // Choice 5 removes the component instead of configuring it. The first part
                    // walks a list of component names, and for each name it launches three
                    // commands in a fixed order. These cover folders under Windows\winsxs, files
                    // under Windows\winsxs\Manifests, and keys under SideBySide\Winners in
                    // WR8_Software. Each launch reuses Remove_Process and only overwrites
                    // StartInfo.Arguments, so the executable and other StartInfo settings made
                    // elsewhere apply to every command here.
                    component_Removed = "windows-windowsupdate";
                    // folder_Removed holds a path relative to the image root. The command below
                    // joins it to WR8_MountFolder with a backslash, giving WR8_MountFolder
                    // followed by \Windows\winsxs.
                    folder_Removed = @"Windows\winsxs";
                    // The string uses cmd syntax: /C runs one line and exits, and FOR /F loops
                    // over the output lines of the inner command in single quotes. With
                    // WR8_MountFolder set to D:\Mount, the inner command is DIR /A:D /B /S
                    // "D:\Mount\Windows\winsxs" ^| findstr /C:"windows-windowsupdate". DIR lists
                    // every directory below winsxs as a full path, and findstr keeps the lines
                    // that contain that text. The caret keeps the pipe inside the inner command
                    // instead of splitting the outer line.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" ^| findstr /C:" + '"' + @"" + component_Removed + @"" + '"' + @"" + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + @" & RD /S /Q " + '"' + @"%X" + '"' + "";
                    // Start launches the command and returns at once without waiting. The same
                    // Process object is started again a few lines later, so the commands of a
                    // group run side by side. The only pause comes at the WaitForExit after the
                    // group, and it waits for the process started last.
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // Manifests holds files rather than folders, so this pass uses WHERE /r, which
                    // searches the tree recursively and prints the full path of every matching
                    // file. The stars on both sides make it a contains-match:
                    // "*windows-windowsupdate*" fits any file name with that text anywhere in it,
                    // and case is ignored. Each matching file gets the ownership and access
                    // change, then DEL /F /Q /A:A. That forces read-only files, skips the prompt,
                    // and picks only files that carry the archive attribute.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"*" + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    // HKLM is the short root name that REG and SetACL accept; Registry.SetValue
                    // above needed the full HKEY_LOCAL_MACHINE form. This key lives under
                    // WR8_Software, while the Services keys live under WR8_System.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // REG QUERY /S searches the whole subtree, /K limits the search to key names
                    // (not value names or data), and /F gives the text to find. The text is
                    // wrapped in stars and matched without regard to case. Each matching key path
                    // is printed and passed to the loop. The loop gives ownership of the key to
                    // SID S-1-5-32-544, grants it full control, and then runs REG DELETE /F, which
                    // removes the key and all its subkeys without asking.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    // Last of the three commands for the first name. None of them reads an exit
                    // code or output, so this method cannot tell whether anything matched or was
                    // deleted.
                    Remove_Process.Start();
                    // Second component name. The three passes repeat with a new component_Removed,
                    // and folder_Removed is set again before each command. If one of those
                    // assignments were dropped, that pass would run against the folder or key of
                    // the pass before it.
                    component_Removed = "windows-w..wsupdateclient-core";
                    folder_Removed = @"Windows\winsxs";
                    // For each folder found, the first SetACL makes S-1-5-32-544 the owner, and
                    // -rec cont_obj carries the change to every subfolder and file. The second
                    // SetACL adds an entry that gives the same SID full control, also recursively.
                    // Only then does RD /S /Q remove the tree without prompting, because without
                    // ownership and access the protected winsxs content would refuse deletion. The
                    // & separator runs each step whatever the step before it returned.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" ^| findstr /C:" + '"' + @"" + component_Removed + @"" + '"' + @"" + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + @" & RD /S /Q " + '"' + @"%X" + '"' + "";
                    // findstr keeps any directory whose full path contains the text, so when a
                    // folder matches, each of its subfolders is listed as well. DIR prints a
                    // parent before its children, so the parent's RD usually removes the children
                    // first, and their own RD calls then find nothing.
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // Manifests pass for the second name. Both stars are kept, so file names with
                    // other text before and after the component name also match.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"*" + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Key pass for the second name. This is the sixth command launched since
                    // choice 5 began, and it is the one the next WaitForExit waits for.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // The wait above covered only the REG command started last, so this third name
                    // can begin while DIR or WHERE commands from the previous group are still
                    // running. Each command string is complete once Arguments is set, so
                    // reassigning the two fields right after a Start does not affect the command
                    // already running.
                    component_Removed = "windows-w..pdateclient-activex";
                    folder_Removed = @"Windows\winsxs";
                    // Folder pass for the third name. findstr compares with case by default, and
                    // no /I is given, so the text must appear in the directory path with exactly
                    // this casing; a path that differs only in case is skipped.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" ^| findstr /C:" + '"' + @"" + component_Removed + @"" + '"' + @"" + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + @" & RD /S /Q " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // Manifests pass for the third name. WHERE ignores case, unlike the findstr
                    // folder pass, so the folder pass and the file pass for one name can accept
                    // differently cased names differently.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"*" + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Key pass. If both a key and one of its subkeys contain the text, REG QUERY
                    // prints the parent first. The parent's REG DELETE removes the whole subtree,
                    // so the later SetACL and REG DELETE on the subkey fail because it is already
                    // gone.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Fourth name. Together with the third, it makes a group of six launches that
                    // the next wait closes.
                    component_Removed = "windows-w..pdate-adm.resources";
                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" ^| findstr /C:" + '"' + @"" + component_Removed + @"" + '"' + @"" + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + @" & RD /S /Q " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // When WHERE finds nothing, it writes its message to the error stream and
                    // prints no paths. FOR /F reads only standard output, so the loop body never
                    // runs and no deletion is attempted.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"*" + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Key pass for the fourth name, the last launch of its group.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Fifth name. Through the sixth group, each wait follows six launches, three
                    // for each of two names.
                    component_Removed = "windows-w..owsupdatediagnostic";
                    folder_Removed = @"Windows\winsxs";
                    // FOR /F hands each output line over whole. tokens=* with a space as the
                    // delimiter makes the entire line one token once leading spaces are dropped. A
                    // path that contains spaces therefore still arrives as one %X, and each
                    // command puts quotes around it again.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" ^| findstr /C:" + '"' + @"" + component_Removed + @"" + '"' + @"" + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + @" & RD /S /Q " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"*" + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Key pass for the fifth name. SetACL runs with -ot reg here instead of -ot
                    // file, so the same owner and access steps apply to registry keys rather than
                    // to folders.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Sixth name, paired with the fifth before the next wait.
                    component_Removed = "windows-w..owsupdateclient-aux";
                    folder_Removed = @"Windows\winsxs";
                    // RD /S /Q runs twice on the same path. If the first call removed the folder,
                    // the second only reports that the folder cannot be found; if anything was
                    // left, it gets a second attempt.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" ^| findstr /C:" + '"' + @"" + component_Removed + @"" + '"' + @"" + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + @" & RD /S /Q " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // Manifests pass for the sixth name. The file deletion runs only after both
                    // SetACL steps have run on the file, in the order written.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"*" + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Key pass for the sixth name, closing a group of six launches.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Seventh name. The names are fixed literals, so adding another component
                    // means copying all three passes and assigning both fields before each one.
                    component_Removed = "windows-w..lient-aux.resources";
                    folder_Removed = @"Windows\winsxs";
                    // Folder pass for the seventh name. The search root is always the whole winsxs
                    // tree, and findstr tests the full path, so the text can match at any depth,
                    // not only in the name of a top-level folder.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" ^| findstr /C:" + '"' + @"" + component_Removed + @"" + '"' + @"" + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + @" & RD /S /Q " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // Manifests pass for the seventh name. The SetACL steps keep -rec cont_obj
                    // even though %X is a single file here; for a file there are no children to
                    // walk.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"*" + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Key pass for the seventh name. Each REG QUERY walks the full Winners subtree
                    // again, so every name pays for its own complete search.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Eighth name, second half of the group of six that the next wait closes.
                    component_Removed = "windows-w..ient-core.resources";
                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" ^| findstr /C:" + '"' + @"" + component_Removed + @"" + '"' + @"" + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + @" & RD /S /Q " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // Manifests pass for the eighth name. A single file can match more than one
                    // name in a group only if its name contains both texts, and then two commands
                    // may try to delete it at the same time.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"*" + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Key pass for the eighth name, the last launch before the wait.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Ninth name, the first of the last pair of winsxs names that share a group of
                    // six.
                    component_Removed = "windows-w..iagnostic.resources";
                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" ^| findstr /C:" + '"' + @"" + component_Removed + @"" + '"' + @"" + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + @" & RD /S /Q " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // Manifests pass for the ninth name, built the same way as the passes above;
                    // only component_Removed differs.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"*" + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Key pass for the ninth name under SideBySide\Winners.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Tenth name, paired with the ninth.
                    component_Removed = "windows-w..client-ui.resources";
                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" ^| findstr /C:" + '"' + @"" + component_Removed + @"" + '"' + @"" + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + @" & RD /S /Q " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"*" + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Key pass for the tenth name; it closes the sixth and last group of six
                    // winsxs launches.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Eleventh and last winsxs name. It is handled alone, so only three launches
                    // come before the next wait.
                    component_Removed = "windows-wusa";
                    folder_Removed = @"Windows\winsxs";
                    // Folder pass for the last name. Any folder whose full path contains the text
                    // is removed, including ones inside folders that did not match other names.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" ^| findstr /C:" + '"' + @"" + component_Removed + @"" + '"' + @"" + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + @" & RD /S /Q " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"*" + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Key pass for the last name; the WaitForExit after it waits for this REG
                    // command only.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // From here the names are searched outside winsxs. This one targets
                    // directories under Windows\diagnostics\system through the DIR and findstr
                    // pass. Because findstr is case-sensitive, a path with the text in another
                    // casing is skipped.
                    component_Removed = "WindowsUpdate";
                    folder_Removed = @"Windows\diagnostics\system";
                    // This folder pass has no wait of its own. When the block below is skipped, it
                    // runs alongside the five file commands that follow, which makes six launches
                    // before the next wait.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" ^| findstr /C:" + '"' + @"" + component_Removed + @"" + '"' + @"" + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & RD /S /Q " + '"' + @"%X" + '"' + @" & RD /S /Q " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    // Compared with false, so only an unchecked ProtectImportantFiles enters this
                    // block. When it is checked, the wuapi files and the two Classes key groups
                    // below are kept, and every other step of choice 5 still runs.
                    if (ProtectImportantFiles.Checked == false)
                    {
                        // The pattern here has a star only at the end, so WHERE matches file names
                        // that start with wuapi, not names that merely contain it. /r still
                        // searches every subfolder of System32.
                        component_Removed = "wuapi";
                        folder_Removed = @"Windows\System32";
                        // The pattern is the name followed by a star, with no leading star. A name
                        // that starts with the text matches; one that has it in the middle does
                        // not.
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                        Remove_Process.Start();
                        // The same prefix search in SysWOW64. If that folder does not exist in the
                        // image, WHERE reports an error and prints nothing, so nothing is deleted.
                        folder_Removed = @"Windows\SysWOW64";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                        Remove_Process.Start();
                        (Remove_Process).WaitForExit();
                        // Searches every branch of Classes in WR8_Software for key names that
                        // contain this GUID text. One text can match keys in several branches, and
                        // each match is deleted with its subkeys.
                        component_Removed = "13639463-00DB-4646-803D-528026140D88";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        // Each of these Classes searches is followed at once by a wait, so inside
                        // this block only one REG command runs at a time.
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                        Remove_Process.Start();
                        (Remove_Process).WaitForExit();
                        // Second GUID of the protected block. Like the first, it is removed only
                        // when ProtectImportantFiles is unchecked.
                        component_Removed = "4CB43D7F-7EEE-4906-8698-60DA1C38F2FE";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                        Remove_Process.Start();
                        (Remove_Process).WaitForExit();
                    }
                    // Back outside the protected block. The same name is now searched for as files
                    // in three places, with different match rules.
                    component_Removed = "WindowsUpdate";
                    folder_Removed = @"Windows\diagnostics";
                    // Files under Windows\diagnostics, searched recursively, whose names start
                    // with WindowsUpdate. The earlier folder pass removed matching directories
                    // under diagnostics\system; this pass deletes matching files anywhere in the
                    // diagnostics tree.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    // Prefix search in Windows\PolicyDefinitions, including subfolders. A file in
                    // a language subfolder matches as well when its name starts with the text.
                    folder_Removed = @"Windows\PolicyDefinitions";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    // In winsxs the pattern takes stars on both sides, so any file whose name
                    // contains WindowsUpdate, in any case, matches anywhere in the winsxs tree.
                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"*" + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    // The next names are removed from both System32 and SysWOW64 with the same
                    // prefix pattern, two launches per name.
                    component_Removed = "wucltux";
                    folder_Removed = @"Windows\System32";
                    // Prefix file search for wucltux in System32.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    // The same search in SysWOW64. It closes a group that started at the
                    // diagnostics search above, five launches when the protected block ran.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Two names with four launches make this group: one System32 and one SysWOW64
                    // search for each.
                    component_Removed = "wushareduxresources";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    // Prefix pattern, so any file in either folder whose name starts with
                    // WUSettingsProvider matches, whatever its extension.
                    component_Removed = "WUSettingsProvider";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Next group of four launches, for two more names in the two system folders.
                    component_Removed = "wuaext";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    // Second name of the group, with the same paired searches.
                    component_Removed = "wuaueng";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // A name that starts with wups2 also starts with wups, so the later wups
                    // searches match any of these files still present. That makes those later
                    // searches cover this pair's files a second time.
                    component_Removed = "wups2";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    // Third name of this group of six launches.
                    component_Removed = "wuauclt";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    // WHERE ignores case, so this prefix matches file names that start with
                    // WindowsUpdateClient-Core in any casing.
                    component_Removed = "WindowsUpdateClient-Core";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    // Last launch of the group; it is the one the following wait covers.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // This key is the Services entry that choices 1 to 4 write to. It is named
                    // directly, with no search, so SetACL and REG DELETE act on exactly this path.
                    // After choice 5 removes it, a later choice 1 to 4 would recreate the key
                    // through Registry.SetValue, holding only the values written there.
                    folder_Removed = @"HKLM\WR8_System\ControlSet001\Services\wuauserv";
                    // Without FOR there is no %X. folder_Removed is inserted directly into both
                    // SetACL calls and REG DELETE, in quotes, and the same owner, access and
                    // delete order as the loops above applies.
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"" + folder_Removed + @"" + '"' + @" /F";
                    Remove_Process.Start();
                    // Direct removal of the wuauserv key under EventLog\System, in the same
                    // ControlSet001 as the Services key.
                    folder_Removed = @"HKLM\WR8_System\ControlSet001\Services\EventLog\System\wuauserv";
                    // Same three steps for the EventLog key. If the key is missing, the steps fail
                    // and nothing else changes.
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"" + folder_Removed + @"" + '"' + @" /F";
                    Remove_Process.Start();
                    // Searches the Control Panel NameSpace key of WR8_Software for key names that
                    // contain this GUID text. Because of the surrounding stars, braces or other
                    // characters around the GUID in a key name do not stop the match.
                    component_Removed = "36eef7db-88ad-4e81-ad49-0e313f0c35f8";
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // The same search under Wow6432Node, the 32-bit view of the same area, so
                    // entries in both views are removed.
                    folder_Removed = @"HKLM\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // The TaskCache\Tasks path contains "Windows NT" with a space. Quoting
                    // folder_Removed inside the REG QUERY keeps the path as one argument.
                    component_Removed = "1CC86295-18F6-4BFD-A5BD-80CCA631A8DD";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Schedule\TaskCache\Tasks";
                    // First of four TaskCache searches; each is followed by its own wait, so they
                    // run one at a time.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Second TaskCache GUID, again searched by key name under Tasks and waited for
                    // before the next.
                    component_Removed = "3ADFF372-FBAE-49AD-8CAD-8FD6E286C36A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Schedule\TaskCache\Tasks";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Third TaskCache GUID, handled the same way.
                    component_Removed = "69BAF17B-83A6-4769-85D0-3CC760B69C2F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Schedule\TaskCache\Tasks";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Fourth and last TaskCache GUID.
                    component_Removed = "6FB7E224-65EC-4378-8BCE-923855264F8C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Schedule\TaskCache\Tasks";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Searches all of CurrentVersion, at any depth, for key names that contain
                    // WindowsUpdate in any case. Every matching key is deleted with its whole
                    // subtree, not only keys directly below CurrentVersion.
                    component_Removed = "WindowsUpdate";
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // The same GUID text as the NameSpace search above, now looked for across all
                    // of Classes, which is a different root. Its own wait follows as part of a
                    // group of four.
                    component_Removed = "36eef7db-88ad-4e81-ad49-0e313f0c35f8";
                    folder_Removed = @"HKLM\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // From here each block sets the GUID, sets the Classes path and launches one
                    // search. The string is complete at Start, so the next block can change both
                    // fields right away.
                    component_Removed = "cfbc05bc-1b9e-4693-a49c-4e7181d69e0a";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "f62fdd2e-66d2-423b-9a04-f71ea00f892a";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Fourth launch of this group; the wait that follows closes it.
                    component_Removed = "1138506a-b949-46a7-b6c0-ee26499fdeaf";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Start of a group of four Classes searches. Lower- and upper-case GUID texts
                    // behave alike, because REG QUERY /F without /C ignores case.
                    component_Removed = "A14BCA20-45C0-11E0-82F6-18A905ED82C3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Second search of the group. Assigning folder_Removed in every block keeps
                    // each block on its own, so a block can be moved without taking its path from
                    // the block above.
                    component_Removed = "7C09D778-E310-490C-A68C-5B3227F4A382";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "45CE3146-B912-4205-97F1-93409EC742FB";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Last of the four searches before the wait.
                    component_Removed = "B4F78B84-3C10-4E48-B31C-D36E4884F462";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Another group of four Classes searches.
                    component_Removed = "6391902E-5708-4BF7-9F0F-C77C677F8710";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "9920C724-C8BA-4035-9D4A-1956536DC6F9";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "AC6410D2-429E-4AE3-964F-90E7355C7545";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // End of the group; the wait after it covers this search.
                    component_Removed = "E3717169-B341-4462-95FE-3FCF4448DD67";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four Classes GUID searches, each a full walk of the Classes
                    // subtree.
                    component_Removed = "1D09D9E1-DF40-45EE-B281-08A8AEC91FED";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "939e4616-fd06-414e-9a80-4dd44f2ca581";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "653C5148-4DCE-4905-9CFD-1B23662D3D9E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Fourth search of this group.
                    component_Removed = "ACD883FE-C0E6-4293-AD35-B3ACBD3EF3B3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four searches; the GUID texts here are written in lower case and
                    // still match upper-case key names.
                    component_Removed = "6eb9f9b2-b096-426f-9188-2ab4fd281ed9";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "b8fc52f5-cb03-4e10-8bcb-e3ec794c54a5";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "f3b4e234-7a68-4e43-b813-e4ba55a065f6";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Last search of the group.
                    component_Removed = "784E29F4-5EBE-4279-9948-1E8FE941646D";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Back to file searches: one name in System32 and SysWOW64, two launches
                    // before the wait.
                    component_Removed = "wuwebv";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four file launches for two names.
                    component_Removed = "wuapp";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    // Prefix search for WindowsUpdateDiagnostic in both system folders; files
                    // named with that start in any case are deleted.
                    component_Removed = "WindowsUpdateDiagnostic";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Prefix wups also matches names that start with wups2, so files left from the
                    // earlier wups2 searches are found here as well.
                    component_Removed = "wups";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    // Prefix wusa in both folders; any file whose name starts with it, in either
                    // folder or their subfolders, is removed.
                    component_Removed = "wusa";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Two file searches for wudriver followed by one key search, three launches
                    // before the wait.
                    component_Removed = "wudriver";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + @" " + '"' + @"" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"%X" + '"' + "";
                    Remove_Process.Start();
                    // Searches WDI\Scenarios under ControlSet001 of WR8_System, not WR8_Software,
                    // for key names that contain this GUID text.
                    component_Removed = "945a8954-c147-4acd-923f-40c45405a658";
                    folder_Removed = @"HKLM\WR8_System\ControlSet001\Control\WDI\Scenarios";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // A long run of Classes GUID searches starts here, grouped mostly four to a
                    // wait. Each block reads the two fields at the moment Arguments is built.
                    component_Removed = "B596CC9F-56E5-419E-A622-E01BB457431E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "aef771da-f489-423e-bb0f-634ba8b0c56d";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "650503CF-9108-4DDC-A2CE-6C2341E1C582";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Fourth search of the group.
                    component_Removed = "BFE18E9C-6D87-4450-B37C-E02F0B373803";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four.
                    component_Removed = "72C97D74-7C3B-40AE-B77D-ABDB22EBA6FB";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "85074451-173D-4091-8648-C0E196BB363E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "26D32566-760A-40A2-AA82-A40366528916";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Fourth search; the upper- and lower-case letters mixed in the GUID text make
                    // no difference to the match.
                    component_Removed = "F8D253D9-89A4-4daa-87B6-1168369F0B21";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four Classes searches.
                    component_Removed = "C01B9BA0-BEA7-41BA-B604-D0A36F469133";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "5BAF654A-5A07-4264-A255-9FF54C7151E7";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "BB82C84F-2E85-42bd-B0E4-152EF5DD5F6F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // End of the group.
                    component_Removed = "D2E0FE7F-D23E-48E1-93C0-6FA8CC346474";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four.
                    component_Removed = "B699E5E8-67FF-4177-88B0-3684A3388BFB";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "C2E88C2F-6F5B-4AAA-894B-55C847AD3A2D";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "317E92FC-1679-46FD-A0B5-F08914DD8623";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Last search before the wait.
                    component_Removed = "32F1EEA8-D64C-4c24-8247-26E648A1D202";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of five launches before the next wait, one of them a name rather than
                    // a GUID.
                    component_Removed = "21690A61-3629-4E3B-A72D-BBC8A88DB81F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "11c058e0-9f3e-4c90-a459-2553f2f9e011";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "12a66224-5e8a-4679-8941-0b9b960bf5ea";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // The dots in this name are matched as ordinary characters. Any key whose name
                    // contains SoftwareDistribution.VistaWebControl, with or without text around
                    // it, matches.
                    component_Removed = "SoftwareDistribution.VistaWebControl";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Fifth launch of the group.
                    component_Removed = "058F2991-6ADD-4948-89AF-82F58BCF2CCD";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of three launches.
                    component_Removed = "FB451BA6-8EF1-4816-BAEF-418315514939";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // The text ends in a dot, so the pattern becomes *Microsoft.Update.* and a key
                    // name must have a dot right after Update. "Microsoft.Update.Session" would
                    // match; a name that ends in "Microsoft.Update" would not.
                    component_Removed = "Microsoft.Update.";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Last of the three launches.
                    component_Removed = "6A92B07A-D821-4682-B423-5C805022CC4D";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four Classes searches.
                    component_Removed = "8C3F1CDD-6173-4591-AEBD-A56A53CA77C1";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "345C8244-43A3-4E32-A368-65F073B76F36";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "A700A634-2850-4C47-938A-9E4B6E5AF9A6";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Fourth search of the group.
                    component_Removed = "816858A4-260D-4260-933A-2585F1ABC76B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of six Classes searches before the next wait.
                    component_Removed = "9B0353AA-0E52-44FF-B8B0-1F7FA0437F88";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "5C209F0B-BAD5-432A-9556-4699BED2638A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "E7A4D634-7942-4DD9-A111-82228BA33901";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "2EE48F22-AF3C-405F-8970-F71BE12EE9A2";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "6abc136a-c3ca-4384-8171-cb2b1e59b8dc";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Sixth and last search of the group.
                    component_Removed = "b587f5c3-f57e-485f-bbf5-0d181c5cd0dc";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four.
                    component_Removed = "C574DE85-7358-43F6-AAE8-8697E62D8BA7";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "503626A3-8E14-4729-9355-0FE664BD2321";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "54A2CB2D-9A0C-48B6-8A50-9ABB69EE2D02";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // End of the group.
                    component_Removed = "B383CD1A-5CE9-4504-9F63-764B1236F191";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of five searches.
                    component_Removed = "A43C56D6-7451-48D4-AF96-B6CD2D0D9B7A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "68F1C6F9-7ECC-4666-A464-247FE12496C3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "e30984f1-b02b-4c27-a40f-23d11b8c1212";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "BF99AF76-B575-42AD-8AA4-33CBB5477AF1";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Fifth search; the wait after it waits for this REG command only.
                    component_Removed = "E4F14E1E-689D-4218-A0B9-BC189C484A01";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of three.
                    component_Removed = "EFF90582-2DDC-480F-A06D-60F3FBC362C3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "174C81FE-AECD-4DAE-B8A0-2C6318DD86A8";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Third search of the group.
                    component_Removed = "45F4F6F3-D602-4F98-9A8A-3EFA152AD2D3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four.
                    component_Removed = "673425BF-C082-4C7C-BDFD-569464B8E0CE";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "4A2F5C31-CFD9-410E-B7FB-29A653973A0F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "324FF2C6-4981-4B04-9412-57481745AB24";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // End of the group.
                    component_Removed = "BE56A644-AF0E-4E0E-A311-C1D8E695CBFF";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // A single search with its own wait.
                    component_Removed = "7366EA16-7A1A-4EA2-B042-973D3E9CD99B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four.
                    component_Removed = "3A56BFB8-576C-43F7-9335-FE4838FD7E37";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "ED8BFE40-A60B-42ea-9652-817DFCFA23EC";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "0D521700-A372-4bef-828B-3D00C10ADEBD";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Fourth search of the group.
                    component_Removed = "A376DD5E-09D4-427F-AF7C-FED5B6E1C1D6";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of three.
                    component_Removed = "D31A5BAC-F719-4178-9DBB-5E2CB47FD18A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "FA565B23-498C-47A0-979D-E7D5B1813360";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Third search.
                    component_Removed = "7C907864-346C-4AEB-8F3F-57DA289F969F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of three.
                    component_Removed = "D940F0F8-3CBB-4FD0-993F-471E7F2328AD";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "88AEE058-D4B0-4725-A2F1-814A67AE964C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Last search of the group.
                    component_Removed = "81DDC1B8-9D35-47A6-B471-5B80F519223B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four Classes searches.
                    component_Removed = "BC5513C8-B3B8-4BF7-A4D4-361C0D8C88BA";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "DAA4FDD0-4727-4DBE-A1E7-745DCA317144";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "B366DEBE-645B-43A5-B865-DDD82C345492";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Fourth search.
                    component_Removed = "D9A59339-E245-4DBD-9686-4D5763E39624";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four.
                    component_Removed = "ADE87BF7-7B56-4275-8FAB-B9B0E591844B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "A7F04F3C-A290-435B-AADF-A116C3357A5C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "07F7438C-7709-4CA5-B518-91279288134E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // End of the group.
                    component_Removed = "77254866-9F5B-4C8E-B9E2-C77A8530D64B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four.
                    component_Removed = "E01402D5-F8DA-43BA-A012-38894BD048F1";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "D40CFF62-E08C-4498-941A-01E25F0FD33C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "46297823-9940-4C09-AED9-CD3EA6D05968";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Fourth search.
                    component_Removed = "250E2106-8EFB-4705-9653-EF13C581B6A1";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of three searches.
                    component_Removed = "7B929C68-CCDC-4226-96B1-8724600B54C2";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "A37D00F5-7BB0-4953-B414-F9E98326F2E8";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // The closing brace is part of the search text, so the pattern becomes
                    // *8F45ABF1-F9AE-4B95-A933-F0F66E5056EA}* and matches only key names where the
                    // brace follows the GUID directly.
                    component_Removed = "8F45ABF1-F9AE-4B95-A933-F0F66E5056EA}";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four.
                    component_Removed = "9B1F122C-2982-4e91-AA8B-E071D54F2A4D";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "e60687f7-01a1-40aa-86ac-db1cbf673334";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "ECE5A19C-53BB-496F-9AE3-2283FBFAB78C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Fourth search.
                    component_Removed = "094B316F-7C55-404E-A0C2-17A589FA7A2E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four.
                    component_Removed = "b65679e2-b9b7-45fd-b1c4-1dc5431973a1";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "600C0561-3A61-4D83-A0E3-C33022312645";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "AFCE43E5-977B-4B8A-B7B6-E26ECEC26DDF";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // End of the group.
                    component_Removed = "91CAF7B0-EB23-49ED-9937-C52D817F46F7";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of three.
                    component_Removed = "918EFD1E-B5D8-4c90-8540-AEB9BDC56F9D";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "A976C28D-75A1-42AA-94AE-8AF8B872089A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Last search of the group.
                    component_Removed = "C97AD11B-F257-420B-9D9F-377F733F6F68";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four.
                    component_Removed = "C2BFB780-4539-4132-AB8C-0A8772013AB6";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "DDE02280-12B3-4E0B-937B-6747F6ACB286";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "23857E3C-02BA-44A3-9423-B1C900805F37";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Fourth search.
                    component_Removed = "0BB8531D-7E8D-424F-986C-A0B8F60A3E7B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four.
                    component_Removed = "85713FA1-7796-4FA2-BE3B-E2D6124DD373";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "144FE9B0-D23D-4A8B-8634-FB4457533B7A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "112EDA6B-95B3-476F-9D90-AEE82C6B8181";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // End of the group.
                    component_Removed = "27e94b0d-5139-49a2-9a61-93522dc54652";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four.
                    component_Removed = "C1C2F21A-D2F4-4902-B5C6-8A081C19A890";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "615C4269-7A48-43BD-96B7-BF6CA27D6C3E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "49EBD502-4A96-41BD-9E3E-4C5057F4250C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Fourth search.
                    component_Removed = "004C6A2B-0C19-4c69-9F5C-A269B2560DB9";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four.
                    component_Removed = "70CF5C82-8642-42bb-9DBC-0CFD263C6C4F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "76B3B17E-AED6-4DA5-85F0-83587F81ABE3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "1518B460-6518-4172-940F-C75883B24CEB";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // End of the group.
                    component_Removed = "4CBDCB2D-1589-4BEB-BD1C-3E582FF0ADD0";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Group of four.
                    component_Removed = "04C6895D-EAF2-4034-97F3-311DE9BE413A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "3442D4FE-224D-4CEE-98CF-30E0C4D229E6";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    component_Removed = "dd8d4a1a-8187-41e9-ac76-5d128f0aa0f5";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Fourth search.
                    component_Removed = "925CBC18-A2EA-4648-BF1C-EC8BADCFE20A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Last group, of four launches: one GUID and three names.
                    component_Removed = "37724650-C156-4FCE-87B0-2C622FD67BE6";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Matches any key name that contains .msu, such as one that ends in .msu or
                    // one that continues after it. Each match is deleted with its subkeys.
                    component_Removed = ".msu";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Any key name that contains Microsoft.System.Update, with the dots taken as
                    // ordinary characters.
                    component_Removed = "Microsoft.System.Update";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    Remove_Process.Start();
                    // Key names that contain wusa.exe anywhere in Classes.
                    component_Removed = "wusa.exe";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN (" + '\x27' + @"REG QUERY " + '"' + @"" + folder_Removed + @"" + '"' + @" /S /K /F " + '"' + @"*" + component_Removed + @"" + @"*" + '"' + '\x27' + @") DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"%X" + '"' + @" -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + @" -rec cont_obj -silent & REG DELETE " + '"' + @"%X" + '"' + @" /F";
                    // Last launch of choice 5. The wait after it covers only this search, not the
                    // earlier launches of the group.
                    Remove_Process.Start();
                    (Remove_Process).WaitForExit();
                    // Close frees the resources of the Process object, which points at the REG
                    // command that the wait has just finished. Processes started earlier are not
                    // affected, and an exception before this line skips it.
                    Remove_Process.Close();
                }
            }
            catch (System.Exception ex)
            {
                // Any exception in the try block lands here: an XML read, a registry write, or a
                // Start that cannot launch. Processes already started keep running, and the
                // remaining steps are skipped.
                error = ex;
                Error_String = "";
                // Copies the exception message into Error_String; the empty strings added before
                // and after it leave the text unchanged.
                Error_String = Error_String + error.Message.ToString();
                Error_String = Error_String + "";
                // RemoverApply_Error is called with no arguments, after the message has been
                // placed in the local Error_String.
                RemoverApply_Error();
            }
            // Runs after the try or the catch, for every choice, including values outside 1 to 5,
            // and reports totalCompo as the progress value. It sits outside the try, so an
            // exception thrown here is not handled by the catch above.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
