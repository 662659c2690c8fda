/*
 * Strips Flash files and registry keys from a Windows image mounted at WR8_MountFolder, inside one
 * method of the Form_Remover_Apply partial form. Each step writes a search text into
 * component_Removed and a folder or key path into folder_Removed. It then either calls a
 * parameterless helper or builds a /C command line for the shared Remove_Process. That line finds
 * matches (DIR with findstr, WHERE /r, or REG QUERY /K), takes ownership and grants full access
 * with SetACL.exe from Folder_Apps, and then runs RD, DEL or REG DELETE. Start is called several
 * times in a row and WaitForExit covers only the newest process, so groups of shells overlap
 * between waits. Shell failures raise nothing here; .NET exceptions go to RemoverApply_Error, and
 * bGW_RemoverApply.ReportProgress runs at the end either way.
 */
using System;
using System.ComponentModel;
using System.DirectoryServices;
using System.Windows.Forms;

namespace BelraTro {
    public partial class Form_Remover_Apply : Form {
        /// <summary>
        /// Takes no arguments and returns nothing. It reads WR8_MountFolder, Folder_Apps,
        /// Remove_Process and bGW_RemoverApply from the form. After a normal run, component_Removed
        /// and folder_Removed still hold the last values set here, the .swf key path and the
        /// previous search text.
        /// </summary>
        private void RemoveNetwork_AdobeFlashforWindows () {
            string returnErrorMess = null;
            Exception exc = null;

            // Only exceptions thrown in this process reach the catch. A shell command that fails
            // only sets its own exit code, which nothing here reads, so a missing folder or key
            // never stops the sequence.
            try {
                // This value and folder_Removed are the only things this method changes before the
                // parameterless Files_Cleanup_Recursive call. Each helper call below is preceded
                // by the pair it should see.
                component_Removed = "Adobe-Flash";
                folder_Removed = "Windows\\servicing\\Packages";
                // A direct method call rather than a Remove_Process shell, so an exception from it
                // jumps straight to the catch and skips every later step, including
                // Remove_Process.Close.
                Files_Cleanup_Recursive();

                // component_Removed stays "Adobe-Flash"; only the folder changes for this second
                // file pass.
                folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();


                component_Removed = "Adobe-Flash";
                // Written with the short HKLM prefix, while the shell passes below spell out
                // HKEY_LOCAL_MACHINE; REG accepts both forms.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();


                // Lower-case text: the findstr filter below compares case-sensitively because no
                // /I switch is given, so a folder named with Adobe-Flash-For-Windows would not be
                // picked up by that pass.
                component_Removed = "adobe-flash-for-windows";
                // Joined as WR8_MountFolder + "\" + this. With WR8_MountFolder set to D:\Mount,
                // DIR starts at D:\Mount\Windows\WinSxS, and a hit such as
                // D:\Mount\Windows\WinSxS\amd64_adobe-flash-for-windows_x reaches SetACL and RD as
                // %X.
                folder_Removed = "Windows\\WinSxS";
                // FOR /F runs the quoted inner command and hands each output line, whole, to %X;
                // tokens=* keeps spaces inside paths. DIR /A:D /B /S lists every directory below
                // the root as a full path. The ^| escapes the pipe so findstr runs inside the IN
                // clause instead of splitting the outer line. For each hit, SetACL sets the owner,
                // then adds a full-access ACE for the same SID, both recursively, and RD /S /Q
                // removes the tree. Each & runs the next step whatever the previous one returned.
                // %X uses a single percent because this runs from a command line, not a batch
                // file.
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " ^| " + "findstr /C:\"" + component_Removed + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "RD /S /Q " + "\"" + "%X" + "\"" + " & " + "RD /S /Q " + "\"" + "%X" + "\"" );
                // Start returns at once and the shell keeps running while the next arguments are
                // built. Because Remove_Process is reused, the object now tracks only this newest
                // process.
                Remove_Process.Start();
                // Manifests is searched for files, not directories, so this pass removes matches
                // with DEL instead of RD.
                folder_Removed = "Windows\\WinSxS\\Manifests";
                // WHERE /r lists every file below the folder whose name matches
                // *adobe-flash-for-windows*; when nothing matches, it writes to stderr and the FOR
                // body never runs. DEL /A:A selects only files with the archive attribute set, so
                // a matching file without it is left in place, while /F still removes read-only
                // ones.
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"" );
                Remove_Process.Start();

