/*
 * Applies one Offline Files setting, read from the current XML entry, to an image: values "1" to
 * "4" only rewrite the start mode of the CscService key under HKLM\WR8_System, and "5" removes the
 * feature. Removal first calls the shared file and registry cleanup helpers. It then runs a long
 * series of cmd command lines through the shared Remove_Process, each finding targets, giving the
 * Administrators group ownership and full control through SetACL, and deleting them. The fields
 * component_Removed and folder_Removed carry each step's pattern and location. Exceptions go to
 * RemoverApply_Error, and progress is reported on every path.
 */
#pragma warning disable CS0219 // La variable 'output_Message' se asigna pero su valor nunca se usa

using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region CS2_OfflineFilesService
        /// <summary>
        /// Works on the node at index i of Xml_Temp_BelraTro_List, so i must already point at this
        /// component's entry when the method runs. Every condition reads the attribute at index 3
        /// again and compares its text with one exact literal. A value such as " 5", "05" or "6"
        /// matches no branch, and the method only reports progress. If the node or the attribute is
        /// missing, Item returns null, the InnerText access throws, and the catch block handles it.
        /// </summary>
        private void Services_OfflineFilesService()
        {
            // Stays null unless an exception is caught, and then it receives that exception's
            // message text.
            string output_Message = null;
            // Holds the caught exception for the catch block; it stays null when every step
            // completes without throwing.
            Exception ex = null;

            // One try block covers both the registry writes and every removal step, so the first
            // exception thrown on this thread skips all later steps. Commands that fail inside cmd
            // raise nothing here, because no exit code is ever read. Processes already started
            // before an exception keep running after the catch block runs.
            try
            {
                #region Services
                // Only the Start/DelayedAutostart writes of options 1 to 4 use this service key
                // name. Option 5 overwrites component_Removed before its first use.
                component_Removed = "CscService";

                // Option "1" writes Start 2 (automatic) together with DelayedAutostart 1, the pair
                // that Windows reads as a delayed automatic start.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Registry.SetValue opens the key from the full path string and creates it if
                    // it is absent, so this write succeeds even when the image has no CscService
                    // key yet. The value is passed as the string "2". With RegistryValueKind.DWord
                    // it is converted to the number 2 and stored as a 32-bit value. The trailing
                    // empty verbatim literal adds nothing to the path.
                    Registry.SetValue(
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "2", RegistryValueKind.DWord);
                    // Writes to the same key as the Start value just written. Both writes go to
                    // ControlSet001 under WR8_System, so the registry of the running system is not
                    // touched.
                    Registry.SetValue(
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }
                // Option "2" is the same automatic start without the delay. DelayedAutostart is
                // set to 0 explicitly, so a 1 left by an earlier run with option "1" does not
                // carry over.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    // Uses the same Start value as option "1"; only the DelayedAutostart value
                    // that follows differs between the two options.
                    Registry.SetValue(
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "2", RegistryValueKind.DWord);
                    // Writing 0 here, rather than leaving the value alone, is what separates this
                    // option from option "1" when the key already carries a delay flag.
                    Registry.SetValue(
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }
                // Option "3" sets Start 3, the demand-start value. DelayedAutostart is not
                // written, so any value stored there earlier remains in the key.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    // Only the Start value changes. For example, after option "1" the key holds
                    // Start 3 and DelayedAutostart 1 once this line runs.
                    Registry.SetValue(
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "3", RegistryValueKind.DWord);
                }
                // Option "4" sets Start 4, the disabled value, and like option "3" it leaves
                // DelayedAutostart as it was.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    // Last of the start-mode writes. When the setting is "1" to "4", the method
                    // goes straight from its branch to the progress report.
                    Registry.SetValue(
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "4", RegistryValueKind.DWord);
                }
                #endregion

                #region Offline Files
                // Option "5" removes the feature. The five conditions are separate ifs rather than
                // else-ifs, but each compares against a different literal, so at most one branch
                // runs per call.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    #region Files
                    // Files_Cleanup_Recursive takes no parameters. The component_Removed and
                    // folder_Removed values set just before it are the only inputs this method
                    // gives it. Here the folder is given relative to the image, without
                    // WR8_MountFolder in front.
                    component_Removed = "Microsoft-Windows-OfflineFiles";
                    folder_Removed = @"Windows\servicing\Packages";
                    // Runs synchronously on this thread before any command in this method is
                    // started.
                    Files_Cleanup_Recursive();

                    // Only folder_Removed changes. component_Removed still holds
                    // Microsoft-Windows-OfflineFiles, so the same pattern is applied to catroot.
                    folder_Removed = @"Windows\System32\catroot";
                    // Second call with the same pattern, now pointed at the catalog folder instead
                    // of the servicing Packages folder.
                    Files_Cleanup_Recursive();
                    #endregion

                    #region Registry
                    // Assigns the same value again. folder_Removed now holds a key path in the
                    // short HKLM form instead of a folder relative to the image.
                    component_Removed = "Microsoft-Windows-OfflineFiles";
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing";
                    // Both registry helpers read the same two field values.
                    // Registry_Cleanup_Recursive runs first, then
                    // Registry_Cleanup_Recursive_Features.
                    Registry_Cleanup_Recursive();
                    // Runs after the other registry helper returns. Nothing is changed between the
                    // two calls, so both see the Component Based Servicing path and the same
                    // pattern.
                    Registry_Cleanup_Recursive_Features();
                    #endregion

                    // From here each step sets component_Removed to a text pattern and
                    // folder_Removed to the place searched, then builds a cmd line from both. File
                    // places are joined to WR8_MountFolder; registry places are full key paths.
                    // The lowercase spelling matters for the directory scan below, because findstr
                    // compares case-sensitively unless /I is given.
                    component_Removed = "windows-offlinefiles";
                    folder_Removed = @"Windows\WinSxS";
                    // A FOR /F loop: DIR /A:D /B /S prints every directory below, say,
                    // <WR8_MountFolder>\Windows\WinSxS as one full path per line. The caret keeps
                    // the pipe inside the FOR command, so findstr /C: keeps only lines containing
                    // windows-offlinefiles. "tokens=*" passes each whole line, spaces included, as
                    // %X. SetACL makes the Administrators SID (S-1-5-32-544) owner of that tree,
                    // grants it full control, and RD /S /Q removes it; & runs each part regardless
                    // of the previous one's result.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X""";
                    // Process.Start launches a new process from the current StartInfo and returns
                    // without waiting. Calling it again on the same Process object moves the
                    // object to the new process, and the earlier one keeps running. The commands
                    // started from here up to the next WaitForExit therefore all run at the same
                    // time.
                    Remove_Process.Start();

                    // Second command form: WHERE /r searches
                    // <WR8_MountFolder>\Windows\WinSxS\Manifests and all its subfolders. It prints
                    // the full path of every file whose name fits *windows-offlinefiles*. Unlike
                    // findstr, this wildcard match ignores letter case.
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // Each path WHERE prints becomes %X. The same two SetACL calls run on the
                    // single file, then DEL /F /Q /A:A removes it. /F includes read-only files and
                    // /Q suppresses prompts. /A:A limits DEL to files that have the archive
                    // attribute set, so a listed file without that attribute stays in place.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // Second start of the first batch. The WinSxS directory scan started just
                    // before may still be running while this Manifests scan runs.
                    Remove_Process.Start();

                    // Third command form: REG QUERY searches every subkey of the Winners key (/S)
                    // and matches key names only (/K) against *windows-offlinefiles* (/F). Without
                    // /C the match ignores case. REG accepts the short HKLM\ prefix and prints
                    // matches with the long HKEY_LOCAL_MACHINE\ prefix. FOR /F skips blank output
                    // lines. The closing match-count line is passed to the same commands, which
                    // cannot act on it.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // For registry targets SetACL is called with -ot reg. REG DELETE /F then
                    // removes each matched key together with all its subkeys, without a prompt.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start in the same batch; nothing has waited yet, so three searches for
                    // this pattern may overlap.
                    Remove_Process.Start();

                    // The two dots are ordinary characters both to findstr /C: and to the WHERE
                    // and REG wildcards. Only names containing exactly this text match. The same
                    // three forms follow for this name: directories in WinSxS, files in Manifests
                    // and keys in Winners.
                    component_Removed = "windows-o..efiles-ui.resources";
                    folder_Removed = @"Windows\WinSxS";
                    // A name containing this pattern cannot contain windows-offlinefiles, because
                    // the text differs right after "windows-o". This directory scan and the one
                    // still running from the earlier pattern therefore remove separate sets of
                    // folders.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X""";
                    // Fourth process of the batch. By now two full DIR /S walks of WinSxS may be
                    // in progress at the same time.
                    Remove_Process.Start();

                    // Same Manifests file search as before, with the ui.resources pattern.
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // Fifth start; the Manifests searches for both patterns can overlap.
                    Remove_Process.Start();

                    // The Winners key path is assigned again with the same text; only
                    // component_Removed differs from the earlier Winners search.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Sixth and last start before the first wait.
                    Remove_Process.Start();

                    // WaitForExit blocks only until the process started last, this Winners key
                    // deletion, has exited. The five commands started before it may still be
                    // running when the next batch begins. No timeout is given, so a command that
                    // never ends holds this method here indefinitely.
                    Remove_Process.WaitForExit();

                    // Next abbreviated name, processed with the same three forms as the previous
                    // ones.
                    component_Removed = "windows-o..s-service.resources";
                    folder_Removed = @"Windows\WinSxS";
                    // Another full DIR /S walk of WinSxS. It can overlap with any command from the
                    // first batch that is still running.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X""";
                    // First start of the second batch of six.
                    Remove_Process.Start();

                    // Files in Manifests whose names contain this abbreviated name are deleted,
                    // subject to the archive-attribute rule of DEL /A:A.
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Winners keys whose names contain the s-service.resources text, with letter
                    // case ignored by REG.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the batch ends with the extend-apis searches below.
                    Remove_Process.Start();

                    // Pattern for the extend-apis component. Its resources counterpart is
                    // abbreviated differently ("..tend-apis.resources") and gets its own steps
                    // below.
                    component_Removed = "windows-o..nefiles-extend-apis";
                    folder_Removed = @"Windows\WinSxS";
                    // Directory names in WinSxS containing this exact text are taken over and
                    // removed.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X""";
                    // Fourth start of this batch.
                    Remove_Process.Start();

                    // The Manifests search for the extend-apis pattern.
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // Fifth start of this batch.
                    Remove_Process.Start();

                    // Winners keys for the extend-apis pattern.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Last start of the second batch.
                    Remove_Process.Start();

                    // Waits only for the extend-apis Winners deletion started just above.
                    Remove_Process.WaitForExit();

                    // Resources name for the extend-apis component, as the abbreviated text
                    // appears in WinSxS names.
                    component_Removed = "windows-o..tend-apis.resources";
                    folder_Removed = @"Windows\WinSxS";
                    // Directory form again. findstr /C: compares case-sensitively, so only names
                    // in the same lowercase spelling match.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X""";
                    // First start of the third batch of six.
                    Remove_Process.Start();

                    // Manifests search for the resources name.
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Winners keys for the resources name.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the core.resources name follows in the same batch.
                    Remove_Process.Start();

                    // Another abbreviated name, this one with "..iles-core".
                    component_Removed = "windows-o..iles-core.resources";
                    folder_Removed = @"Windows\WinSxS";
                    // Directory scan of WinSxS for the core.resources name.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X""";
                    // Fourth start of the batch.
                    Remove_Process.Start();

                    // Manifests files for the core.resources name.
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // Fifth start of this batch.
                    Remove_Process.Start();

                    // Winners keys for the core.resources name.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Last start of the third batch.
                    Remove_Process.Start();

                    // Waits only for the core.resources Winners deletion.
                    Remove_Process.WaitForExit();

                    // Last of the abbreviated WinSxS names, for the adm resources.
                    component_Removed = "windows-o..files-adm.resources";
                    folder_Removed = @"Windows\WinSxS";
                    // Directory scan of WinSxS for the adm.resources name; it starts a batch of
                    // four.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X""";
                    // First start of the fourth batch.
                    Remove_Process.Start();

                    // Manifests search for the adm.resources name.
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Winners keys for the adm.resources name.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the Tasks folder step completes the batch.
                    Remove_Process.Start();

                    // The search text contains a space. Because of /C:, findstr keeps "Offline
                    // Files" as one literal string; without /C:, findstr would treat the space as
                    // a separator and match either word alone.
                    component_Removed = "Offline Files";
                    folder_Removed = @"Windows\System32\Tasks";
                    // Searches below <WR8_MountFolder>\Windows\System32\Tasks for directories
                    // whose path contains "Offline Files". RD /S removes such a folder with any
                    // task files inside it.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X""";
                    // Fourth start of this batch.
                    Remove_Process.Start();

                    // Waits for the Tasks directory removal only.
                    Remove_Process.WaitForExit();

                    // WHERE /r descends into every subfolder of System32. With a wildcard on both
                    // sides, "*cscui.dll*" matches cscui.dll itself and also longer names that
                    // contain it, such as a cscui.dll.mui in a language subfolder.
                    component_Removed = "cscui.dll";
                    folder_Removed = @"Windows\System32";
                    // The file form again: ownership, full control, then DEL /A:A for each listed
                    // path.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // First start of a batch of two.
                    Remove_Process.Start();

                    // Same pattern under SysWOW64, the folder that holds the 32-bit copies on a
                    // 64-bit image.
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // Second start of this batch; the wait follows immediately.
                    Remove_Process.Start();

                    // Waits for the SysWOW64 cscui search only.
                    Remove_Process.WaitForExit();

                    // Pattern without an extension. It matches any file whose name contains
                    // cscsvc, for example cscsvc.dll and cscsvc.dll.mui.
                    component_Removed = "cscsvc";
                    folder_Removed = @"Windows\System32";
                    // Searches System32 and all its subfolders for files containing cscsvc.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // First start of a batch of seven, which runs until the migwiz directory
                    // removal.
                    Remove_Process.Start();

                    // The cscsvc search repeated under SysWOW64.
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Searches PolicyDefinitions for files whose names contain OfflineFiles, in
                    // any letter case. This covers the folder itself and its language subfolders.
                    component_Removed = "OfflineFiles";
                    folder_Removed = @"Windows\PolicyDefinitions";
                    // Same file form; each matched file is taken over and deleted.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // Third start; the following steps reuse the OfflineFiles pattern in other
                    // folders.
                    Remove_Process.Start();

                    // Only folder_Removed changes. The OfflineFiles pattern is now applied to the
                    // files in System32\migwiz.
                    folder_Removed = @"Windows\System32\migwiz";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // Fourth start of this batch.
                    Remove_Process.Start();

                    // Same file pattern below System32\spp\tokens\ppdlic.
                    folder_Removed = @"Windows\System32\spp\tokens\ppdlic";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // Fifth start of this batch.
                    Remove_Process.Start();

                    // Same file pattern below System32\wbem and its subfolders.
                    folder_Removed = @"Windows\System32\wbem";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // Sixth start of this batch.
                    Remove_Process.Start();

                    // Directory form in System32\migwiz. Here findstr matches OfflineFiles
                    // case-sensitively, while the WHERE file search in the same folder ignored
                    // case. A folder spelled offlinefiles would be missed by this step.
                    folder_Removed = @"Windows\System32\migwiz";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X""";
                    // Seventh and last start of this batch.
                    Remove_Process.Start();

                    // Waits only for the migwiz directory removal; the wbem, ppdlic and
                    // PolicyDefinitions searches may still be running.
                    Remove_Process.WaitForExit();

                    // The migwiz file search repeated under SysWOW64.
                    folder_Removed = @"Windows\SysWOW64\migwiz";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // First start of a batch of three.
                    Remove_Process.Start();

                    // Assigns the same SysWOW64\migwiz path again, this time for the directory
                    // form.
                    folder_Removed = @"Windows\SysWOW64\migwiz";
                    // Removes directories below SysWOW64\migwiz whose path contains OfflineFiles
                    // in exactly that casing.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X""";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // WHERE /r over the whole WinSxS tree, Manifests included, for any file name
                    // containing offlinefiles in any case. This also covers windows-offlinefiles
                    // manifests. Those already deleted by the first batch are simply no longer
                    // found.
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // Third start of this batch.
                    Remove_Process.Start();

                    // Waits for the WinSxS-wide file search only.
                    Remove_Process.WaitForExit();

                    // Files containing cscobj below System32.
                    component_Removed = "cscobj";
                    folder_Removed = @"Windows\System32";
                    // File form: take ownership, grant full control, delete archive-flagged files.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // First start of a batch of five.
                    Remove_Process.Start();

                    // The cscobj search repeated under SysWOW64.
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Searches System32\Drivers and its subfolders. "*csc.sys*" matches csc.sys
                    // and longer names containing it, such as csc.sys.mui.
                    component_Removed = "csc.sys";
                    folder_Removed = @"Windows\System32\Drivers";
                    // The driver file is handled with the same three commands as every other
                    // matched file.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // Third start of this batch.
                    Remove_Process.Start();

                    // Files containing CscMig below System32, matched in any case.
                    component_Removed = "CscMig";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // Fourth start of this batch.
                    Remove_Process.Start();

                    // The CscMig file search over all of WinSxS. Only files are deleted in this
                    // form; directories whose names contain CscMig are not removed by this step.
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed +
                        @""" """ + @"*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"DEL /F /Q /A:A ""%X""";
                    // Fifth start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the WinSxS CscMig search only, before the service keys are
                    // deleted.
                    Remove_Process.WaitForExit();

                    #region CSC Services
                    // Deletes the whole CscService key in one direct command, without a search
                    // loop. SetACL takes over the key and every subkey (-rec cont_obj), and REG
                    // DELETE /F removes them. This also removes any Start values written by
                    // options 1 to 4, so those options and this one are alternatives.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\CscService";
                    // Each of the three commands receives the same quoted key path; & runs the
                    // deletion even if a SetACL call fails.
                    Remove_Process.StartInfo.Arguments =
                        @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                    // Started alone and waited for right after, so this key is gone before the CSC
                    // key step starts.
                    Remove_Process.Start();

                    // This wait covers the only command started since the previous wait, so the
                    // CscService deletion is complete here.
                    Remove_Process.WaitForExit();

                    // Same direct take-over and delete sequence for the CSC service key.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\CSC";
                    Remove_Process.StartInfo.Arguments =
                        @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                    // Started and waited for alone, like the CscService deletion.
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Here REG DELETE has /V, so it removes only the value named CscService-1 in
                    // this key and leaves the key and its other values. The SetACL calls still
                    // change owner and permissions of the whole key and its subkeys, because of
                    // -rec cont_obj.
                    component_Removed = "CscService-1";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    // Unlike the loops, the target key is put straight into the command line, so
                    // no search runs first.
                    Remove_Process.StartInfo.Arguments =
                        @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                    // Not waited for before the next command, so both value deletions run at the
                    // same time on the same key.
                    Remove_Process.Start();
                    // Second value of the same firewall-rules key. Both concurrent commands
                    // rewrite the key's owner and permissions to the same result.
                    component_Removed = "CscService-2";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    Remove_Process.StartInfo.Arguments =
                        @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                    // Second start of this pair.
                    Remove_Process.Start();

                    // Waits for the CscService-2 deletion only.
                    Remove_Process.WaitForExit();
                    #endregion

                    // Searches every subkey of CurrentVersion under WR8_Software for names
                    // containing NetCache, in any case, and deletes each match with its subkeys.
                    component_Removed = "NetCache";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion";
                    // REG QUERY /S lists a parent key before its children. When a parent matches,
                    // deleting it also removes children that the loop reaches later, and their
                    // commands find nothing.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of a batch of four registry searches.
                    Remove_Process.Start();

                    // The REG /F pattern keeps the space inside its quotes, so only key names
                    // containing "Offline Files" with that space match.
                    component_Removed = "Offline Files";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Searches all of Classes, a large subtree, so this step can take far longer
                    // than the single-key deletions above.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // component_Removed still holds "Offline Files". The search moves to the icon
                    // overlay identifiers under Explorer.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ShellIconOverlayIdentifiers";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start of this batch.
                    Remove_Process.Start();

                    // Without the space, this pattern matches a different set of key names in
                    // Classes than the "Offline Files" search; a name with the space does not
                    // contain OfflineFiles.
                    component_Removed = "OfflineFiles";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Fourth start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the Classes OfflineFiles search only.
                    Remove_Process.WaitForExit();

                    // Searches the whole Microsoft subtree of WR8_Software for key names
                    // containing this text. The dots are plain characters to REG.
                    component_Removed = "Windows.RibbonSync.WorkOfflineOnline";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft";
                    // The registry loop form again: matched keys are taken over and deleted with
                    // their subkeys.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of a batch of three.
                    Remove_Process.Start();

                    // Second ribbon name, searched over the same Microsoft subtree.
                    component_Removed = "Windows.RibbonSync.SyncThisFolder";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third ribbon name; all three searches walk the same subtree concurrently.
                    component_Removed = "Windows.RibbonSync.MakeAvailableOffline";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the MakeAvailableOffline search only.
                    Remove_Process.WaitForExit();

                    // The pattern leaves out braces. The wildcards on both sides of /F let it
                    // match key names written as {GUID}, and REG ignores letter case.
                    component_Removed = "3E7D1084-B6F7-489B-9BED-A40FD49CA01B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Schedule\TaskCache\Tasks";
                    // Searches the TaskCache Tasks subtree and deletes each matching key.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Started and waited for alone.
                    Remove_Process.Start();

                    // This wait covers the only command started since the previous wait.
                    Remove_Process.WaitForExit();

                    // Second GUID pattern in TaskCache\Tasks.
                    component_Removed = "A26F4512-559A-4A7D-BAC5-FE6165083EAB";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Schedule\TaskCache\Tasks";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Started and waited for alone.
                    Remove_Process.Start();

                    // Wait for this single search.
                    Remove_Process.WaitForExit();

                    // The widest search in this method: every key below WR8_Software, compared by
                    // name against this GUID.
                    component_Removed = "C631DF4C-088F-4156-B058-4375F0853CD8";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software";
                    // The registry loop form over the whole WR8_Software tree.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Started alone; the wait follows.
                    Remove_Process.Start();

                    // Wait for the WR8_Software-wide search.
                    Remove_Process.WaitForExit();

                    // Pattern written in lowercase. REG matching ignores case, so uppercase
                    // spellings of the same text under Classes also match.
                    component_Removed = "750fdf10-2a26-11d1-a3ea-080036587f03";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Searches Classes for key names containing this GUID.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of a pair.
                    Remove_Process.Start();

                    // component_Removed is not reassigned, so the Syncmgr subtree is searched for
                    // the same GUID that Classes was just searched for.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Syncmgr";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of the pair; the wait follows.
                    Remove_Process.Start();

                    // Waits for the Syncmgr search only.
                    Remove_Process.WaitForExit();

                    // The remaining steps repeat the Classes search for a list of GUID patterns.
                    // Each assignment of component_Removed is followed by the same command text.
                    component_Removed = "3327E7AA-F023-4A21-B83D-C0FEE2725FC7";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Registry loop form against Classes for this pattern.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of a pair.
                    Remove_Process.Start();

                    // Next GUID pattern, searched in Classes.
                    component_Removed = "33FC4E1B-0716-40FA-BA65-6E62A84A846F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this pair; the wait follows.
                    Remove_Process.Start();

                    // Waits for the second GUID search of the pair only.
                    Remove_Process.WaitForExit();

                    // Begins a batch of three Classes searches. All three walk the whole Classes
                    // subtree at the same time.
                    component_Removed = "3836F049-9413-45DD-BF46-B5AAA82DC310";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Second pattern of this batch.
                    component_Removed = "39099152-D9F8-43C3-9A61-0CDD01585AA1";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third pattern of this batch.
                    component_Removed = "4A235D38-01A3-44FE-87CE-2A3AFB4B5EE0";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits only for the 4A235D38 search.
                    Remove_Process.WaitForExit();

                    // First pattern of the next batch of three.
                    component_Removed = "59F95E46-EB54-49D1-BE76-DE95458D01B0";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Second pattern of this batch.
                    component_Removed = "5B2B0655-B3FD-497D-ADEB-BD156BC8355B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Mixed-case pattern. REG ignores case, so the lowercase letters in it match
                    // keys spelled in uppercase too.
                    component_Removed = "623C58A2-42ED-4ad7-B69A-0F1B30A72D0D";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the 623C58A2 search only.
                    Remove_Process.WaitForExit();

                    // First pattern of the next batch of three.
                    component_Removed = "BCAF4A01-5B68-4B56-A6A1-8D2786EDE8E3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Mixed-case pattern; matched without regard to case.
                    component_Removed = "2B09D48C-8AB5-464f-A755-A59D92F99429";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third pattern of this batch.
                    component_Removed = "6674835C-5244-4742-815C-8C8B318AC580";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the 6674835C search only.
                    Remove_Process.WaitForExit();

                    // First pattern of the next batch of three.
                    component_Removed = "6931F49A-6FC7-4C1B-B265-56793FC451B7";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Second pattern of this batch.
                    component_Removed = "6EC16988-1346-47ED-ACEA-6B94578357E3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third pattern of this batch.
                    component_Removed = "7112FA5F-7571-435A-8EB7-195C7C1429BC";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the 7112FA5F search only.
                    Remove_Process.WaitForExit();

                    // First pattern of the next batch of three.
                    component_Removed = "729680C4-1A38-47BC-9E5C-02C51562AC30";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Second pattern of this batch.
                    component_Removed = "7BCC43E7-31CE-4CA4-8CCD-1CFF2DC494DA";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Lowercase pattern, matched in any case.
                    component_Removed = "855d6203-7914-48b9-8d40-4c56f5acffc5";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the 855d6203 search only.
                    Remove_Process.WaitForExit();

                    // First pattern of the next batch of three.
                    component_Removed = "8c075039-1551-4ed9-8781-56705c04d3c0";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Second pattern of this batch.
                    component_Removed = "6c8f231d-bc94-474e-95da-656b8f877af4";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third pattern of this batch.
                    component_Removed = "8CDF4B81-AD17-43E9-AB3E-12E5C10934AD";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the 8CDF4B81 search only.
                    Remove_Process.WaitForExit();

                    // First pattern of the next batch of three.
                    component_Removed = "9B1C9576-A92B-4151-8E9E-7C7B3EC2E016";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Second pattern of this batch.
                    component_Removed = "A78436D0-9A20-47BA-929C-80E8D3CD6350";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Mixed-case pattern.
                    component_Removed = "07FEAB5E-0981-4a6d-89E0-D427ECB5CAD4";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the 07FEAB5E search only.
                    Remove_Process.WaitForExit();

                    // First pattern of the next batch of three.
                    component_Removed = "A96E6FA4-E0D1-4C29-960B-EE508FE68C72";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Second pattern of this batch.
                    component_Removed = "0f50ce33-bac9-4eaa-a11d-da0e527d047d";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third pattern of this batch.
                    component_Removed = "B6DD5092-C65C-46B6-97B8-FADD08E7E1BE";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the B6DD5092 search only.
                    Remove_Process.WaitForExit();

                    // First pattern of the next batch of three.
                    component_Removed = "BAB7E48D-4804-41B5-A44D-0F199B06B145";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Second pattern of this batch.
                    component_Removed = "BC1A163F-7BFD-4D88-9C66-96EA9A6A3D6B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third pattern of this batch.
                    component_Removed = "C34F7F9B-C43D-4F9D-A776-C0EB6DE5D401";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the C34F7F9B search only.
                    Remove_Process.WaitForExit();

                    // First pattern of the next batch of three.
                    component_Removed = "4a753da6-e044-4f12-a718-5d14d079a906";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Second pattern of this batch.
                    component_Removed = "ab4edee5-0f23-4619-8d33-cee9f4277dce";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third pattern of this batch.
                    component_Removed = "3638F50E-A9B3-41cd-AB4E-ECCF042571FF";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the 3638F50E search only.
                    Remove_Process.WaitForExit();

                    // First pattern of the next batch of three.
                    component_Removed = "D871D3F7-F613-48A1-827E-7A34E560FFF6";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Second pattern of this batch.
                    component_Removed = "DA70E815-C361-4407-BC0B-0D7046E5F2CD";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third pattern of this batch.
                    component_Removed = "E25585C1-0CAA-4EB1-873B-1CAE5B77C314";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the E25585C1 search only.
                    Remove_Process.WaitForExit();

                    // First pattern of a batch of four.
                    component_Removed = "ECDBAF0D-6A18-4D55-8017-108F7660BA44";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // This pattern is searched again in a later step. No wait is tied to this
                    // search itself, so its finish before that repeat is not assured by the code.
                    component_Removed = "EFB23A09-A867-4BE8-83A6-86969A7D0856";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third pattern of this batch.
                    component_Removed = "F1FFCFC0-73E1-441B-A0C5-BA94D43E1ACC";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start of this batch.
                    Remove_Process.Start();

                    // Fourth pattern of this batch.
                    component_Removed = "F4B5A26C-DC05-4F20-ADA4-551F1077BE5C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Fourth start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the F4B5A26C search only; the three searches started before it may
                    // still be running.
                    Remove_Process.WaitForExit();

                    // First pattern of the next batch of three.
                    component_Removed = "FAD63237-C55B-4911-9850-BCF96D4C979E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Second pattern of this batch.
                    component_Removed = "62c4560f-bc0b-48ca-ad9d-34cb528d99a9";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third pattern of this batch.
                    component_Removed = "a457c25b-4e9c-4b04-85af-8932ccd97889";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the a457c25b search only.
                    Remove_Process.WaitForExit();

                    // This pattern is searched again near the end of the method.
                    component_Removed = "C51F0A6B-2A63-4cf4-8938-24404EAEF422";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of a batch of four.
                    Remove_Process.Start();

                    // The next step reuses this pattern in a second place.
                    component_Removed = "DA3BC7D8-C8F3-4169-AA71-D65C40AA7129";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // component_Removed is not reassigned, so the OSSyncStatusProviders subtree is
                    // searched for DA3BC7D8-C8F3-4169-AA71-D65C40AA7129.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\OSSyncStatusProviders";
                    // Same registry loop form, rooted at the Explorer sync status providers key
                    // instead of Classes.
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start of this batch.
                    Remove_Process.Start();

                    // Fourth pattern of this batch, back in Classes.
                    component_Removed = "D7B197F9-D109-4e8e-97B0-FC3886431A66";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Fourth start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the D7B197F9 search only.
                    Remove_Process.WaitForExit();

                    // First pattern of the next batch of three.
                    component_Removed = "815509B5-2940-4287-83DD-13EA06E181DD";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Second pattern of this batch.
                    component_Removed = "35A5E985-12E6-46ee-B385-E887F3940FB0";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third pattern of this batch.
                    component_Removed = "69375D35-B310-40fd-A7DC-9548E1DBC3B5";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the 69375D35 search only.
                    Remove_Process.WaitForExit();

                    // First pattern of the next batch of three.
                    component_Removed = "0E32D9F9-10FB-4b90-8B24-826B07B084D0";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Second pattern of this batch.
                    component_Removed = "59EF44D1-4917-4f05-B10F-48C891E95DCC";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third pattern of this batch.
                    component_Removed = "AFDB1F70-2A4C-11d2-9039-00C04F8EEB3E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the AFDB1F70 search only.
                    Remove_Process.WaitForExit();

                    // First pattern of the next batch of three.
                    component_Removed = "FA3F3DD9-4C1A-456B-A8FA-C76EF3ED83B8";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Second pattern of this batch.
                    component_Removed = "FD3659E9-A920-4123-AD64-7FC76C7AACDF";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third pattern of this batch.
                    component_Removed = "AAAF9453-58F9-4872-A428-0507C383AC37";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the AAAF9453 search only.
                    Remove_Process.WaitForExit();

                    // First pattern of the next batch of three.
                    component_Removed = "48C6BE7C-3871-43cc-B46F-1449A1BB2FF3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Second pattern of this batch.
                    component_Removed = "9b359d1b-ad5c-412f-a654-a431424359de";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third pattern of this batch.
                    component_Removed = "2DCD1DAF-A110-49c0-BFDB-6FDF557B5FDF";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the 2DCD1DAF search only.
                    Remove_Process.WaitForExit();

                    // Same pattern as an earlier Classes search. This run removes only matching
                    // keys that the first run left, or that were added since; if none remain, the
                    // loop finds only the match-count line.
                    component_Removed = "EFB23A09-A867-4BE8-83A6-86969A7D0856";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Second pattern of this batch.
                    component_Removed = "08CCDE75-0B6C-41E6-B75C-575401C7B1AA";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third pattern of this batch.
                    component_Removed = "8dfadead-26c2-4eff-8a72-6b50723d9a00";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the 8dfadead search only.
                    Remove_Process.WaitForExit();

                    // First pattern of the next batch of three.
                    component_Removed = "1EAD8F56-FF76-4FAA-A795-6F6EF792498B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Second pattern of this batch.
                    component_Removed = "9ba04a45-ee69-42f0-9ab1-7db5c8805808";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third pattern of this batch.
                    component_Removed = "DBD69B1E-C7D2-473e-B35F-9D8C24C0C484";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the DBD69B1E search only.
                    Remove_Process.WaitForExit();

                    // Searched alone, with the wait immediately after.
                    component_Removed = "2273597A-A08C-4A00-A37A-C1AE4E9A1CFD";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Only start of this batch.
                    Remove_Process.Start();

                    // This wait covers the only command started since the previous wait.
                    Remove_Process.WaitForExit();

                    // First pattern of a pair.
                    component_Removed = "A0ADD4EC-5BD3-4f70-A47B-07797A45C635";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this pair.
                    Remove_Process.Start();

                    // Searched again two steps later.
                    component_Removed = "357b663c-d9fa-4188-99af-2943920f96c5";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of the pair; as the last process started, it is the one the
                    // next wait waits for.
                    Remove_Process.Start();

                    // Because this search was the last one started, this wait does ensure that the
                    // first 357b663c search has finished before the repeat below begins.
                    Remove_Process.WaitForExit();

                    // First pattern of the next batch of three.
                    component_Removed = "b464955c-9277-4657-a3dc-99a32c76c6f3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Repeats the 357b663c search after the first one has exited. Only keys that
                    // the first run could not delete, or keys added since, are found now.
                    component_Removed = "357b663c-d9fa-4188-99af-2943920f96c5";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third pattern of this batch.
                    component_Removed = "BD8B4A49-5DA6-442b-AEBC-8E1052138837";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the BD8B4A49 search only.
                    Remove_Process.WaitForExit();

                    // First pattern of the next batch of three.
                    component_Removed = "11fda1eb-ffcd-4d22-a87b-e1d046ba50ed";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Second pattern of this batch.
                    component_Removed = "D35E46DC-7AC5-41B8-91AA-7660CD315EEA";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third pattern of this batch.
                    component_Removed = "474C98EE-CF3D-41f5-80E3-4AAB0AB04301";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the 474C98EE search only.
                    Remove_Process.WaitForExit();

                    // First pattern of the next batch of three.
                    component_Removed = "4E77131D-3629-431c-9818-C5679DC83E81";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // First start of this batch.
                    Remove_Process.Start();

                    // Second pattern of this batch.
                    component_Removed = "68E1DF8C-9512-4801-A105-25A44DCCB164";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Second start of this batch.
                    Remove_Process.Start();

                    // Third pattern of this batch.
                    component_Removed = "7EFA68C6-086B-43e1-A2D2-55A113531240";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Third start; the wait follows.
                    Remove_Process.Start();

                    // Waits for the 7EFA68C6 search only.
                    Remove_Process.WaitForExit();

                    // Searched alone, with the wait right after.
                    component_Removed = "69486DD6-C19F-42e8-B508-A53F9F8E67B8";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Only start of this batch.
                    Remove_Process.Start();

                    // Wait for the single search just started.
                    Remove_Process.WaitForExit();

                    // Another single search followed directly by its wait.
                    component_Removed = "52551A19-B337-498d-AE75-2283E29902DE";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Only start of this batch.
                    Remove_Process.Start();

                    // Wait for the 52551A19 search.
                    Remove_Process.WaitForExit();

                    // Repeats a Classes search from an earlier batch. This run deletes only
                    // matching keys that are still present.
                    component_Removed = "C51F0A6B-2A63-4cf4-8938-24404EAEF422";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments =
                        @"/C FOR /F ""tokens=* delims= "" %X" +
                        @" IN ('REG QUERY """ + folder_Removed +
                        @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                        #region Setowner
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544" + @""" -rec cont_obj -silent" + @" & " +
                        #endregion
                        #region Set permissions
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent" + @" & " +
                        #endregion
                        @"REG DELETE ""%X"" /F";
                    // Last command of the method.
                    Remove_Process.Start();

                    // Waits for this final search only. Searches started in earlier batches are
                    // not waited for here either.
                    Remove_Process.WaitForExit();
                    // Close releases the Process object's link to the last process; it ends no
                    // process that is still running. It runs only when option 5 reaches its end
                    // without an exception.
                    Remove_Process.Close();
                }
                #endregion
            }
            catch (Exception ex_Var)
            {
                // Keeps the exception for use in this block.
                ex = ex_Var;
                // Wraps the message between two empty literals, so the result equals ex.Message.
                output_Message = @"" + ex.Message + "";
                // RemoverApply_Error takes no parameters. After it returns, the method continues
                // to the progress report, so a failed component still reports progress.
                RemoverApply_Error();
            }
            // Sits after the try/catch, so it runs when no option matched, after a completed
            // option, and after a handled exception. It is skipped only if RemoverApply_Error
            // itself throws. totalCompo is passed unchanged; this method never alters it.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
