/*
 * Strips optional Windows components (Internet Explorer 11, IIS, Message Queuing, .NET 4.5
 * advanced services, the LPD print service and the LPR port monitor) out of an image mounted at
 * WR8_MountFolder. Each method works the same way. It writes a target into the shared fields
 * component_Removed and folder_Removed, then calls a parameterless cleanup helper, so each
 * assignment must come right before the call that uses it. The helpers cover manifests, single
 * files, folders, recursive name matches, registry keys and values, and Component Based Servicing
 * entries. The Internet Explorer method also runs shell commands through Remove_Process, and any
 * exception ends a method early and routes to RemoverApply_Error.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Resources;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {

/// <summary>
/// Removes Internet Explorer in a fixed order: two CLSID keys, the program folders (optionally
/// keeping ieproxy.dll), manifests, stray files, class and shell registry keys, then servicing
/// packages and their CBS records. A thrown exception skips every step after it.
/// </summary>
private void FeaturesCleanup_InternetExplorer11() {
try {
// Every registry target in this file is a key path under HKEY_LOCAL_MACHINE\WR8_Software, written
// either with the long prefix or as HKLM.
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{17FE9752-0B5A-4665-84CD-569794602F5C}";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{A4A1A128-768F-41E0-BF75-E4FDDD701CBA}";
Registry_Cleanup();
// When ProtectImportantFiles is checked, ieproxy.dll is saved to TEMP.BAK at the image root before
// the folder is deleted, and put back afterwards. The backup has to run here, before the RD
// commands below.
if (ProtectImportantFiles.Checked == true)
{
component_Removed = "ieproxy.dll";
folder_Removed = "Program Files\\Internet Explorer";
// WHERE /r searches the folder tree for names containing ieproxy.dll, and FOR /F runs SetACL on
// each hit. It first makes S-1-5-32-544 (built-in Administrators) the owner, then grants it full
// control, so that COPY can read the file. The calls are joined with &, so the second runs even if
// the first fails.
Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent";
Remove_Process.Start();
Remove_Process.WaitForExit();
// Copies from the fixed top-level path, not from the WHERE results, so only a copy sitting
// directly in Program Files\Internet Explorer is kept.
Remove_Process.StartInfo.Arguments = "/C COPY \"" + WR8_MountFolder + "\\" + folder_Removed + "\\ieproxy.dll\" \"" + WR8_MountFolder + "\\TEMP.BAK\"";
Remove_Process.Start();
Remove_Process.WaitForExit();
}
// component_Removed holds the bare folder name here and is reused to build both the Program Files
// and Program Files (x86) paths.
component_Removed = "Internet Explorer";
folder_Removed = "Program Files\\" + component_Removed + "";
// Ownership and full control for Administrators and S-1-5-32-545 (built-in Users) are set on the
// whole tree before RD /S /Q deletes it. Without this, protected files would block the delete.
// Because & chains the commands, RD runs regardless of SetACL's result.
Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\" & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
Remove_Process.Start();
Remove_Process.WaitForExit();
// Close releases the finished process, and the same Remove_Process object is started again below
// with only its Arguments replaced.
Remove_Process.Close();
// Runs the same ownership-and-delete chain against the 32-bit Program Files (x86) copy.
folder_Removed = "Program Files (x86)\\" + component_Removed + "";
Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\" & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
Remove_Process.Start();
Remove_Process.WaitForExit();
Remove_Process.Close();
// Restore step. MKDIR recreates the folder that RD removed, COPY puts ieproxy.dll back from
// TEMP.BAK, and DEL removes the backup. MKDIR must come first because COPY into a missing folder
// fails.
if (ProtectImportantFiles.Checked == true)
{
Remove_Process.StartInfo.Arguments = "/C MKDIR \"" + WR8_MountFolder + "\\Program Files\\Internet Explorer\"";
Remove_Process.Start();
Remove_Process.WaitForExit();
Remove_Process.StartInfo.Arguments = "/C COPY \"" + WR8_MountFolder + "\\TEMP.BAK\" \"" + WR8_MountFolder + "\\Program Files\\Internet Explorer\\ieproxy.dll\"";
Remove_Process.Start();
Remove_Process.WaitForExit();
// /F also deletes read-only files, and /A:A limits the delete to files with the archive attribute
// set.
Remove_Process.StartInfo.Arguments = "/C DEL /F /Q /A:A \"" + WR8_MountFolder + "\\TEMP.BAK\"";
Remove_Process.Start();
Remove_Process.WaitForExit();
Remove_Process.Close();
}

// Manifest names containing '..' follow the WinSxS way of shortening long component names, so they
// are passed exactly as written.
component_Removed = "windows-ie-internetexplorer";
Manifests_Cleanup();
component_Removed = "windows-i..etexplorer-optional";
Manifests_Cleanup();
component_Removed = "windows-i..-optional.resources";
Manifests_Cleanup();
component_Removed = "windows-ie-hotmailapi";
Manifests_Cleanup();
component_Removed = "windows-i..otmailapi.resources";
Manifests_Cleanup();
component_Removed = "windows-immersivebrowser";
Manifests_Cleanup();
component_Removed = "windows-i..vebrowser.resources";
Manifests_Cleanup();

// Each file is removed from both System32 and SysWOW64, and then its language resource file from
// the same two folders.
component_Removed = "ieUnatt.exe";
folder_Removed = "Windows\\System32\\" + component_Removed + "";
Files_Cleanup();
folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
Files_Cleanup();
// Appending .mui reuses the previous name, so ieUnatt.exe becomes ieUnatt.exe.mui. The path then
// becomes, for example, Windows\System32\<Language_Extract>\ieUnatt.exe.mui.
component_Removed = "" + component_Removed + ".mui";
folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
Files_Cleanup();
folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
Files_Cleanup();

// For Files_Cleanup, folder_Removed is the full file path relative to the image root and already
// includes component_Removed.
component_Removed = "Windows Pop-up Blocked.wav";
folder_Removed = "Windows\\Media\\" + component_Removed + "";
Files_Cleanup();

component_Removed = "Windows Information Bar.wav";
folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
Files_Cleanup();

component_Removed = "Windows Feed Discovered.wav";
folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
Files_Cleanup();

component_Removed = "Windows Navigation Start.wav";
folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
Files_Cleanup();

// Migration manifests are deleted from both dlmanifests and replacementmanifests, in both the
// System32 and SysWOW64 migwiz trees.
component_Removed = "Microsoft-Windows-IE-InternetExplorer-DL.man";
folder_Removed = "Windows\\System32\\migwiz\\dlmanifests\\" + component_Removed + "";
Files_Cleanup();
folder_Removed = "Windows\\SysWOW64\\migwiz\\dlmanifests\\" + component_Removed + "";
Files_Cleanup();
component_Removed = "Microsoft-Windows-IE-InternetExplorer-repl.man";
folder_Removed = "Windows\\System32\\migwiz\\replacementmanifests\\" + component_Removed + "";
Files_Cleanup();
folder_Removed = "Windows\\SysWOW64\\migwiz\\replacementmanifests\\" + component_Removed + "";
Files_Cleanup();

// Deletes whole keys: mail-client and domain entries, InternetExplorer.Application ProgIDs, shell
// open verbs, CLSIDs in native and Wow6432Node views, Low Rights policies, and App Paths entries.
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Internet Domains\\hotmail.com";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Internet Domains\\hotmail.com";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Clients\\Mail\\Hotmail";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\InternetExplorer.Application";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\InternetExplorer.Application.1";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\.partial";
Registry_Cleanup();
// Only the shell\open subkeys are named here, not the parent ftp, giffile, http, https, xmlfile or
// xslfile class keys.
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\ftp\\shell\\open";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\giffile\\shell\\open";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\http\\shell\\open";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\https\\shell\\open";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\xmlfile\\shell\\Open";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\xslfile\\shell\\Open";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{C5621364-87CC-4731-8947-929CAE75323E}";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{C5621364-87CC-4731-8947-929CAE75323E}";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{D6FCA954-F7AE-4EAC-8783-85F5E4ABD840}";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{D6FCA954-F7AE-4EAC-8783-85F5E4ABD840}";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\IEDIAG.EXE";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\IEDIAGCMD.EXE";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{0002DF01-0000-0000-C000-000000000046}";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{0002DF01-0000-0000-C000-000000000046}";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Internet Explorer\\Low Rights\\DragDrop\\{0002df01-0000-0000-c000-000000000046}";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Internet Explorer\\Low Rights\\ElevationPolicy\\{0002df01-0000-0000-c000-000000000046}";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Internet Explorer\\Low Rights\\DragDrop\\{0002df01-0000-0000-c000-000000000046}";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Internet Explorer\\Low Rights\\ElevationPolicy\\{0002df01-0000-0000-c000-000000000046}";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{D5E8041D-920F-45e9-B8FB-B1DEB82C6E5E}";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{D5E8041D-920F-45e9-B8FB-B1DEB82C6E5E}";
Registry_Cleanup();
// Names the Classes\* key, which holds settings shared by every file type. Only its OpenWithList
// entry for IExplore.exe is targeted.
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\*\\OpenWithList\\IExplore.exe";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\.swf\\OpenWithList\\IExplore.exe";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Applications\\iexplore.exe";
Registry_Cleanup();

// Removes the whole StartMenuInternet key, not just an Internet Explorer subkey beneath it.
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Clients\\StartMenuInternet";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\IEXPLORE.EXE";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\IE.AssocFile.HTM";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\IE.AssocFile.MHT";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\IE.AssocFile.URL";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\IE.HTTP";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\IE.HTTPS";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\IE.FTP";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\IE.message";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\IE.text/html";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Immersive Browser";
Registry_Cleanup();
// The roles swap for Registry_Cleanup_Value: folder_Removed holds the key and component_Removed
// the value name. Only the Internet Explorer value under RegisteredApplications is targeted.
component_Removed = "Internet Explorer";
folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\RegisteredApplications";
Registry_Cleanup_Value();

// Files_Cleanup_Recursive takes a name fragment in component_Removed and a folder in
// folder_Removed. Each package name is cleared from both servicing\Packages and catroot.
component_Removed = "Microsoft-Windows-InternetExplorer";
folder_Removed = "Windows\\servicing\\Packages";
Files_Cleanup_Recursive();
folder_Removed = "Windows\\System32\\catroot";
Files_Cleanup_Recursive();

component_Removed = "Microsoft-Windows-IE-Troubleshooters";
folder_Removed = "Windows\\servicing\\Packages";
Files_Cleanup_Recursive();
folder_Removed = "Windows\\System32\\catroot";
Files_Cleanup_Recursive();

component_Removed = "Microsoft-Windows-ImageBasedSetup-IE";
folder_Removed = "Windows\\servicing\\Packages";
Files_Cleanup_Recursive();
folder_Removed = "Windows\\System32\\catroot";
Files_Cleanup_Recursive();

// For CBS, each package name goes through Registry_Cleanup_Recursive and then
// Registry_Cleanup_Recursive_Features with the same two fields. Neither field may change between
// the two calls.
component_Removed = "Microsoft-Windows-InternetExplorer";
folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
Registry_Cleanup_Recursive();
Registry_Cleanup_Recursive_Features();
component_Removed = "Microsoft-Windows-IE-Troubleshooters";
folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
Registry_Cleanup_Recursive();
Registry_Cleanup_Recursive_Features();
component_Removed = "Microsoft-Windows-ImageBasedSetup-IE";
folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
Registry_Cleanup_Recursive();
Registry_Cleanup_Recursive_Features();

// UpdateDetect keys are deleted by exact name: one for each architecture variant (amd64, x86,
// arm), plus the troubleshooter update.
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Internet-Explorer-Optional-amd64";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Internet-Explorer-Optional-x86";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Internet-Explorer-Optional-arm";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Microsoft-Windows-IE-Troubleshooters-Update";
Registry_Cleanup();
}
catch (Exception e)
{
// Any exception from a step lands here, the remaining steps are skipped, and RemoverApply_Error is
// called with no arguments.
string errorMSG = ""+ e.Message +"";
RemoverApply_Error();
}

}

        

/// <summary>
/// Removes IIS mostly by name fragments across manifests, .NET folders, migwiz, WinSxS, policy
/// templates, migration manifests, servicing packages and CBS entries. Short fragments such as
/// _iis_ or IIS- match any name that contains them, not just exact names.
/// </summary>
private void FeaturesCleanup_InternetInformationServicesIIS() {
try {

component_Removed = "windows-iis";
Manifests_Cleanup();
component_Removed = "regiis";
Manifests_Cleanup();
component_Removed = "_iis_";
Manifests_Cleanup();
component_Removed = "iisclient";
Manifests_Cleanup();
component_Removed = "web.management.iis";
Manifests_Cleanup();
component_Removed = "web.manag..iisclient.resources";
Manifests_Cleanup();
component_Removed = "windows-i..acysnapin.resources";
Manifests_Cleanup();
component_Removed = "windows-i..cyscripts.resources";
Manifests_Cleanup();
component_Removed = "windows-i..gbinaries.resources";
Manifests_Cleanup();
component_Removed = "windows-i..httptracingbinaries";
Manifests_Cleanup();
component_Removed = "windows-i..ibinaries.resources";
Manifests_Cleanup();
component_Removed = "windows-i..mpatibilitybinaries";
Manifests_Cleanup();
component_Removed = "windows-i..ntconsole.resources";
Manifests_Cleanup();
component_Removed = "windows-i..odbcloggingbinaries";
Manifests_Cleanup();
component_Removed = "windows-i..rewebenginebinaries";
Manifests_Cleanup();
component_Removed = "windows-i..sideincludebinaries";
Manifests_Cleanup();
component_Removed = "windows-i..tprovider.resources";
Manifests_Cleanup();
component_Removed = "windows-i..tptracing.resources";
Manifests_Cleanup();
component_Removed = "windows-i..uestmonitorbinaries";
Manifests_Cleanup();
component_Removed = "windows-i..ybinaries.resources";
Manifests_Cleanup();
component_Removed = "windows-p..ellibrariesbinaries";
Manifests_Cleanup();
component_Removed = "windows-i..libraries.resources";
Manifests_Cleanup();

component_Removed = "regiis";
// Searching recursively under Windows\Microsoft.NET means matches in any of its subfolders are
// included.
folder_Removed = "Windows\\Microsoft.NET";
Files_Cleanup_Recursive();
component_Removed = "_IIS_";
folder_Removed = "Windows\\Microsoft.NET";
Files_Cleanup_Recursive();
component_Removed = "IIS-";
folder_Removed = "Windows\\System32\\migwiz";
Files_Cleanup_Recursive();
component_Removed = "IIS-";
folder_Removed = "Windows\\WinSxS";
Files_Cleanup_Recursive();
component_Removed = "iismig.dll";
folder_Removed = "Windows\\WinSxS";
Files_Cleanup_Recursive();
component_Removed = "Windows_IIS";
folder_Removed = "Windows\\WinSxS";
Files_Cleanup_Recursive();

component_Removed = "IIS";
folder_Removed = "Windows\\PolicyDefinitions\\" + component_Removed + ".admx";
Files_Cleanup();
folder_Removed = "Windows\\PolicyDefinitions\\" + Language_Extract + "\\" + component_Removed + ".adml";
Files_Cleanup();

component_Removed = "Microsoft-Windows-IIS-DL";
folder_Removed = "Windows\\System32\\migwiz\\dlmanifests\\" + component_Removed + "";
Folders_Cleanup();
component_Removed = "microsoft-windows-iis-rm";
folder_Removed = "Windows\\System32\\migwiz\\replacementmanifests\\" + component_Removed + "";
Folders_Cleanup();

component_Removed = "Microsoft-Windows-IIS";
folder_Removed = "Windows\\servicing\\Packages";
Files_Cleanup_Recursive();
folder_Removed = "Windows\\System32\\catroot";
Files_Cleanup_Recursive();

component_Removed = "Microsoft-Windows-IIS";
folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
Registry_Cleanup_Recursive();
Registry_Cleanup_Recursive_Features();

// Instead of exact UpdateDetect key names, this matches any UpdateDetect entry containing IIS-.
component_Removed = "IIS-";
folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect";
Registry_Cleanup_Recursive();
}
catch (Exception e)
{
// An exception skips every remaining IIS step. The progress report below still runs because it
// sits outside the try.
string errorMSG = ""+ e.Message +"";
RemoverApply_Error();
}
// ReportProgress is outside the try/catch, so the BackgroundWorker reports totalCompo whether
// cleanup succeeded or failed. BackgroundWorker throws here if WorkerReportsProgress is false.
bGW_RemoverApply.ReportProgress(totalCompo);
}

    

/// <summary>
/// Removes Message Queuing: COM and core manifests, msmq- matches in migwiz and WinSxS, the MSMQ
/// registry keys in native and Wow6432Node views, three servicing packages and their CBS entries.
/// </summary>
private void FeaturesCleanup_MicrosoftMessageQueuing() {
try {

component_Removed = "windows-msmq";
Manifests_Cleanup();
component_Removed = "msmqactivation-registration";
Manifests_Cleanup();
component_Removed = "windows-com-msmq";
Manifests_Cleanup();

component_Removed = "msmq-";
folder_Removed = "Windows\\System32\\migwiz";
Files_Cleanup_Recursive();
component_Removed = "msmq-";
folder_Removed = "Windows\\WinSxS";
Files_Cleanup_Recursive();

component_Removed = "Microsoft-Windows-msmq-messagingcoreservice";
folder_Removed = "Windows\\System32\\migwiz\\dlmanifests\\" + component_Removed + "";
Folders_Cleanup();

component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\MSMQ";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\MSMQ";
Registry_Cleanup();

// Each of the three package names is removed from both servicing\Packages and catroot before the
// registry pass below uses the same names.
component_Removed = "Microsoft-Windows-COM-MSMQ";
folder_Removed = "Windows\\servicing\\Packages";
Files_Cleanup_Recursive();
folder_Removed = "Windows\\System32\\catroot";
Files_Cleanup_Recursive();
component_Removed = "Microsoft-Windows-MSMQ";
folder_Removed = "Windows\\servicing\\Packages";
Files_Cleanup_Recursive();
folder_Removed = "Windows\\System32\\catroot";
Files_Cleanup_Recursive();
component_Removed = "Shared-WCF-MsmqActivation";
folder_Removed = "Windows\\servicing\\Packages";
Files_Cleanup_Recursive();
folder_Removed = "Windows\\System32\\catroot";
Files_Cleanup_Recursive();

component_Removed = "Microsoft-Windows-COM-MSMQ";
folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
Registry_Cleanup_Recursive();
Registry_Cleanup_Recursive_Features();
component_Removed = "Microsoft-Windows-MSMQ";
folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
Registry_Cleanup_Recursive();
Registry_Cleanup_Recursive_Features();
component_Removed = "Shared-WCF-MsmqActivation";
folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
Registry_Cleanup_Recursive();
Registry_Cleanup_Recursive_Features();

// MSMQ- is matched against UpdateDetect entry names the same way IIS- is in the IIS method.
component_Removed = "MSMQ-";
folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect";
Registry_Cleanup_Recursive();
}
catch (Exception e)
{
// Failure here skips the rest of the MSMQ steps, but progress is still reported afterwards.
string errorMSG = ""+ e.Message +"";
RemoverApply_Error();
}
bGW_RemoverApply.ReportProgress(totalCompo);
}

    

        /// <summary>
        /// Only clears UpdateDetect records for the .NET 4.5 advanced-service features. No files,
        /// manifests or packages are touched, and unlike the IIS and MSMQ methods no progress is
        /// reported.
        /// </summary>
        private void FeaturesCleanup_NetFramework45NetworkAdvancedServices() {
            try
            {
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\NetFx4-AdvSrvs";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\NetFx4Extended-ASPNET45";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\WCF-Services45";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\WCF-TCP-PortSharing45";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\WCF-MSMQ-Activation45";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\WCF-Pipe-Activation45";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\WCF-TCP-Activation45";
Registry_Cleanup();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\WCF-HTTP-Activation45";
Registry_Cleanup();
            }
            catch (Exception e)
            {
            string errorMSG = ""+ e.Message +"";
            // An exception stops the remaining key deletions and goes to RemoverApply_Error.
            RemoverApply_Error();
            }
        }

/// <summary>
/// Removes the LPD print service. Two manifests go first, then Registry_Cleanup_Recursive_Features
/// runs on its own, without Registry_Cleanup_Recursive, and finally the exact UpdateDetect key is
/// deleted.
/// </summary>
private void FeaturesCleanup_PrintingLPD() {
try {
component_Removed = "windows-p..ing-lpdprintservice";
Manifests_Cleanup();
component_Removed = "windows-p..ntservice.resources";
Manifests_Cleanup();
component_Removed = "Printing-Foundation-LPDPrintService";
// folder_Removed must point at the CBS root before Registry_Cleanup_Recursive_Features runs, just
// as in the larger feature methods.
folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
Registry_Cleanup_Recursive_Features();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Printing-Foundation-LPDPrintService";
Registry_Cleanup();
}
catch (Exception e)
{
// Errors skip the remaining LPD steps, and no progress is reported from this method.
string errorMSG = ""+ e.Message +"";
RemoverApply_Error();
}
}

        

/// <summary>
/// Follows the same steps as the LPD method, aimed at the LPR port monitor manifests and feature
/// entries.
/// </summary>
private void FeaturesCleanup_PrintingLPR() {
try {
component_Removed = "windows-p..ting-lprportmonitor";
Manifests_Cleanup();
component_Removed = "windows-p..rtmonitor.resources";
Manifests_Cleanup();
component_Removed = "Printing-Foundation-LPRPortMonitor";
// The CBS root is set again here rather than relying on a value left in folder_Removed by an
// earlier method.
folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
Registry_Cleanup_Recursive_Features();
component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Printing-Foundation-LPRPortMonitor";
Registry_Cleanup();
}
catch (Exception e)
{
// Errors skip the remaining LPR steps and go to RemoverApply_Error.
string errorMSG = ""+ e.Message +"";
RemoverApply_Error();
}
}

    }
}