                // This pass and the next search key names only (/K), at every depth (/S), for
                // *adobe-flash-for-windows*, and REG QUERY /F ignores letter case by default. The
                // path lives under HKEY_LOCAL_MACHINE\WR8_Software, so that key must exist when
                // the shell runs, or the query lists nothing.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG DELETE /F removes each matched key with all its subkeys and without a
                // prompt. When a parent and its child both match, the parent is listed first, and
                // the child's later line fails in that shell only because the key is already gone.
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                // Same search text as the Winners pass, now sent through the shell to the tree
                // that Registry_Cleanup_Recursive was called on earlier, this time with the full
                // HKEY_LOCAL_MACHINE spelling.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                // Blocks only until the process started last, the Component Based Servicing pass,
                // exits. The WinSxS, Manifests and Winners shells started before it are not waited
                // on and may still be running when the next group starts.
                Remove_Process.WaitForExit();






                // FileMaps is searched for matching files only. The two steps after it target one
                // fixed folder each and remove it whole. If a folder is missing, SetACL and RD
                // fail in that shell only, and the method carries on.
                component_Removed = "macromed_flash";
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"" );
                Remove_Process.Start();

                folder_Removed = "Windows\\System32\\Macromed";
                // No FOR loop here. The path is built three times from WR8_MountFolder and
                // folder_Removed and quoted each time, so a mount path with spaces still reaches
                // SetACL and RD as one argument.
                Remove_Process.StartInfo.Arguments = ( "/C " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " -ot file" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " -ot file" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "RD /S /Q " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" );
                Remove_Process.Start();

                folder_Removed = "Windows\\SysWOW64\\Macromed";
                // Same fixed-folder steps for the SysWOW64 copy. This shell is not waited on
                // before the FlashPlayerApp passes start.
                Remove_Process.StartInfo.Arguments = ( "/C " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " -ot file" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " -ot file" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "RD /S /Q " + "\"" + WR8_MountFolder + @"\" + folder_Removed + "\"" );
                Remove_Process.Start();



                // *FlashPlayerApp* does not match FlashPlayerCPLApp, because CPL sits between
                // FlashPlayer and App; that name gets its own two passes further down.
                component_Removed = "FlashPlayerApp";
                // The search is recursive over all of System32, so any file at any depth whose
                // name contains the text is deleted, not just files at the top level.
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"" );
                Remove_Process.Start();

