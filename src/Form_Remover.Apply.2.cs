/*
 * Applies one service setting, read from the current XML list item, to a Windows directory tree
 * under WR8_MountFolder and to registry keys under HKEY_LOCAL_MACHINE\WR8_System and
 * HKEY_LOCAL_MACHINE\WR8_Software. Choices "1" to "4" write the service's Start value, and for "1"
 * and "2" also its DelayedAutostart value, directly through Microsoft.Win32.Registry. Choice "5"
 * instead runs a fixed sequence of cmd command lines through the shared Remove_Process. Each line
 * takes ownership with SetACL.exe, grants full control and then deletes folders, files or registry
 * keys, and the code waits for each line to finish before building the next. The fields
 * component_Removed and folder_Removed are reassigned before every step, and progress is reported
 * at the end whether or not a step threw.
 */
#region

using System;
using System.Windows.Forms;
using Microsoft.Win32;

#endregion

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Handles the list item at index i for the service key TapiSrv. The attribute at position
        /// 3 of that item selects the action. All work runs inside one try block, so the first
        /// exception ends the method's work early. bGW_RemoverApply.ReportProgress is then still
        /// called with totalCompo, so the caller sees one progress report per call in every case.
        /// </summary>
        void Services_TelephonyService()
        {
            // Receives the caught exception in the catch block. It stays null when every step
            // completes.
            Exception e = null;
            // Starts as null and is filled only in the catch block. C# string concatenation treats
            // the null as empty, so after one failure it holds just that exception's message.
            string ed = null;

            // Both the registry writes of choices "1" to "4" and every external command of choice
            // "5" are covered here. A throw from any of them, such as a registry access error or a
            // failed Process.Start, skips every later step in this block.
            try
            {
                // For choices "1" to "4" this is the subkey name under Services that receives the
                // values. Choice "5" overwrites it with search fragments and file names and never
                // sets it back, so code that runs later and reads this field sees the last
                // fragment, not "TapiSrv".
                component_Removed = @"TapiSrv";

                // Item(3) on the attribute collection returns null when the node has fewer than
                // four attributes. Reading InnerText on that null throws NullReferenceException,
                // which lands in the catch block. Value "1" gives Start 2 together with
                // DelayedAutostart 1, which is an automatic start delayed after the other
                // automatic services.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Registry.SetValue creates the subkey if it does not exist. The string "2" is
                    // converted to the number 2 because the kind is DWord. Start 2 means automatic
                    // start for a Windows service.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed, @"Start", "2", RegistryValueKind.DWord);
                    // DelayedAutostart 1 tells the service controller to hold this automatic
                    // service back until the other automatic services have started.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed, @"DelayedAutostart", "1", RegistryValueKind.DWord);
                }

                // This test and the others are separate ifs, not else-ifs. The attribute is read
                // again each time, but the compared strings all differ, so at most one branch
                // runs. Value "2" means automatic start without delay.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    // Start 2 again, the same value as choice "1". The two choices differ only in
                    // the DelayedAutostart value written next.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed, @"Start", "2", RegistryValueKind.DWord);
                    // DelayedAutostart is written as 0 explicitly, so a 1 left by an earlier run
                    // with choice "1" does not keep the service delayed.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed, @"DelayedAutostart", "0", RegistryValueKind.DWord);
                }

                // Value "3" sets manual (demand) start. DelayedAutostart is not touched here, so
                // any earlier value stays in the key.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    // Start 3 means the service starts only when something requests it.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed, @"Start", "3", RegistryValueKind.DWord);
                }

                // Value "4" disables the service. DelayedAutostart is left as it was, as with
                // choice "3".
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    // Start 4 means disabled: the service controller does not start the service,
                    // even on request.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed, @"Start", "4", RegistryValueKind.DWord);
                }

                // Value "5" removes the component instead of configuring it. Any other value, for
                // example "0" or an empty attribute, matches no branch, so the method only reports
                // progress. Inside this branch the steps run strictly in the order written, one
                // external command at a time.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    // From here on, component_Removed is a substring that the command searches
                    // for, not a service key name.
                    component_Removed = @"windows-tapi";
                    // At this point folder_Removed is relative to WR8_MountFolder, and the command
                    // adds the mount folder and a backslash in front. Later steps put absolute
                    // paths and even registry key paths in this same field, so each step's command
                    // must match the form stored just before it.
                    folder_Removed = @"Windows\WinSxS";
                    // The /C and FOR /F syntax is that of cmd.exe. FOR /F runs the quoted inner
                    // command and binds each output line to %X; tokens=* keeps the whole line,
                    // spaces included. The single percent sign fits a command line, while a batch
                    // file would need two. DIR /A:D /B /S prints the full path of every folder
                    // below WinSxS. ^| escapes the pipe so that it belongs to the inner command.
                    // findstr /C: keeps lines that contain the literal text, and without /I the
                    // match is case-sensitive. The ampersands run each command whatever the
                    // previous one returned, so RD runs even if SetACL fails.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // WaitForExit follows, so the next assignment and Start happen only after this
                    // command has finished.
                    Remove_Process.Start();
                    // The exit code is never read, so a step whose commands all fail still lets
                    // the next step run.
                    Remove_Process.WaitForExit();

                    // Manifests is a subfolder of WinSxS, searched again here for files, because
                    // the previous step removes only folders.
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // WHERE /r walks the tree below the given folder and prints the full path of
                    // every file whose name fits "*windows-tapi*", so the stars let the text
                    // appear anywhere in the name. SetACL.exe sets the owner to S-1-5-32-544, the
                    // well-known SID of the built-in Administrators group, then adds a
                    // full-control entry for it, with -rec cont_obj applying both to containers
                    // and objects below. DEL /F deletes read-only files, /Q skips prompts, and
                    // /A:A restricts it to files that have the archive attribute.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Waiting here matters because the next step rewrites Arguments on the same
                    // Process object.
                    Remove_Process.WaitForExit();
                    
                    // The field named folder_Removed now holds a registry key path. The key is in
                    // HKEY_LOCAL_MACHINE form, which both REG and SetACL.exe read from the command
                    // line.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // REG QUERY /S searches all subkeys, /K matches only key names, and /F takes
                    // the wildcard pattern. Each matching key is printed as its full path, so %X
                    // can be passed straight to SetACL.exe with -ot reg and then to REG DELETE. /F
                    // on REG DELETE removes the key and all its subkeys without asking.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // This step and the next three store an absolute path, mount folder included,
                    // and target a single folder with no FOR loop. If the folder does not exist,
                    // SetACL.exe and RD only report errors and the sequence carries on.
                    folder_Removed = WR8_MountFolder + @"\Windows\TAPI";
                    // In a verbatim string each tripled quote gives one literal quote around the
                    // path, so a path with spaces stays one argument. For example, with
                    // WR8_MountFolder "C:\Mount" the target becomes "C:\Mount\Windows\TAPI". RD /S
                    // /Q deletes the folder tree without prompting, and it is issued twice in a
                    // row.
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q """ + folder_Removed + @""" & RD /S /Q """ + folder_Removed + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Same single-folder removal, applied to the TAPISRV folder under Windows\Inf.
                    folder_Removed = WR8_MountFolder + @"\Windows\Inf\TAPISRV";
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q """ + folder_Removed + @""" & RD /S /Q """ + folder_Removed + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Same single-folder removal, applied to the TapiSetup folder under System32's
                    // migwiz\dlmanifests.
                    folder_Removed = WR8_MountFolder + @"\Windows\System32\migwiz\dlmanifests\Microsoft-Windows-TapiSetup";
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q """ + folder_Removed + @""" & RD /S /Q """ + folder_Removed + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Same folder under SysWOW64. On a tree without SysWOW64 the commands fail
                    // quietly, and the next step still runs.
                    folder_Removed = WR8_MountFolder + @"\Windows\SysWOW64\migwiz\dlmanifests\Microsoft-Windows-TapiSetup";
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q """ + folder_Removed + @""" & RD /S /Q """ + folder_Removed + @"""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // component_Removed now holds a file name. Every file from here to the
                    // manifest step is searched twice, first under System32 and then under
                    // SysWOW64.
                    component_Removed = @"tapisrv.dll";
                    // Back to a path relative to WR8_MountFolder, because the FOR/WHERE form below
                    // puts the mount folder in front itself. Leaving an absolute path from the
                    // previous step here would double the prefix.
                    folder_Removed = @"Windows\System32";
                    // The pattern "*tapisrv.dll*" matches any file name that contains tapisrv.dll,
                    // such as a tapisrv.dll.mui found in a language subfolder, because /r searches
                    // every folder below System32.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Only folder_Removed changes; component_Removed keeps tapisrv.dll, so this
                    // searches SysWOW64 for the same name.
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The pattern "*tapi3.dll*" does not match tapi32.dll: after "tapi3" that name
                    // continues with "2", not ".dll". The tapi32.dll step further down covers that
                    // file separately.
                    component_Removed = @"tapi3.dll";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // SysWOW64 pass for tapi3.dll, with the same pattern and deletion chain as the
                    // System32 pass.
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Same two-pass file deletion, for names containing wavemsp.dll.
                    component_Removed = @"wavemsp.dll";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // SysWOW64 pass for wavemsp.dll. Files found by WHERE but without the archive
                    // attribute are left by DEL /A:A.
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    // The dot in g711codc.ax is literal for WHERE, and only * and ? are wildcards,
                    // so names such as g711codcXax do not match.
                    component_Removed = @"g711codc.ax";
                    folder_Removed = @"Windows\System32";
                    // System32 pass for g711codc.ax.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // SysWOW64 pass for g711codc.ax.
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Unlike the other file steps, this pattern has no leading star.
                    component_Removed = @"tapi32.dll";
                    folder_Removed = @"Windows\System32";
                    // The pattern here is "tapi32.dll*", with no leading star, so the name must
                    // start with tapi32.dll. For example tapi32.dll.mui matches, while a file
                    // named xtapi32.dll would not.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\SysWOW64";
                    // The SysWOW64 pass keeps the same start-anchored pattern as the System32 pass
                    // above.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                               
                    // Two-pass deletion for names containing tapiperf.dll, with the pattern open
                    // on both sides again.
                    component_Removed = @"tapiperf.dll";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\SysWOW64";
                    // SysWOW64 pass for tapiperf.dll.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Two-pass deletion for names containing tapiui.dll.
                    component_Removed = @"tapiui.dll";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\SysWOW64";
                    // SysWOW64 pass for tapiui.dll.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    // Because the pattern is "*dialer.exe*", any file whose name merely contains
                    // dialer.exe anywhere below System32 or SysWOW64 is also taken over and
                    // deleted.
                    component_Removed = @"dialer.exe";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\SysWOW64";
                    // SysWOW64 pass for dialer.exe.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Two-pass deletion for names containing tapilua.dll.
                    component_Removed = @"tapilua.dll";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\SysWOW64";
                    // SysWOW64 pass for tapilua.dll.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Two-pass deletion for names containing tapisysprep.dll.
                    component_Removed = @"tapisysprep.dll";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\SysWOW64";
                    // SysWOW64 pass for tapisysprep.dll.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    // Two-pass deletion for names containing TapiMigPlugin.dll.
                    component_Removed = @"TapiMigPlugin.dll";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\SysWOW64";
                    // SysWOW64 pass for TapiMigPlugin.dll.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Two-pass deletion for names containing TapiUnattend.exe, the last name
                    // searched in System32 and SysWOW64.
                    component_Removed = @"TapiUnattend.exe";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\SysWOW64";
                    // SysWOW64 pass for TapiUnattend.exe.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // A single pass over the whole WinSxS tree, with no SysWOW64 counterpart.
                    // WHERE /r descends into every WinSxS subfolder, so this one step can take
                    // longer than the others.
                    component_Removed = @"Microsoft-Windows-TapiSetup-DL.man";
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The TapiSrv service key, the same key choices "1" to "4" write to, is
                    // removed by its literal path rather than through component_Removed. That
                    // field no longer holds "TapiSrv" at this point. No search is involved: one
                    // owner change, one grant, one REG DELETE.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\TapiSrv";
                    // If the key is already absent, SetACL.exe and REG DELETE just fail and the
                    // sequence continues.
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Telephony key under WR8_Software, removed whole in the same direct way as
                    // the service key.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Telephony";
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // From here to the end of the branch, each step scans the whole
                    // WR8_Software\Classes tree once for one key-name fragment, so the time spent
                    // here grows with the number of steps. Keys are usually written with braces,
                    // and the stars in the pattern take up the braces. For example,
                    // "*21D6D48E-A88B-11D0-83DD-00AA003CCABD*" matches a key named
                    // "{21D6D48E-A88B-11D0-83DD-00AA003CCABD}" wherever it sits below Classes.
                    component_Removed = @"21D6D48E-A88B-11D0-83DD-00AA003CCABD";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // REG DELETE removes each matched key with all its subkeys. A key that sits
                    // under an already deleted key is gone before its own line from the search
                    // output is processed.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Not a GUID but a name fragment. With stars on both sides, "*TAPI.TAPI*" also
                    // matches longer names such as TAPI.TAPI.1.
                    component_Removed = @"TAPI.TAPI";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Substring match again: any key name that contains MSP.MSP is removed,
                    // including names with text before it, such as XMSP.MSP.1.
                    component_Removed = @"MSP.MSP";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // REG QUERY /F without /C compares without regard to case, so the lowercase
                    // "d" in "11d2" still matches key names written in upper case.
                    component_Removed = @"4DDB6D36-3BC1-11d2-86F2-006008B0E5D2";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // When no key matches, REG QUERY prints no key paths and the loop body does
                    // nothing for this step.
                    component_Removed = @"E9225296-C759-11d1-A02B-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Name fragment; keys such as DispatchMapper.DispatchMapper.1 also fall under
                    // the pattern.
                    component_Removed = @"DispatchMapper.DispatchMapper";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Name fragment, removed in the same way as the two before it.
                    component_Removed = @"RequestMakeCall.RequestMakeCall";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Differs from the AC48FFDE and AC48FFDF steps further down only in the first
                    // group. Each pattern is matched separately, and none of them covers the
                    // others.
                    component_Removed = @"AC48FFE0-F8C4-11d1-A030-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment, removed from wherever it appears below Classes.
                    component_Removed = @"09D48DB4-10CC-4388-9DE7-A8465618975A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"350F85D1-1227-11D3-83D4-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"359DDA6E-68CE-4383-BF0B-169133C41B46";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"407E0FAF-D047-4753-B0C6-8E060373FECD";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"5229B4ED-B260-4382-8E1A-5DF3A8A4CCC0";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"6D54E42C-4625-4359-A6F7-631999107E05";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"E4A7FBAC-8C17-4427-9F55-9F589AC8AF00";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"E6F56009-611F-4945-BBD2-2D0CE5612056";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The next four steps differ only in the first group: 604, 605, 607 and 608. A
                    // key whose first group is any other value is not matched by these patterns.
                    component_Removed = @"EE3BD604-3868-11D2-A045-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Second of the four EE3BD60x patterns.
                    component_Removed = @"EE3BD605-3868-11D2-A045-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Third of the four EE3BD60x patterns.
                    component_Removed = @"EE3BD607-3868-11D2-A045-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Last of the four EE3BD60x patterns.
                    component_Removed = @"EE3BD608-3868-11D2-A045-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"FE040091-ADE8-4072-95C9-BF7DE8C54B44";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Only the last three groups are given, so this pattern is broader than a full
                    // GUID. It matches "{21D6D48E-A88B-11D0-83DD-00AA003CCABD}", already removed
                    // at the first Classes step, and any other key ending in
                    // "-11D0-83DD-00AA003CCABD}". It does not match
                    // "{5EC5ACF2-9C02-11D0-8362-00AA003CCABD}", because that key has 8362 where
                    // the pattern has 83DD.
                    component_Removed = @"11D0-83DD-00AA003CCABD";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Partial fragment: every key containing "11D1-A09E-00805FC147D3" is removed.
                    // That includes "{AFC15945-8D40-11D1-A09E-00805FC147D3}", so when its own step
                    // runs later the search finds nothing left to delete.
                    component_Removed = @"11D1-A09E-00805FC147D3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"0E269CD0-10D4-4121-9C22-9C85D625650D";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"161A4A56-1E99-4B3F-A46A-168F38A5EE4C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"1EE1AF0E-6159-4A61-B79B-6A4BA3FC9DFC";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"207823EA-E252-11D2-B77E-0080C7135381";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Partial fragment that starts inside the second group. It matches any key
                    // whose second group ends in BD11 and whose remaining groups are
                    // 11D1-A0A7-00805FC147D3.
                    component_Removed = @"BD11-11D1-A0A7-00805FC147D3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"31CA6EA9-C08A-4BEA-8811-8E9C1BA3EA3A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"357AD764-B3C6-4B2A-8FA5-0722827A9254";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"3ACB216B-40BD-487A-8672-5CE77BD7E3A3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"41757F4A-CF09-4B34-BC96-0A79D2390076";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"449F659E-88A3-11D1-BB5D-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"54FBDC8C-D90F-4DAD-9695-B373097F094B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"57CA332D-7BC2-44F1-A60C-936FE8D7CE73";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // This key is not caught by the earlier "11D0-83DD-00AA003CCABD" fragment
                    // (8362 differs from 83DD), so it needs its own step.
                    component_Removed = @"5EC5ACF2-9C02-11D0-8362-00AA003CCABD";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"5D4B65F9-E51C-11D1-A02F-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"627E8AE6-AE4C-4A69-BB63-2AD625404B77";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Like the previous step but one, the 835D group keeps this key out of the
                    // earlier 83DD fragment, so it is removed here.
                    component_Removed = @"62F47097-95C9-11D0-835D-00AA003CCABD";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"63FFB2A6-872B-4CD3-A501-326E8FB40AF7";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Pairs with the next step; the two patterns differ only in the last character
                    // of the first group.
                    component_Removed = @"80D3BFAC-57D9-11D2-A04A-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Second half of the 80D3BFAC/80D3BFAD pair.
                    component_Removed = @"80D3BFAD-57D9-11D2-A04A-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"831CE2D1-83B5-11D1-BB5C-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"895801DF-3DD6-11D1-8F30-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"8DF232F5-821B-11D1-BB5C-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"8F942DD8-64ED-4AAF-A77D-B23DB0837EAD";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"94D70CA6-7AB0-4DAA-81CA-B8F8643FAEC1";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"961F79BD-3097-49DF-A1D6-909B77E89CA0";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"9F34325B-7E62-11D2-9457-00C04F8EC888";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Pairs with the next step, whose first group differs only in its last two
                    // characters (4E against 51).
                    component_Removed = @"A3C1544E-5B92-11D1-8F4E-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Second half of the A3C1544E/A3C15451 pair.
                    component_Removed = @"A3C15451-5B92-11D1-8F4E-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Partial fragment without a first group. It matches any key containing
                    // "4BCC-11D1-BF80-00805FC147D3", whatever the first group is.
                    component_Removed = @"4BCC-11D1-BF80-00805FC147D3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Not covered by the earlier "11D1-A09E-00805FC147D3" fragment, because this
                    // key has A0A4 where that one has A09E.
                    component_Removed = @"587E8C22-9802-11D1-A0A4-00805FC147D3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"A86B7871-D14C-48E6-922E-A8D15F984800";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // One of three patterns sharing the AC48FF prefix; with FFE0 earlier and FFDF
                    // next, each is searched on its own.
                    component_Removed = @"AC48FFDE-F8C4-11D1-A030-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Last of the AC48FF patterns.
                    component_Removed = @"AC48FFDF-F8C4-11D1-A030-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Usually finds nothing by now, because the earlier "11D1-A09E-00805FC147D3"
                    // fragment already matched and deleted this key. The step still costs a full
                    // scan of Classes.
                    component_Removed = @"AFC15945-8D40-11D1-A09E-00805FC147D3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"B0AE5D9B-BE51-46C9-B0F7-DFA8A22A8BC4";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"B87658BD-3C59-4F64-BE74-AEDE3E86A81E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"C445DDE8-5199-4BC7-9807-5FFB92E42E09";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"CFA3357C-AD77-11D1-BB68-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"D624582F-CC23-4436-B8A5-47C625C8045D";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"D964788F-95A5-461D-AB0C-B9900A6C2713";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"E52EC4C1-CBA3-441A-9E6A-93CB909E9724";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"E6DDDDA5-A6D3-48FF-8737-D32FC4D95477";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"EDDB9426-3B91-11D1-8F30-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"EE016A02-4FA9-467C-933F-5A15B12377D7";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"F3EB39BC-1B1F-4E99-A0C0-56305C4DD591";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"F4854D48-937A-11D1-BB58-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"F5DD4592-5476-4CC1-9D4D-FAD3EEFE7DB2";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Full GUID fragment searched over the whole Classes tree.
                    component_Removed = @"FF36B87F-EC3A-11D0-8EE4-00C04FB6809F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Name fragment instead of a GUID. Any key name below Classes that contains
                    // CTapiLuaLib is removed.
                    component_Removed = @"CTapiLuaLib";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Written in lowercase. The search ignores case, so upper-case key names with
                    // the same digits still match.
                    component_Removed = @"03e15b2e-cca6-451c-8fb0-1e2ee37a27dd";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Lowercase as well, and the last Classes search before the process object is
                    // closed.
                    component_Removed = @"b020b123-89b9-46c6-8509-a8bf70447fea";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Close frees the resources held by Remove_Process. It is reached only when
                    // choice "5" ran every step without an exception. A throw part-way skips it,
                    // and choices "1" to "4" never start the process at all.
                    Remove_Process.Close();
                }
            }
            catch (Exception error)
            {
                // Catches every exception type, so an error from the registry API, from XML access
                // or from Process.Start all take this same path.
                e = error;
                // Since ed begins as null, the result is just the message text. Appending "" adds
                // nothing to it.
                ed += e.Message + "";
                // Called from here on the same thread that ran the failed step, before progress is
                // reported.
                RemoverApply_Error();
            }

            // Placed after the try/catch, so the report goes out for every choice value, including
            // unmatched values and runs that failed part-way. totalCompo is passed on as it is,
            // without being changed in this method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
