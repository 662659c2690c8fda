/*
 * Applies one list entry to an offline Windows image: its files lie below WR8_MountFolder and its
 * registry data is reached under HKEY_LOCAL_MACHINE as WR8_System and WR8_Software. The fourth
 * attribute of entry i in Xml_Temp_BelraTro_List chooses the action: values 1 to 4 rewrite the
 * WPCSvc start settings, and 5 removes the related components. Removal passes targets to shared
 * helpers through the component_Removed and folder_Removed fields. It then runs many command lines
 * through the shared Remove_Process, waiting on it after every few starts. Progress is reported
 * through bGW_RemoverApply once the try block ends or its error has been handled.
 */
using System;
using Microsoft.Win32;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelraTro
{
    partial class Form_Remover_Apply
    {
        /// <summary>
        /// Takes no parameters and reads all of its inputs from shared state: the index i, the XML
        /// list, WR8_MountFolder, the tools folder Folder_Apps and the process object
        /// Remove_Process. It overwrites component_Removed and folder_Removed many times. After a
        /// removal run that nothing interrupts, they hold the last GUID and the Classes path; after
        /// actions 1 to 4, component_Removed holds WPCSvc and folder_Removed is unchanged. Code
        /// that reads those fields after this call gets these values, not whatever it set before.
        /// </summary>
        private void Services_FamilySafetyService()
        {
            string failed = null;
            Exception eX = null;
            // Every step below, including each Process.Start, is inside this try, so the first
            // exception stops all remaining steps. Registry values already written and files
            // already deleted stay as they are, because nothing is rolled back.
            try
            {
                #region SERVICE Family Safety

                // For actions 1 to 4 this is the key name under ControlSet001\Services, giving
                // HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\WPCSvc. The removal branch
                // overwrites the field before it uses it, so this value does not reach any of that
                // branch's steps.
                component_Removed = "WPCSvc";

                // Attributes.Item(3) picks the fourth attribute by position, not by name, so the
                // attribute order in the XML entry decides which value is read. If entry i or its
                // fourth attribute is missing, Item returns null and reading InnerText throws,
                // which lands in the catch below. The tests compare strings exactly, so " 1" or
                // "01" match none of them, and the entry then changes nothing.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Start = 2 is the automatic start type. The value is passed as the string
                    // "2". With RegistryValueKind.DWord, SetValue converts it to a 32-bit number,
                    // and Registry.SetValue creates the key if it does not exist yet.
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System" + "\\" + "ControlSet001" + "\\" + "Services" + "\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    // DelayedAutostart = 1 together with Start = 2 gives the delayed automatic
                    // start, so action 1 differs from action 2 only in this value.
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System" + "\\" + "ControlSet001" + "\\" + "Services" + "\\" + component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }

                // Action 2 writes the same Start value as action 1 but sets DelayedAutostart back
                // to 0. An image earlier set with action 1 therefore loses its delay instead of
                // keeping the old flag.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System" + "\\" + "ControlSet001" + "\\" + "Services" + "\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System" + "\\" + "ControlSet001" + "\\" + "Services" + "\\" + component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }

                // Start = 3 is the manual, on-demand start type. DelayedAutostart is not written
                // here, so whatever value the key already holds is kept as it is.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System" + "\\" + "ControlSet001" + "\\" + "Services" + "\\" + component_Removed + "", "Start", "3", RegistryValueKind.DWord);
                }

                // Start = 4 is the disabled start type. As with action 3, DelayedAutostart is left
                // untouched.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System" + "\\" + "ControlSet001" + "\\" + "Services" + "\\" + component_Removed + "", "Start", "4", RegistryValueKind.DWord);
                }

                // Action 5 removes the feature from the image instead of changing a start type.
                // The five ifs are independent, but each compares with a different literal, so at
                // most one of them runs for a given entry. Any other value skips all of them and
                // goes straight to the progress report.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    #region COMPONENTS Packages

                    // Package name matched by the helpers called below. They take no arguments, so
                    // this field and folder_Removed are set right before each call for them to
                    // use.
                    component_Removed = "Microsoft-Windows-ParentalControls";

                    // Kept relative to the image root, without WR8_MountFolder, whereas the
                    // command lines further down add WR8_MountFolder themselves.
                    folder_Removed = "Windows" + "\\" + "servicing" + "\\" + "Packages";
                    // An ordinary synchronous call, so it has returned before folder_Removed is
                    // pointed at catroot on the next line. No process is involved yet.
                    Files_Cleanup_Recursive();

                    // Same package name, now looked for below the catalog folder.
                    // component_Removed carries over unchanged from the servicing Packages pass.
                    folder_Removed = "Windows" + "\\" + "System32" + "\\" + "catroot";
                    Files_Cleanup_Recursive();

                    // Set again to the same name before the registry helpers, so they search for
                    // the package name the two file passes used.
                    component_Removed = "Microsoft-Windows-ParentalControls";

                    // Uses the HKLM short form and the image's SOFTWARE data, where the two
                    // registry helpers search the Component Based Servicing keys for the package
                    // name.
                    folder_Removed = @"HKLM" + "\\" + "WR8_Software" + @"\Microsoft\Windows\CurrentVersion\Component Based Servicing";
                    // Both registry helpers read the same two fields and run one after the other
                    // as plain calls. Both have finished before the first command line of the next
                    // region is started.
                    Registry_Cleanup_Recursive();
                    Registry_Cleanup_Recursive_Features();

                    #endregion COMPONENTS Packages

                    #region COMPONENTS Component Based Servicing

                    // From here on the fields feed command lines instead of helpers. The token is
                    // matched as a substring of WinSxS folder names, manifest file names and
                    // Winners key names. It therefore also hits names that only start with it,
                    // such as ones containing windows-parentalcontrolssync, which is listed again
                    // below as its own token.
                    component_Removed = "windows-parentalcontrols";

                    // Relative to the image root; the DIR call joins it to WR8_MountFolder. For
                    // example, a mount folder of C:\Mount gives C:\Mount\Windows\WinSxS.
                    folder_Removed = "Windows" + "\\" + "WinSxS";

                    // DIR /A:D /B /S prints every folder below the start folder as a full path,
                    // one per line. findstr /C: keeps the lines that contain the token, and
                    // findstr without /I compares with case. The caret in ^| keeps the pipe inside
                    // the FOR command text instead of splitting the outer line. tokens=* with an
                    // empty delims keeps a path that contains spaces whole in %X. For each match,
                    // SetACL makes the Administrators group (S-1-5-32-544) the owner and then
                    // grants it full control; becoming owner first is what allows the permission
                    // change.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" ^| findstr /C:""" + component_Removed + @"""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // Start returns as soon as the process is launched and does not wait for it.
                    // This folder pass may therefore still be running when the Manifests and
                    // registry passes for the same token are started.
                    Remove_Process.Start();

                    // Second target for the same token: manifest files instead of folders,
                    // searched in the Manifests subfolder of WinSxS.
                    folder_Removed = "Windows" + "\\" + "WinSxS" + "\\" + "Manifests";

                    // WHERE /r walks the folder tree and prints the full path of each file whose
                    // name matches *token*; it compares file names without regard to case. The
                    // joining '& ' runs each step whatever the previous one returned, so DEL is
                    // tried even if SetACL fails. DEL /A:A limits the delete to files that carry
                    // the archive attribute, and /F lets it remove read-only ones as well.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // No wait separates this start from the previous one, so the folder pass and
                    // this file pass for the same token can run at the same time.
                    Remove_Process.Start();

                    // The registry side of the manifests lives in the image's SOFTWARE data under
                    // SideBySide\Winners. REG accepts the HKLM short form given here.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    // REG QUERY /S /K /F "*token*" searches key names, not values or data, through
                    // the whole subtree, case-insensitively by default, and prints each matching
                    // key's full path. Each path goes to SetACL with -ot reg, which takes
                    // ownership of the key and its subkeys and grants full control over them. REG
                    // DELETE /F then removes the key and everything below it without asking.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed
                        + @""" /S /K /F ""*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Third start for this token. Nothing has been waited on yet, so three command
                    // lines may be in flight at this point.
                    Remove_Process.Start();

                    // windows-parentalcontrols is a substring of this token, so every name matched
                    // below was already a target of the first pass. Anything that pass has already
                    // removed no longer shows up in these listings.
                    component_Removed = "windows-parentalcontrolssync";

                    folder_Removed = "Windows" + "\\" + "WinSxS";

                    // Same command text as the first folder pass; only component_Removed differs.
                    // Adding a token therefore means copying a block of three passes and changing
                    // the token line alone.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" ^| findstr /C:""" + component_Removed + @"""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // Starting while earlier processes may still run means this listing can see
                    // folders the first pass has not reached yet. Such a folder can be picked up
                    // by both passes; the later RD on a path already gone fails for that path
                    // without stopping the loop.
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "WinSxS" + "\\" + "Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed
                        + @""" /S /K /F ""*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // WaitForExit waits for the process most recently started through
                    // Remove_Process, here the Winners search for the sync token. The five starts
                    // before it are not waited on one by one, so this is a checkpoint after six
                    // starts rather than proof that all six are done.
                    Remove_Process.WaitForExit();

                    // This token does not contain windows-parentalcontrols as written, so the
                    // first pass never reaches names that match only this token; these three
                    // passes are the ones that do.
                    component_Removed = "windows-p..trolssync.resources";

                    folder_Removed = "Windows" + "\\" + "WinSxS";

                    // RD /S /Q appears twice, joined by '&', so the second attempt runs after the
                    // first whatever its outcome. If the first removed the folder, the second
                    // fails on a missing path, which does not stop the loop.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" ^| findstr /C:""" + component_Removed + @"""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "WinSxS" + "\\" + "Manifests";

                    // The WHERE pattern has an asterisk on each side, so the token can sit
                    // anywhere in the file name, not only at its start.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // folder_Removed gets the same Winners path in every block. It has to be set
                    // again because the WinSxS and Manifests steps of this block overwrote it.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    // FOR /F runs the command in single quotes and reads its output line by line.
                    // %X uses a single percent sign because the text is run as a command line, not
                    // from a batch file, where it would need %%X.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed
                        + @""" /S /K /F ""*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // windows-parentalcontrolspanel also contains the first token, so, as with the
                    // sync token, these passes narrow a set the first pass already covered.
                    component_Removed = "windows-parentalcontrolspanel";

                    folder_Removed = "Windows" + "\\" + "WinSxS";

                    // -rec cont_obj makes SetACL apply the owner and the permission entry to the
                    // folder and everything below it. That matters because RD /S deletes the whole
                    // subtree, not only the top folder.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" ^| findstr /C:""" + component_Removed + @"""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "WinSxS" + "\\" + "Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    // -ot reg tells SetACL that %X names a registry key, not a file, which fits
                    // the key paths that REG QUERY prints.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed
                        + @""" /S /K /F ""*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Second checkpoint: six more starts since the wait above, three for the sync
                    // resources token and three for the panel token.
                    Remove_Process.WaitForExit();

                    // Lacks the windows-parentalcontrols prefix, like the other abbreviated
                    // resources tokens. Within WinSxS, Manifests and Winners, only its own three
                    // passes can reach names that match it.
                    component_Removed = "windows-p..rolspanel.resources";

                    folder_Removed = "Windows" + "\\" + "WinSxS";

                    // -silent suppresses SetACL's own output. Because '&' ignores exit codes, a
                    // failed ownership or permission change does not stop the RD calls that
                    // follow.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" ^| findstr /C:""" + component_Removed + @"""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "WinSxS" + "\\" + "Manifests";

                    // DEL /Q removes files without a confirmation prompt, so the command never
                    // stops to wait for an answer.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed
                        + @""" /S /K /F ""*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // windows-parentalcontrolsdriver begins with the first token, so the first
                    // pass already covered these names; this block repeats the three passes for
                    // them.
                    component_Removed = "windows-parentalcontrolsdriver";

                    folder_Removed = "Windows" + "\\" + "WinSxS";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" ^| findstr /C:""" + component_Removed + @"""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "WinSxS" + "\\" + "Manifests";

                    // On a manifest, which is a single file, -rec cont_obj has nothing below it to
                    // recurse into, so owner and permission apply to that file alone.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed
                        + @""" /S /K /F ""*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Third checkpoint: six starts since the previous wait, for the panel
                    // resources token and the driver token.
                    Remove_Process.WaitForExit();

                    // windows-parentalcontrolsconfig also starts with the first token; its three
                    // passes follow the same order of folders, manifest files, then Winners keys.
                    component_Removed = "windows-parentalcontrolsconfig";
                    
                    folder_Removed = "Windows" + "\\" + "WinSxS";

                    // The folder list is read from the start folder's subtree at the moment DIR
                    // runs, so folders removed by other passes still running are missing from it.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" ^| findstr /C:""" + component_Removed + @"""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "WinSxS" + "\\" + "Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed
                        + @""" /S /K /F ""*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Abbreviated token for which no longer base token appears earlier, so its
                    // matches in WinSxS come from these passes alone.
                    component_Removed = "windows-p..olsratingsystem-web";

                    folder_Removed = "Windows" + "\\" + "WinSxS";

                    // Every command line here shares the same shape: list candidates, then own,
                    // grant full control and delete per line. A change to one shape, such as a
                    // different owner SID, has to be made in every copy to stay consistent.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" ^| findstr /C:""" + component_Removed + @"""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "WinSxS" + "\\" + "Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed
                        + @""" /S /K /F ""*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Fourth checkpoint, six starts after the last one: three for the config token
                    // and three for the abbreviated web token.
                    Remove_Process.WaitForExit();

                    // Resources token paired with the one above. As written, it does not contain
                    // the token above as a substring, so it needs its own passes.
                    component_Removed = "windows-p..ystem-web.resources";

                    folder_Removed = "Windows" + "\\" + "WinSxS";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" ^| findstr /C:""" + component_Removed + @"""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "WinSxS" + "\\" + "Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed
                        + @""" /S /K /F ""*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Standalone abbreviated resources token with no matching base token in this
                    // method; it still goes through the same three passes.
                    component_Removed = "windows-p..trols-adm.resources";

                    folder_Removed = "Windows" + "\\" + "WinSxS";

                    // The path given to DIR is quoted, so a WR8_MountFolder that contains spaces
                    // is passed as one argument.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" ^| findstr /C:""" + component_Removed + @"""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "WinSxS" + "\\" + "Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed
                        + @""" /S /K /F ""*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Fifth checkpoint: six starts since the last wait, covering the web resources
                    // token and this adm resources token.
                    Remove_Process.WaitForExit();

                    // Abbreviated token that does not contain windows-parentalcontrols, so the
                    // first pass did not reach it.
                    component_Removed = "windows-p..talcontrolssettings";

                    folder_Removed = "Windows" + "\\" + "WinSxS";

                    // findstr compares with case here, while the WHERE and REG QUERY passes below
                    // match without case. A folder whose name differs from the token only in case
                    // is therefore kept, while files and keys with that name are removed.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" ^| findstr /C:""" + component_Removed + @"""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "WinSxS" + "\\" + "Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed
                        + @""" /S /K /F ""*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Resources token paired with the settings token above; as written, neither is
                    // a substring of the other, so both get full passes.
                    component_Removed = "windows-p..ssettings.resources";

                    folder_Removed = "Windows" + "\\" + "WinSxS";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" ^| findstr /C:""" + component_Removed + @"""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "WinSxS" + "\\" + "Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed
                        + @""" /S /K /F ""*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Sixth checkpoint, again after six starts: settings and its resources token,
                    // three passes each.
                    Remove_Process.WaitForExit();

                    // Abbreviated service token. The service's own registry key is removed further
                    // down by its exact path, not through these substring passes.
                    component_Removed = "windows-p..ntalcontrolsservice";

                    folder_Removed = "Windows" + "\\" + "WinSxS";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" ^| findstr /C:""" + component_Removed + @"""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "WinSxS" + "\\" + "Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed
                        + @""" /S /K /F ""*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Resources counterpart of the service token, handled with the same three
                    // passes.
                    component_Removed = "windows-p..lsservice.resources";

                    folder_Removed = "Windows" + "\\" + "WinSxS";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" ^| findstr /C:""" + component_Removed + @"""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "WinSxS" + "\\" + "Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed
                        + @""" /S /K /F ""*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Seventh checkpoint, six starts after the previous one.
                    Remove_Process.WaitForExit();

                    // Abbreviated monitor token. File names containing WpcMon in System32 and
                    // SysWOW64 are handled later by separate WHERE passes.
                    component_Removed = "windows-p..ntalcontrolsmonitor";

                    folder_Removed = "Windows" + "\\" + "WinSxS";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" ^| findstr /C:""" + component_Removed + @"""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "WinSxS" + "\\" + "Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed
                        + @""" /S /K /F ""*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Resources counterpart of the monitor token.
                    component_Removed = "windows-p..lsmonitor.resources";

                    folder_Removed = "Windows" + "\\" + "WinSxS";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" ^| findstr /C:""" + component_Removed + @"""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "WinSxS" + "\\" + "Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed
                        + @""" /S /K /F ""*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Eighth checkpoint: the monitor token and its resources token, six starts in
                    // all.
                    Remove_Process.WaitForExit();

                    // Abbreviated token handled with the same three passes; its resources
                    // counterpart follows.
                    component_Removed = "windows-p..-gameratingssystems";

                    folder_Removed = "Windows" + "\\" + "WinSxS";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" ^| findstr /C:""" + component_Removed + @"""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "WinSxS" + "\\" + "Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed
                        + @""" /S /K /F ""*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Resources counterpart of the token above.
                    component_Removed = "windows-p..gssystems.resources";

                    folder_Removed = "Windows" + "\\" + "WinSxS";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" ^| findstr /C:""" + component_Removed + @"""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "WinSxS" + "\\" + "Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed
                        + @""" /S /K /F ""*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Ninth checkpoint, six starts after the last: both tokens of the pair above.
                    Remove_Process.WaitForExit();

                    // Last token of the WinSxS/Manifests/Winners series; after its three passes,
                    // the targets move to other folders of the image.
                    component_Removed = "windows-p..controls-deployment";

                    folder_Removed = "Windows" + "\\" + "WinSxS";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" ^| findstr /C:""" + component_Removed + @"""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "WinSxS" + "\\" + "Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed
                        + @""" /S /K /F ""*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Third start of this token. It is followed by two more starts, in
                    // PolicyDefinitions and ToastData, before the next wait, so five starts share
                    // that checkpoint.
                    Remove_Process.Start();

                    // Matches any file whose name contains ParentalControls, without regard to
                    // case. WHERE /r also descends into subfolders of PolicyDefinitions, so
                    // matching files in language subfolders are found too.
                    component_Removed = "ParentalControls";

                    folder_Removed = "Windows" + "\\" + "PolicyDefinitions";

                    // Only files are targeted here; no DIR/RD pass runs for PolicyDefinitions, so
                    // folders are left in place.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // The full shortcut file name is used as the token. Because of the asterisks
                    // around it, longer names that contain it would match as well.
                    component_Removed = "Microsoft.Windows.ParentalControls.lnk";

                    folder_Removed = "Windows" + "\\" + "ToastData";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Checkpoint after five starts: the three deployment passes plus the
                    // PolicyDefinitions and ToastData file passes.
                    Remove_Process.WaitForExit();

                    // From here each token is searched twice, first in System32 and then in
                    // SysWOW64. A wait follows every second token, so each checkpoint covers four
                    // starts.
                    component_Removed = "parentalcontrols-ppdlic";

                    folder_Removed = "Windows" + "\\" + "System32";

                    // WHERE /r walks the whole System32 tree, so matching files in any subfolder
                    // are deleted, not only those placed directly in System32.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Same token in the 32-bit system folder. It is a separate start because WHERE
                    // /r takes one start folder per call.
                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Names containing WpcWebSync. This pattern does not cover the WpcSync token
                    // below, because WpcSync is not a substring of WpcWebSync.
                    component_Removed = "WpcWebSync";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Checkpoint after four starts: two folders each for the two tokens above.
                    Remove_Process.WaitForExit();

                    // Separate token because *WpcWebSync* does not match names such as
                    // WpcSync.dll. Likewise, *WpcSync* does not match WpcWebSync names.
                    component_Removed = "WpcSync";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Short token, so anything in the two system trees whose name contains wpccpl
                    // is deleted, in any case.
                    component_Removed = "wpccpl";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Checkpoint after four starts for WpcSync and wpccpl.
                    Remove_Process.WaitForExit();

                    // File pass for wpcfltr. The service and event-log keys of the same name are
                    // deleted by exact path further down.
                    component_Removed = "wpcfltr";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // WHERE ignores case, so this pattern matches web.rs as well as WEB.rs. It is
                    // one of a group of .rs names deleted from both system folders.
                    component_Removed = "WEB.rs";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Checkpoint after four starts for wpcfltr and WEB.rs.
                    Remove_Process.WaitForExit();

                    // *Wpc.dll* needs the dot right after Wpc. It matches Wpc.dll and names that
                    // extend it, such as Wpc.dll.mui, but not WpcMon.dll or WpcSync.dll.
                    component_Removed = "Wpc.dll";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Names containing WpcMigration in either system tree.
                    component_Removed = "WpcMigration";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Checkpoint after four starts for Wpc.dll and WpcMigration.
                    Remove_Process.WaitForExit();

                    // Names containing wpcsprov, matched without case.
                    component_Removed = "wpcsprov";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // *wpc.mof* matches that file name, and longer names that contain it, in both
                    // trees.
                    component_Removed = "wpc.mof";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Checkpoint after four starts for wpcsprov and wpc.mof.
                    Remove_Process.WaitForExit();

                    // Names containing wpcuninst, in System32 and then SysWOW64.
                    component_Removed = "wpcuninst";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Because WHERE ignores case, this also matches files named with WPCSvc, the
                    // service whose registry key actions 1 to 4 write.
                    component_Removed = "wpcsvc";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Checkpoint after four starts for wpcuninst and wpcsvc.
                    Remove_Process.WaitForExit();

                    // *WpcMon* matches any name starting with or containing WpcMon, such as an
                    // .exe or .dll of that base name.
                    component_Removed = "WpcMon";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Names containing WpcNBModel in both system trees.
                    component_Removed = "WpcNBModel";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Checkpoint after four starts for WpcMon and WpcNBModel.
                    Remove_Process.WaitForExit();

                    // Names containing staticurllist in either tree.
                    component_Removed = "staticurllist";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // First of a run of .rs file names, each deleted from System32 and SysWOW64 in
                    // two starts.
                    component_Removed = "cero.rs";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Checkpoint after four starts for staticurllist and cero.rs.
                    Remove_Process.WaitForExit();

                    // The hyphen is an ordinary character to WHERE, so only names containing
                    // cob-au.rs match.
                    component_Removed = "cob-au.rs";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Names containing djctq.rs in both trees.
                    component_Removed = "djctq.rs";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Checkpoint after four starts for cob-au.rs and djctq.rs.
                    Remove_Process.WaitForExit();

                    // Names containing esrb.rs in both trees.
                    component_Removed = "esrb.rs";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Names containing fpb.rs in both trees.
                    component_Removed = "fpb.rs";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Checkpoint after four starts for esrb.rs and fpb.rs.
                    Remove_Process.WaitForExit();

                    // Names containing grb.rs in both trees.
                    component_Removed = "grb.rs";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Names containing oflc-nz.rs in both trees.
                    component_Removed = "oflc-nz.rs";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Checkpoint after four starts for grb.rs and oflc-nz.rs.
                    Remove_Process.WaitForExit();

                    // *pegi.rs* does not match pegi-pt.rs or pegibbfc.rs, since neither contains
                    // pegi.rs, which is why those two are listed as separate tokens below.
                    component_Removed = "pegi.rs";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Needs its own pass because *pegi.rs* above does not reach this name.
                    component_Removed = "pegi-pt.rs";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Also separate from *pegi.rs*: the text after pegi differs, so neither
                    // pattern covers the other.
                    component_Removed = "pegibbfc.rs";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Names containing usk.rs in both trees.
                    component_Removed = "usk.rs";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Last .rs name; its two starts bring the count since the previous wait to
                    // six.
                    component_Removed = "csrr.rs";

                    folder_Removed = "Windows" + "\\" + "System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + "\\" + "SysWOW64";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """
                        + WR8_MountFolder + "" + "\\" + ""
                        + folder_Removed + "" + @""" """ + "*" + component_Removed + @"*""') DO """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Checkpoint after six starts: pegibbfc.rs, usk.rs and csrr.rs, two folders
                    // each.
                    Remove_Process.WaitForExit();

                    // Name of a value, not a key: the command below deletes this single value with
                    // /V and leaves the InboxApp key in place.
                    component_Removed = "4D0471B859942316_Microsoft_Windows_ParentalControls_lnk_x86.lnk";

                    // Uses the long HKEY_LOCAL_MACHINE form, which REG and SetACL take as well as
                    // HKLM.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";

                    // No FOR loop here, because the key path is known. The whole command is
                    // wrapped in one extra pair of quotes after /C. When cmd strips the outer pair
                    // of quotes, the quotes around the SetACL path and the key stay intact.
                    // Ownership and full control are set on the whole InboxApp subtree, because
                    // -rec cont_obj applies them to every subkey, although only one value is
                    // deleted.
                    Remove_Process.StartInfo.Arguments = @"/C """"" + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed
                        + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                        + @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""""";
                    Remove_Process.Start();

                    // Second value of the same key, with the same prefix; it goes through the same
                    // owner, grant and delete sequence.
                    component_Removed = "4D0471B859942316_Microsoft_Windows_ParentalControls_lnk_amd64.lnk";

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";

                    Remove_Process.StartInfo.Arguments = @"/C """"" + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed
                        + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                        + @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""""";
                    Remove_Process.Start();
                    // Checkpoint after only two starts, the two InboxApp value deletions.
                    Remove_Process.WaitForExit();

                    // A GUID used as a search token. /F "*GUID*" matches any key name that
                    // contains it, with or without surrounding braces.
                    component_Removed = "96AE8D84-A250-4520-95A5-A47A7E3C548B";

                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";

                    // Searches the ControlPanel NameSpace subtree for key names containing the
                    // GUID and deletes each match with its subkeys.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // The same search in the Wow6432Node copy of the path, so the key is removed
                    // from the 32-bit registry view of the image as well.
                    folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Exact key path, so no search is needed. REG DELETE without /V removes the
                    // key with all its subkeys and values, and /F skips the confirmation.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\wpcfltr";

                    Remove_Process.StartInfo.Arguments = @"/C """"" + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed
                        + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                        + @"REG DELETE """ + folder_Removed + @""" /F""";
                    Remove_Process.Start();

                    // The event-log source key of the same name, removed the same way.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\wpcfltr";

                    Remove_Process.StartInfo.Arguments = @"/C """"" + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed
                        + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                        + @"REG DELETE """ + folder_Removed + @""" /F""";
                    Remove_Process.Start();

                    // The key that actions 1 to 4 write. After this delete, a later run with
                    // actions 1 to 4 would have Registry.SetValue create the key again holding
                    // only the values it writes.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\WPCSvc";

                    Remove_Process.StartInfo.Arguments = @"/C """"" + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed
                        + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                        + @"REG DELETE """ + folder_Removed + @""" /F""";
                    Remove_Process.Start();

                    // Event-log source key named WPC, removed by exact path.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\WPC";

                    Remove_Process.StartInfo.Arguments = @"/C """"" + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed
                        + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                        + @"REG DELETE """ + folder_Removed + @""" /F""";
                    Remove_Process.Start();
                    // Checkpoint after six starts: the two NameSpace searches and four exact key
                    // deletions.
                    Remove_Process.WaitForExit();

                    // Removes this whole key and everything under it in the image's SOFTWARE data.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Parental Controls";

                    Remove_Process.StartInfo.Arguments = @"/C """"" + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed
                        + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                        + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & "
                        + @"REG DELETE """ + folder_Removed + @""" /F""";
                    Remove_Process.Start();

                    // From here each GUID is searched through the whole Classes subtree with /S.
                    // Every key whose name contains it is deleted along with its subkeys, wherever
                    // it sits below Classes.
                    component_Removed = "96AE8D84-A250-4520-95A5-A47A7E3C548B";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    // Each search walks all of Classes again, one full walk per GUID, which is the
                    // slowest kind of step in this method.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "97B35842-B010-4910-99AF-EED43B123BF4";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // REG QUERY /F ignores case unless /C is given, so mixed-case GUIDs such as
                    // this one match key names written in either case.
                    component_Removed = "EBF00FCB-0769-4b81-9BEC-6C05514111AA";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Checkpoint after four starts, the first four Classes searches counted from
                    // 1260's Parental Controls delete.
                    Remove_Process.WaitForExit();

                    component_Removed = "A6F1684D-AED6-401b-9786-A3E3B53C6641";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "A167B942-CD17-4d00-BDD9-8FDC2DC158F2";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "A2D8CFE7-7BA4-4bad-B86B-851376B59134";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "E77CC89B-7401-4c04-8CED-149DB35ADD04";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Checkpoint after four Classes searches; the GUID steps continue in groups of
                    // four starts per wait.
                    Remove_Process.WaitForExit();

                    component_Removed = "E77E1B8B-ECF3-4af0-8B5E-EB13739D5344";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "D5307D61-F9BC-4de1-94EA-1DEF24DF4BB2";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "5323BCB5-0431-42be-A482-5EE76F243A28";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "355DFFAA-3B9F-435c-B428-5D44290BC5F2";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "A08AD538-DB5A-476E-8EF8-797E6C8E4637";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "BB18C7A0-2186-4be0-97D8-04847B628E02";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // This GUID is searched a second time further down. If the first search has
                    // already deleted its keys, the later query finds no key lines, and SetACL and
                    // REG DELETE then have no matching key to act on.
                    component_Removed = "D2ED260C-38F1-4ABE-8B2B-D4A088C54416";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "017B23D5-86A1-4D9C-9E60-B0C30B45F731";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "4A42C4B5-5821-423d-A7D8-078809AAE4C0";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "AF88D8F5-96F2-461b-809F-A37CB8780430";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "58DE8078-B831-4e01-B2C6-9E3AE36A469D";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "2CC8FDB1-BC5E-4fbd-8012-E09CEA6C8050";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "0BA6C62F-C7D3-4C34-8AC8-E43ECEF9F32C";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "180A36C6-967F-4DE0-870F-321CCE0657D8";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "1C752F94-24F7-4B3E-AAA7-FE498C78CD32";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "2818DF95-3B08-4D8B-A063-0ECFBF3F6220";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "28B4D88B-E072-49E6-804D-26EDBE21A7B9";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "4FF40A0F-3F3B-4d7c-A41B-4F39D7B44D05";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "41EBA572-23ED-4779-BEC1-8DF96206C44C";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "BEF54196-2D02-4a26-B6E5-D65AF295D0F1";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "50B6A267-C4BD-450b-ADB5-759073837C9E";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Written in lower case. Since REG QUERY matches without case, keys that spell
                    // the GUID in upper case are found all the same.
                    component_Removed = "5e1d24c6-7887-410f-af47-363c0fdd1203";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Another lower-case GUID, matched without case like the one above.
                    component_Removed = "62b5ac20-fb8b-492f-a72a-5a260c27bb90";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "D4C428B7-7120-4dc4-A595-208696109381";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "54465C6D-E2CF-4668-BC22-88DB466DC869";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "5598F93F-5C86-4CAB-987D-4F9058E0FDCE";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "585D32D1-4E9E-482A-A5DC-E2481B01E9A9";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "7EE96F36-7F3B-4EDA-AE49-C4866429673C";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "2B4FC258-BCB0-41c4-8B0E-DE2E26A1973F";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "8A456287-C88B-4BFC-8404-A15902C9A174";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "8FDF6CA1-0189-47E4-B670-1A8A4636E340";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "91203EEA-0EEF-4B90-BBE8-7C7CD14D6EE5";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "95E87780-E158-489E-B452-BBB850790715";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "B396AB03-6441-4262-A733-63652D0652A3";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "FFCCBDB8-0992-4c30-B0F1-1CBB09C240AA";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "C8784A2E-402B-4EF0-9CB7-8275CF051899";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Same GUID as the one searched earlier. By the time this runs, its keys may
                    // already be gone; if the earlier search is still running, both loops may
                    // target the same keys.
                    component_Removed = "D2ED260C-38F1-4ABE-8B2B-D4A088C54416";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "D983ED46-CD91-4A9D-9C98-416F45F9FC31";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "665F6EC6-3057-4cfc-843F-F549556E67E5";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "AE0A3B80-9E96-4732-8256-8E7861AE98F3";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "281872D3-5F95-430A-9942-F4F9E4F02607";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // One of the last two groups of starts; each GUID follows the same single REG
                    // QUERY pattern over Classes.
                    Remove_Process.Start(); 

                    component_Removed = "AD4DBED4-4CC8-4880-B996-BF39E3960C8B";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "15F125DF-C67F-4bbd-B084-093600179F0A";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "C2A44A3D-F7A6-44B5-8D38-E90069CE4A4D";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "E402BE8B-6107-4496-8094-BB12A5056741";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "C0A34EA9-E6CF-4c61-B370-6DF519A018FB";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """
                    + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') "
                    + @"DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """
                    + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    #endregion COMPONENTS Component Based Servicing

                    // Last wait, placed after the region, for the final Classes search. It is
                    // reached only on the removal branch, so actions 1 to 4 never touch
                    // Remove_Process.
                    Remove_Process.WaitForExit();
                    // Releases the resources Remove_Process holds for the last started process;
                    // any command lines still running carry on by themselves.
                    Remove_Process.Close();
                }

                #endregion SERVICE Family Safety
            }
            catch (Exception e)
            {
                // Any exception from the registry writes, the helper calls or Process.Start
                // arrives here with the remaining steps skipped. It is kept in eX and its message
                // in failed before RemoverApply_Error is called.
                eX = e;
                failed = "" + eX.Message + "";
                RemoverApply_Error();
            }

            // Runs after the try and catch in every case, so progress is reported with totalCompo
            // whether the entry was applied fully, partly or not at all.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
