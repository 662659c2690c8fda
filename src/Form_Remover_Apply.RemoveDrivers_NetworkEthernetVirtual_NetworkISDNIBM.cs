/*
 * Removes driver files, folders and registry keys from an offline Windows image by running a chain
 * of cmd commands through the shared Remove_Process. Each step sets component_Removed (a name
 * pattern) and folder_Removed (a folder under a mount folder, or a registry path). It then builds
 * a FOR /F line that lists the matches and, for each one, sets the owner to the Administrators
 * group, grants that group full control and deletes the item. The first method removes the netv1
 * and netvx patterns and is skipped when both protect options are checked. The second removes
 * netimm from the main image, and from the boot image when the boot mount option is on.
 */
using System;
using System.DirectoryServices;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {

/// <summary>
/// Works through FileRepository, WinSxS, Inf, DriverStore, WinSxS\Manifests and the
/// SideBySide\Winners key of the WR8_Software hive, in that order, with a wait after each command.
/// The same six-step sequence runs once for netv1 and then once for netvx.
/// </summary>
private void RemoveDrivers_NetworkEthernetVirtual()
{
    string errorMessage = "";
    try
    {
// VirtualBox / VMware Ethernet
if((ProtectVirtualBox.Checked == true)&&(ProtectVMware.Checked == true)){}else{
        // component_Removed and folder_Removed are form fields, not locals. Each command string
        // reads them at the moment it is built, so every Arguments line must come after the
        // assignments it depends on.
        component_Removed = "netv1";

        // Folder paths are relative to WR8_MountFolder. For example, with a mount folder of
        // C:\Mount the search root becomes C:\Mount\Windows\System32\DriverStore\FileRepository.
        folder_Removed = @"Windows\System32\DriverStore\FileRepository";

        // DIR /A:D /B /S prints every subfolder as a full path, and findstr /C: keeps only the
        // lines that contain the pattern as a literal substring. The pipe is escaped with ^ so
        // that it belongs to the listing command inside the parentheses. FOR /F with tokens=* and
        // an empty delimiter passes each whole line, spaces included, to %X. The owner is set
        // before the ACE is added so that the group with the well-known SID S-1-5-32-544 (built-in
        // Administrators) can change the permissions; RD /S /Q then deletes the tree without
        // prompting.
        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
        // Start returns at once, so WaitForExit holds the next command back until this one has
        // ended. WaitForExit waits only for the process most recently started on this object.
        Remove_Process.Start(); Remove_Process.WaitForExit();

        // Matching folders are deleted before the file searches further down. Files inside a
        // folder that is already gone are therefore not visited again by the WHERE steps.
        folder_Removed = @"Windows\WinSxS";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
        Remove_Process.Start(); Remove_Process.WaitForExit();

        folder_Removed = @"Windows\Inf";

        // WHERE /r searches the tree recursively for files whose names match *pattern* and prints
        // their full paths, so this step matches files by name rather than folders by path. DEL /F
        // also removes read-only files, /Q skips the prompt, and /A:A limits deletion to files
        // that have the archive attribute set.
        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
        Remove_Process.Start(); Remove_Process.WaitForExit();

        folder_Removed = @"Windows\System32\DriverStore";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
        Remove_Process.Start(); Remove_Process.WaitForExit();

        folder_Removed = @"Windows\WinSxS\Manifests";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
        Remove_Process.Start(); Remove_Process.WaitForExit();

        // Registry paths are used as they stand, without the mount folder. The image's software
        // hive must therefore already be loaded as HKLM\WR8_Software, or the query finds nothing.
        folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

        // REG QUERY /S /K /F searches only key names, recursively, for the wildcard pattern and
        // prints each matching key as a full path. SetACL runs with -ot reg so the owner and ACE
        // changes apply to keys, and REG DELETE /F removes each key and its subkeys without
        // asking.
        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
        Remove_Process.Start(); Remove_Process.WaitForExit();

        // The second pattern repeats the same six locations in the same order. A location added
        // above for netv1 also has to be added here to keep the two patterns in step.
        component_Removed = "netvx";

        folder_Removed = @"Windows\System32\DriverStore\FileRepository";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
        Remove_Process.Start(); Remove_Process.WaitForExit();

        folder_Removed = @"Windows\WinSxS";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
        Remove_Process.Start(); Remove_Process.WaitForExit();

        folder_Removed = @"Windows\Inf";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
        Remove_Process.Start(); Remove_Process.WaitForExit();

        folder_Removed = @"Windows\System32\DriverStore";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
        Remove_Process.Start(); Remove_Process.WaitForExit();

        folder_Removed = @"Windows\WinSxS\Manifests";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
        Remove_Process.Start(); Remove_Process.WaitForExit();

        folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
        Remove_Process.Start(); Remove_Process.WaitForExit();

}
        // This call sits outside the protect branch, so it runs whether or not any command was
        // started.
        Remove_Process.Close();
    }
    catch (Exception ex)
    {
        // Only exceptions thrown by the .NET calls reach this handler. Errors that cmd, SetACL,
        // DEL or REG report inside the child process do not throw here.
        errorMessage = "" + ex.Message + "";
        RemoverApply_Error();
    }



    // This call is outside the try block, so progress is reported after a complete run and after a
    // caught exception alike.
    bGW_RemoverApply.ReportProgress(totalCompo);
}


/// <summary>
/// Removes the netimm pattern from WinSxS, DriverStore, Inf, and the Setup, Services and
/// DriverDatabase keys of the WR8_Software and WR8_System hives. When ActivateBootMount is checked,
/// it then repeats the work on the boot image. Unlike the method above, it has no protect check.
/// </summary>
private void RemoveDrivers_NetworkISDNIBM()
{
    string errorMessage = "";
    try
    {
// ISDN
        component_Removed = "netimm";

        folder_Removed = @"Windows\WinSxS";

        // WinSxS gets a folder pass first and then a file pass over the same tree. The second pass
        // reaches matching files that do not sit inside a matching folder.
        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
        Remove_Process.Start(); 

        folder_Removed = @"Windows\WinSxS";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
        Remove_Process.Start(); Remove_Process.WaitForExit();

        // Matched FileRepository folders are deleted in this step, and a later WHERE step searches
        // the whole DriverStore tree for matching file names.
        folder_Removed = @"Windows\System32\DriverStore\FileRepository";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
        Remove_Process.Start(); 

        folder_Removed = @"Windows\Inf";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
        Remove_Process.Start(); Remove_Process.WaitForExit();

        folder_Removed = @"Windows\System32\DriverStore";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
        Remove_Process.Start(); 

        // This and the following registry steps need the WR8_Software and WR8_System hives of the
        // main image to be loaded under HKLM with exactly these names.
        folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
        Remove_Process.Start(); 

        // ControlSet001 and ControlSet002 are both searched, so a matching service key is removed
        // from each of these control sets that exists in the loaded system hive.
        folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
        Remove_Process.Start(); 

        folder_Removed = @"HKLM\WR8_System\ControlSet002\Services";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
        Remove_Process.Start(); 

        // DriverDatabase in the WR8_System hive is the last step for the main image, and the boot
        // block below works only from WR8_MountBootFolder and the WR8_Boot_* hives.
        folder_Removed = @"HKLM\WR8_System\DriverDatabase";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
        Remove_Process.Start(); Remove_Process.WaitForExit();

        Remove_Process.Close();

// The boot block uses WR8_MountBootFolder and the WR8_Boot_Software and WR8_Boot_System hives.
// These must be mounted and loaded under those names whenever this option is checked. The pattern
// is set to netimm again, the same value already in place.
if(ActivateBootMount.Checked)
{
        component_Removed = "netimm";

        folder_Removed = @"Windows\System32";

        // The boot image is searched across the whole Windows\System32 tree, which also takes in
        // its DriverStore subfolders. A later WHERE step covers files by name in that same tree.
        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
        Remove_Process.Start(); 

        folder_Removed = @"Windows\WinSxS";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
        Remove_Process.Start(); Remove_Process.WaitForExit();

        folder_Removed = @"Windows\Inf";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
        Remove_Process.Start(); 

        folder_Removed = @"Windows\System32";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
        Remove_Process.Start(); 

        folder_Removed = @"Windows\WinSxS\Manifests";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
        Remove_Process.Start(); Remove_Process.WaitForExit();


        // This path spells out HKEY_LOCAL_MACHINE in full. REG QUERY accepts it as the same root
        // as the HKLM abbreviation used in the other steps.
        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
        Remove_Process.Start(); 

        folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
        Remove_Process.Start(); 

        folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
        Remove_Process.Start(); 

        folder_Removed = @"HKLM\WR8_Boot_System\ControlSet002\Services";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
        Remove_Process.Start(); 

        folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";

        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
        Remove_Process.Start(); Remove_Process.WaitForExit();

        Remove_Process.Close();

}
    }
    catch (Exception ex)
    {
        errorMessage = "" + ex.Message + "";
        RemoverApply_Error();
    }



    // Progress is reported once per call, whether the boot block ran, was skipped because the
    // option was off, or was cut short by a caught exception.
    bGW_RemoverApply.ReportProgress(totalCompo);
}

    }
}
