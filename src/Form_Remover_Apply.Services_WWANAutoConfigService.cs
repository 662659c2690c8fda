/*
 * Configures or strips the WWAN service inside a Windows directory tree under WR8_MountFolder,
 * with its registry keys under HKLM\WR8_System and HKLM\WR8_Software. The shared index i picks an
 * entry of Xml_Temp_BelraTro_List, and that entry's fourth attribute decides the outcome. Values 1
 * to 4 write the service start mode straight into the registry. Value 5 deletes matching folders,
 * files and registry keys by rebuilding the arguments of the shared Remove_Process and starting it
 * again and again, with periodic waits. Whichever path runs, any exception goes to
 * RemoverApply_Error, and progress is then reported through bGW_RemoverApply with totalCompo.
 */
using System;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO.Compression;
namespace BelraTro
{
  public partial class Form_Remover_Apply : Form
  {
    // Removes wireless wide area network (wwan) components depending on advanced settings setup
    void Services_WWANAutoConfigService()
    {
      // The whole body is one try block, so the first exception skips every later step of this
      // method. It could come from a missing attribute, a refused registry write or a process that
      // cannot be started. Changes made before the exception stay in place because nothing here
      // undoes them.
      try
      {
        // Service
        component_Removed = "WwanSvc";
        // Start-Up Automatic + Delayed-Start
        if (Xml_Temp_BelraTro_List[i].Attributes[3].InnerText == "1")
        {
          // The value is compared as an exact string against "1" to "5" in separate if statements,
          // so text such as " 1" or "01" matches none of them and nothing is written. Value 1
          // writes Start = 2 (automatic) plus DelayedAutostart = 1 on the same key, which defers
          // that automatic start. Registry.SetValue creates the WwanSvc key if it is absent and
          // stores both values as REG_DWORD.
          Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"Start", 2, RegistryValueKind.DWord);
          Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"DelayedAutostart", 1, RegistryValueKind.DWord);
        }
        // Start-Up Automatic
        if (Xml_Temp_BelraTro_List[i].Attributes[3].InnerText == "2")
        {
          // Value 2 is plain automatic start. DelayedAutostart is written as 0 rather than left
          // alone, so a delayed flag written earlier (for example by value 1 on an earlier pass)
          // no longer applies.
          Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"Start", 2, RegistryValueKind.DWord);
          Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"DelayedAutostart", 0, RegistryValueKind.DWord);
        }
        // Start-Up Manual
        if (Xml_Temp_BelraTro_List[i].Attributes[3].InnerText == "3")
        {
          // Value 3 writes Start = 3, the manual (demand) start type. DelayedAutostart is not
          // touched, so whatever value the key already holds stays there.
          Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"Start", 3, RegistryValueKind.DWord);
        }
        // Start-Up Disabled
        if (Xml_Temp_BelraTro_List[i].Attributes[3].InnerText == "4")
        {
          // Value 4 writes Start = 4, the disabled start type. As with manual mode,
          // DelayedAutostart keeps its existing value.
          Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"Start", 4, RegistryValueKind.DWord);
        }
        // Start-Up Removed
        if (Xml_Temp_BelraTro_List[i].Attributes[3].InnerText == "5")
        {
          // wwan
          component_Removed = "windows-wwan";
          // Value 5 removes files and keys instead of configuring the service. Each step sets
          // component_Removed to a name fragment and folder_Removed to either a path under the
          // mount folder or a full registry path. The concatenation on the following line reads
          // these shared fields at once, so each assignment must stay ahead of the command it
          // feeds.
          folder_Removed = @"Windows\winsxs";
          // With WR8_MountFolder = C:\Mount the argument becomes: /C FOR /F "tokens=* delims= " %X
          // IN ('DIR /A:D /B /S "C:\Mount\Windows\winsxs" ^| findstr /C:"windows-wwan"') DO SetACL
          // … & SetACL … & RD /S /Q "%X" & RD /S /Q "%X". DIR lists every subfolder recursively as
          // a full path, and findstr keeps the lines that contain the literal text. The caret
          // keeps the pipe inside the quoted FOR command, and tokens=* with no delimiters passes
          // each whole line, spaces included, as %X.
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"" + @"""" + @" ^| findstr /C:" + @"""" + component_Removed + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + "");
          // For each matched folder, SetACL first makes the Administrators group (well-known SID
          // S-1-5-32-544) the owner of the folder and everything below it, then grants that group
          // full control. Only after both calls does RD /S /Q remove the tree. Ownership comes
          // first because an owner may always rewrite the access list, which the grant needs.
          // Start returns at once, so this command keeps running while the next one is built.
          Remove_Process.Start();
          // This step looks for files rather than folders. A manifest whose file name contains
          // windows-wwan sits in a folder whose path does not, so the folder search above does not
          // reach it.
          folder_Removed = @"Windows\winsxs\Manifests";
          // WHERE /r walks the Manifests tree recursively and prints the full path of every file
          // whose name matches "*windows-wwan*", so the text may appear anywhere in the name.
          // SetACL then runs the same take-ownership and grant pair with -ot file. DEL /F also
          // removes read-only files, /Q suppresses prompts, and /A:A limits deletion to files that
          // carry the archive attribute.
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          // REG QUERY with /S /K /F "*windows-wwan*" walks every subkey of SideBySide\Winners and
          // prints the full path of each key whose name contains the text. Only key names are
          // searched, not value names or data. Without /C the search ignores case.
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
          // Each printed key path becomes %X. SetACL is run on it with -ot reg to take ownership
          // and grant full control, then REG DELETE "%X" /F removes that key and all its subkeys
          // without asking.
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"" + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          // The three commands for windows-wwan are all started before any wait, so the folder
          // removal, the manifest deletion and the Winners key deletion run side by side. None of
          // them reads another's results.
          Remove_Process.Start();
          // WaitForExit blocks only until the most recently started process exits. Each Start call
          // on the same Process object releases its earlier process without stopping it. Waits
          // like this one therefore limit how many searches are in flight before the next group
          // begins, without guaranteeing that the earlier commands have finished.
          Remove_Process.WaitForExit();
          // WwanSvc
          component_Removed = "WwanSvc";
          // The WwanSvc folder search reuses the DIR and findstr template. findstr /C: is
          // case-sensitive unless /I is given, so only paths containing WwanSvc with exactly this
          // capitalisation match.
          folder_Removed = "ProgramData";
          // DIR /A:D lists directories only, so files named after the service are left to later
          // steps. A matching folder is listed before its subfolders, whose paths also contain
          // WwanSvc. The parent's RD therefore runs first, and the later lines for its children
          // find their targets already gone.
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"" + @"""" + @" ^| findstr /C:" + @"""" + component_Removed + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          folder_Removed = @"Users\All Users";
          // Same folder search and removal, rooted at Users\All Users instead of ProgramData. Both
          // commands are started before the wait that follows.
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('DIR /A:D /B /S " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"" + @"""" + @" ^| findstr /C:" + @"""" + component_Removed + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"RD /S /Q " + '"' + "%X" + '"' + @" & RD /S /Q " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          // Waits for the All Users command before the per-file deletions begin.
          Remove_Process.WaitForExit();
          // Wwansvc
          component_Removed = "wwansvc";
          // From here on, the WHERE pattern is the name followed by *, which is a prefix match,
          // unlike the *…* pattern used for the winsxs manifests. For example, wwansvc* matches
          // wwansvc.dll and longer names such as wwansvc.dll.mui. Because /r descends into
          // subfolders, language subfolders under PolicyDefinitions are covered too.
          folder_Removed = @"Windows\PolicyDefinitions";
          // Same take-ownership, grant and DEL chain as the manifest step, applied to each file
          // the prefix pattern finds.
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          // The prefix search is repeated for System32 and SysWOW64 because each tree is searched
          // only when it is named. A file present in both trees needs both commands.
          folder_Removed = @"Windows\System32";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          folder_Removed = @"Windows\SysWOW64";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          // wwanprotdim
          component_Removed = "wwanprotdim";
          // folder_Removed is set back to System32 even though System32 was searched a moment ago,
          // because the previous step left the field at SysWOW64.
          folder_Removed = @"Windows\System32";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          folder_Removed = @"Windows\SysWOW64";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          // Waits for the SysWOW64 search for wwanprotdim before the L2Schemas step.
          Remove_Process.WaitForExit();
          // WWAN_profile_v
          component_Removed = "WWAN_profile_v";
          // WWAN_profile_v is searched only under Windows\L2Schemas, not in the system folders.
          // Its prefix pattern WWAN_profile_v* also matches any longer file name that begins with
          // this text.
          folder_Removed = @"Windows\L2Schemas";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          // Wwanmm
          component_Removed = "wwanmm";
          // Every component from wwanmm through WWanHC follows one template: a prefix search under
          // System32, then the same search under SysWOW64, each feeding the take-ownership, grant
          // and DEL chain. Only the text in component_Removed changes. Covering another component
          // means setting that field and repeating both blocks with their folder assignments.
          folder_Removed = @"Windows\System32";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          folder_Removed = @"Windows\SysWOW64";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          // Waits for the last started command, the wwanmm search in SysWOW64. Between waits there
          // are now up to four commands, two per component.
          Remove_Process.WaitForExit();
          // Wwanconn
          component_Removed = "wwanconn";
          folder_Removed = @"Windows\System32";
          // Each %X is one matched file path. It is quoted in all three commands, so paths
          // containing spaces reach SetACL and DEL as a single argument.
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          folder_Removed = @"Windows\SysWOW64";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          // Wwanadvui
          component_Removed = "Wwanadvui";
          // Each component name is written with its own capitalisation (Wwanadvui, WwanUI,
          // WWanAPI), and the WHERE pattern is built from the field exactly as written.
          folder_Removed = @"Windows\System32";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          folder_Removed = @"Windows\SysWOW64";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          // Waits for the Wwanadvui search in SysWOW64 before Wwanpref and WwanUI are started.
          Remove_Process.WaitForExit();
          // Wwanpref
          component_Removed = "Wwanpref";
          folder_Removed = @"Windows\System32";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          folder_Removed = @"Windows\SysWOW64";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          // WwanUI
          component_Removed = "WwanUI";
          folder_Removed = @"Windows\System32";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          folder_Removed = @"Windows\SysWOW64";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          // Waits for the WwanUI search in SysWOW64 before WwanRadioManager and ApnDatabase.
          Remove_Process.WaitForExit();
          // WwanRadioManager
          component_Removed = "WwanRadioManager";
          folder_Removed = @"Windows\System32";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          folder_Removed = @"Windows\SysWOW64";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          // ApnDatabase
          component_Removed = "ApnDatabase";
          // ApnDatabase has no wwan prefix, so it needs its own search. ApnDatabase* reaches every
          // file that starts with it in either system tree.
          folder_Removed = @"Windows\System32";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          folder_Removed = @"Windows\SysWOW64";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          // Waits for the ApnDatabase search in SysWOW64 before wwancfg and wwaninst.
          Remove_Process.WaitForExit();
          // wwancfg
          component_Removed = "wwancfg";
          folder_Removed = @"Windows\System32";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          folder_Removed = @"Windows\SysWOW64";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          // wwaninst
          component_Removed = "wwaninst";
          // wwaninst* and wwancfg* are disjoint prefixes, so neither search deletes the other's
          // files.
          folder_Removed = @"Windows\System32";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          folder_Removed = @"Windows\SysWOW64";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          // Waits for the wwaninst search in SysWOW64 before WWanAPI and wwapi.
          Remove_Process.WaitForExit();
          // WWanAPI
          component_Removed = "WWanAPI";
          folder_Removed = @"Windows\System32";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          folder_Removed = @"Windows\SysWOW64";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          // wwapi
          component_Removed = "wwapi";
          // wwapi* is a separate prefix from WWanAPI*: the two names already differ at the fourth
          // character, so neither pattern covers the other and both searches are needed.
          folder_Removed = @"Windows\System32";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          folder_Removed = @"Windows\SysWOW64";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          // Waits for the wwapi search in SysWOW64 before the WWanHC step and the fixed registry
          // deletions.
          Remove_Process.WaitForExit();
          // WWanHC
          component_Removed = "WWanHC";
          // WWanHC is the last file search. Its two commands keep running while the fixed registry
          // deletions start, since the next wait comes only after the Control search.
          folder_Removed = @"Windows\System32";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          folder_Removed = @"Windows\SysWOW64";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('WHERE /r " + @"""" + WR8_MountFolder + @"\" + folder_Removed + @"""" + @" " + @"""" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"DEL /F /Q /A:A " + '"' + "%X" + '"' + "");
          Remove_Process.Start();
          // Registry Codes
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\WwanSvc";
          // Fixed keys need no search, so the command is SetACL on the key, SetACL again for the
          // access entry, then REG DELETE. The steps are joined with &, so each later step runs
          // even if an earlier one fails. Here the result is /C <Folder_Apps>\SetACL.exe -on
          // "HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\WwanSvc" -ot reg -actn setowner … & … & REG
          // DELETE "HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\WwanSvc" /F, which removes the key
          // and all its subkeys.
          Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + @"" + @"" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + (Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + @"" + @"" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + folder_Removed + @"" + @"" + '"' + " /F");
          Remove_Process.Start();
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\WwanSvc";
          // This deletes the whole service key whose Start and DelayedAutostart values the other
          // branches write. After value 5, no start mode for WwanSvc remains under ControlSet001.
          Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + @"" + @"" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + (Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + @"" + @"" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + folder_Removed + @"" + @"" + '"' + " /F");
          Remove_Process.Start();
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\WwanSvc";
          // The WwanSvc key under Services\EventLog\System is removed with the same three-step
          // chain.
          Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + @"" + @"" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + (Folder_Apps + @"\SetACL.exe -on " + '"' + folder_Removed + @"" + @"" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + folder_Removed + @"" + @"" + '"' + " /F");
          Remove_Process.Start();
          // component_Removed still holds WWanHC from the last file step, so it is set back to
          // WwanSvc here before the Control search uses it.
          component_Removed = "WwanSvc";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control";
          // Adding /E to the REG QUERY switches returns only keys whose name equals WwanSvc
          // exactly, not ones that merely contain it. Every subkey named WwanSvc at any depth
          // under Control is deleted, while keys with longer names that include the text are kept.
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"" + @""""
                    + @" /S /K /F /E " + @"""" + component_Removed + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"'
                    + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on "
                    + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + " /F");
          Remove_Process.Start();
          // Waits for the Control search before the Classes searches start.
          Remove_Process.WaitForExit();
          // ToastNotificationHandler
          component_Removed = "87630419-6216-4ff8-a1f0-143562d16d5c";
          // From here, each step searches HKLM\WR8_Software\Classes recursively for key names
          // containing the GUID-shaped text in component_Removed. A hit may be the GUID key itself
          // in any branch of Classes, or any key whose name embeds that text. Each match and its
          // subtree is taken over, opened up and deleted.
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          // For this step the query is REG QUERY "HKEY_LOCAL_MACHINE\WR8_Software\Classes" /S /K
          // /F "*87630419-6216-4ff8-a1f0-143562d16d5c*". Without /C the match ignores case, so
          // upper- and lower-case hex digits in the stored key names both match.
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // ToastNotificationHandlerCodeGenerator
          component_Removed = "19b9dcc7-6f37-4dc7-9da6-8af601c5fce2";
          // folder_Removed is assigned the same Classes path before every search, so each block
          // stays self-contained and can be moved or dropped without depending on the block before
          // it.
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // ToastNotificationHandlerCodeWinRT
          component_Removed = "5ead82c2-28f1-4f7f-956d-d37420b5a687";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // ToastNotificationHandlerCodeWinRTGenerator
          component_Removed = "2f8891f3-f692-450e-a222-ff28d9daaaf8";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // Waits for the ToastNotificationHandlerCodeWinRTGenerator search before the next group
          // of class searches.
          Remove_Process.WaitForExit();
          // ToastNotificationLifecycle
          component_Removed = "683a732e-eee1-4aec-8b45-455890e87ff1";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // ToastNotificationLifecycleGenerator
          component_Removed = "8bfc4ca2-441f-4a4f-9891-4e6a6d5d2745";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // ToastNotificationLifecycleManager
          component_Removed = "a11850eb-4501-4dea-9ef5-1d37f57d247d";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // ToastNotificationLifecycleManagerGenerator
          component_Removed = "99cdfdaf-3573-4d97-bc06-d7c36627edef";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // Waits for the ToastNotificationLifecycleManagerGenerator search before the next group.
          Remove_Process.WaitForExit();
          // ToastNotificationLifecycleManagerWinRT
          component_Removed = "1f01f4e9-8b75-4e20-8eb0-e49f17f2be61";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // ToastNotificationManagerHandler
          component_Removed = "9ff7242c-364d-425d-95ce-c64f8ee140d1";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // ToastNotificationManagerHandlerGenerator
          component_Removed = "22ff30d1-a59e-4580-9190-da3042ceca64";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // ToastNotificationManagerManagerForUser
          component_Removed = "8c4fb173-81ae-4399-9208-591a574a893f";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          // This value differs from the next step's only in the first group (8c4fb173 against
          // 8c4fb175). A *…* pattern on one does not match the other, so each needs its own
          // search.
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // Waits for the ToastNotificationManagerManagerForUser search before the next group.
          Remove_Process.WaitForExit();
          // ToastNotificationManagerManagerForUserStatics
          component_Removed = "8c4fb175-81ae-4399-9208-591a574a893f";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // WwanAPI
          component_Removed = "b70cc730-28ae-11dd-9676-000000000000";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // WWAN_profile_API
          component_Removed = "7c5a40ae-c944-45d0-ae56-9168519d4048";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // WWAN_profile_var
          component_Removed = "b70cc729-28ae-11dd-9676-000000000000";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // Waits for the WWAN_profile_var search before the ActionCenterControl group.
          Remove_Process.WaitForExit();
          // ActionCenterControl
          component_Removed = "1910E202-236A-43E6-9469-FE0B3149F3D9";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // Class
          component_Removed = "84a3a6bf-f1d8-496e-9f05-d3de70973152";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // Interface
          component_Removed = "4418-11DD-90ED-001C257CCFF1";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // Notification
          component_Removed = "2269DAA3-2A9F-4165-A501-CE00A6F7A75B";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // Waits for the Notification search before the Secure group.
          Remove_Process.WaitForExit();
          // Secure
          component_Removed = "DCBBBAB6-2001-4BBB-AAEE-338E368AF6FA";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // Secure2
          component_Removed = "459ECC43-BCF5-11DC-A8A8-001321F1405F";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // Secure3
          component_Removed = "4BBB-AAEE-338E368AF6FA";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // WwanSecureProfileApiman
          component_Removed = "20A26258-6811-4478-AC1D-13324E45E41C";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // Waits for the WwanSecureProfileApiman search before the last four class searches.
          Remove_Process.WaitForExit();
          // WwanProfileManager
          component_Removed = "FC5AC347-1592-4068-80BB-6A57580150D8";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // WwanSecureProfileApit
          component_Removed = "0A900C19-6824-4E97-B76E-CF239D0CA642";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // WwanSecureProfileApiumdf
          component_Removed = "B3BB9A71-DC70-4BE9-A4DA-7886AE8B191B";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // _Secure
          component_Removed = "DCBBBAB6-0001-4BBB-AAEE-338E368AF6FA";
          folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
          Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""" + @"tokens=* delims= " + @"""" + " %X IN ('REG QUERY " + @"""" + folder_Removed + @"""" + @" /S /K /F " + @"""" + @"*" + component_Removed + @"*" + @"""" + @"') DO " + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & ") + (Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & ") + (@"REG DELETE " + '"' + "%X" + '"' + @" /F");
          Remove_Process.Start();
          // Final wait for the last class search (_Secure), after which Close releases the
          // resources that Remove_Process holds for its most recent process.
          Remove_Process.WaitForExit();
          Remove_Process.Close();
        }
      }
      // Generic try/catch
      catch (Exception e)
      {
        string errorMessage = "" + e.Message + "";
        // RemoverApply_Error is called with no arguments. After it returns, execution falls
        // through to the progress report below, so a failed pass reports the same totalCompo value
        // as a successful one.
        RemoverApply_Error();
      }
      // Report progress
      bGW_RemoverApply.ReportProgress(totalCompo);
    }
  }
}