                folder_Removed = "Windows\\SysWOW64";
                // Started without waiting for the System32 pass, so both shells can run at the
                // same time.
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"" );
                Remove_Process.Start();

                // Waits for the SysWOW64 FlashPlayerApp shell only, the last one started.
                Remove_Process.WaitForExit();


                component_Removed = "FlashPlayerCPLApp";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"" );
                Remove_Process.Start();

                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" + " \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "DEL /F /Q /A:A " + "\"" + "%X" + "\"" );
                Remove_Process.Start();

                // Covers only the SysWOW64 FlashPlayerCPLApp shell; the System32 one started just
                // before it is not waited on.
                Remove_Process.WaitForExit();







                // From here on the search texts are GUID strings. With /F "*text*", a key is hit
                // whenever the GUID appears anywhere in its name, so a name that wraps it in
                // braces still matches.
                component_Removed = "73C9DFA0-750D-11E1-B0C4-0800200C9A66";
                // The whole Classes tree is walked at every depth for each GUID, so each of these
                // passes scans it once in full.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                component_Removed = "FAB3E735-69C7-453B-A446-B6823C6DF1C9";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                // component_Removed is not reset, so this pass searches ElevationPolicy for the
                // same GUID as the Classes pass just before it.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Internet Explorer\Low Rights\ElevationPolicy";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                component_Removed = "D27CDB6E-AE6D-11cf-96B8-444553540000";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                component_Removed = "6AE38AE0-750C-11E1-B0C4-0800200C9A66";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                // This GUID is searched only under ElevationPolicy, not under Classes.
                component_Removed = "FAF199D2-BFA7-4394-A4DE-044A08E59B32";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Internet Explorer\Low Rights\ElevationPolicy";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                // Waits only for the ElevationPolicy shell started last; the four Classes passes
                // above may still be running.
                Remove_Process.WaitForExit();


                // Dotted names from here. The dot is literal in the /F pattern, and the trailing *
                // also lets it hit names that continue after it, so a pattern X.Y matches X.Y.1 as
                // well.
                component_Removed = "MacromediaFlashPaper.MacromediaFlashPaper";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                component_Removed = "FlashFactory.FlashFactory";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                component_Removed = "ShockwaveFlash.ShockwaveFlash";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                component_Removed = "D27CDB70-AE6D-11cf-96B8-444553540000";
                // This GUID is searched only under ActiveX Compatibility.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Internet Explorer\ActiveX Compatibility";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                component_Removed = "307F64C0-621D-4D56-BBC6-91EFC13CE40D";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                // Waits for the last Classes pass of this group only.
                Remove_Process.WaitForExit();


                component_Removed = "57A0E747-3863-4D20-A811-950C84F1DB9B";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                component_Removed = "86230738-D762-4C50-A2DE-A753E5B1686F";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                component_Removed = "D27CDB6C-AE6D-11CF-96B8-444553540000";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                component_Removed = "D27CDB6D-AE6D-11CF-96B8-444553540000";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                component_Removed = "57A0E746-3863-4D20-A811-950C84F1DB9B";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                // Again only the newest shell is waited on; the D27CDB6B pass and those after it
                // start while earlier ones may still run.
                Remove_Process.WaitForExit();


                component_Removed = "D27CDB6B-AE6D-11CF-96B8-444553540000";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();


                component_Removed = "Macromedia";
                // Searched from the hive root at every depth, so any key anywhere in WR8_Software
                // whose name contains Macromedia, in any letter case, is deleted with all its
                // subkeys. This is the widest search in the method.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                // The slash is plain text to REG QUERY /F, so only key names under Content Type
                // that contain application/futuresplash match.
                component_Removed = "application/futuresplash";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\MIME\Database\Content Type";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                Remove_Process.Start();

                component_Removed = "application/x-shockwave-flash";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\MIME\Database\Content Type";
                Remove_Process.StartInfo.Arguments = ( "/C " + "FOR /F \"tokens=* delims= \" %X" + " IN ('" + "REG QUERY \"" + folder_Removed + "\"" + " /S /K /F \"*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + "%X" + "\"" + " /F" );
                // This shell, along with the Macromedia and futuresplash ones, is not waited on
                // before the .mfp step; the wait after .mfp covers .mfp alone.
                Remove_Process.Start();


                // Fixed key paths from here on: there is no search, and one extension key is taken
                // over and deleted as a whole. If the key is absent, SetACL and REG DELETE just
                // fail in that shell.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.mfp";
                // folder_Removed already holds the full HKEY_LOCAL_MACHINE path, so unlike the
                // file steps it is not joined to WR8_MountFolder.
                Remove_Process.StartInfo.Arguments = ( "/C " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + folder_Removed + "\"" + " /F" );
                Remove_Process.Start();
                // Each fixed-key step waits right after its Start, so these five run one at a
                // time, unlike the overlapping groups above.
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.sol";
                Remove_Process.StartInfo.Arguments = ( "/C " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + folder_Removed + "\"" + " /F" );
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.sor";
                Remove_Process.StartInfo.Arguments = ( "/C " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + folder_Removed + "\"" + " /F" );
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.spl";
                Remove_Process.StartInfo.Arguments = ( "/C " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + folder_Removed + "\"" + " /F" );
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.swf";
                Remove_Process.StartInfo.Arguments = ( "/C " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "" + @"\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + " -rec cont_obj -silent" + " & " + "REG DELETE " + "\"" + folder_Removed + "\"" + " /F" );
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                // Releases the process last started. It runs only when nothing above threw, since
                // an exception skips straight to the catch.
                Remove_Process.Close();
            } catch ( Exception err ) {
                exc = err;
                returnErrorMess = "" + exc.Message + "";
                // Called with no arguments once the message is copied into the local variables.
                RemoverApply_Error();
            }

            // Reached after a normal run and after the catch block returns.
            // BackgroundWorker.ReportProgress throws InvalidOperationException when
            // WorkerReportsProgress is false, and this call sits outside the try.
            bGW_RemoverApply.ReportProgress( totalCompo );
        }
    }
}
