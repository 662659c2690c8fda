/*
 * Applies one print-spooler setting to the Windows folders under WR8_MountFolder and to the
 * registry keys under HKLM\WR8_System and HKLM\WR8_Software, chosen by a value read from an XML
 * list entry. Values 1 to 4 only write the start mode of the Spooler and PrintNotify service keys.
 * Value 5 strips the spooler's side-by-side folders, driver package, program files and registry
 * keys. Removal works through a series of cmd.exe-syntax command lines run by the shared
 * Remove_Process object, built from the shared fields WR8_MountFolder, Folder_Apps,
 * component_Removed and folder_Removed, which are reassigned before every command. Each line finds
 * its targets, makes the well-known Administrators group (S-1-5-32-544) owner with full control
 * through SetACL.exe, then deletes them; progress is reported whatever the outcome.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.DirectoryServices;
using System.Security.Principal;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region "Services: Print Spooler Services"

        /// <summary>
        /// Takes no parameters and returns nothing: every input comes from shared fields, and its
        /// effect is on disk and in the registry. Calling it twice with value 5 just re-runs
        /// searches that find nothing left to delete.
        /// </summary>
        private void Services_PrinterSupportServices()
        {
            // Assigned only in the catch block; nothing in this method reads it afterwards.
            String componentToLog = null;

            // Holds the caught exception so the catch block can pull its message; stays null on
            // success.
            Exception exc = null;

            // One try wraps every step, so the first Registry.SetValue or Process.Start that
            // throws skips all remaining steps and jumps to the catch.
            try
            {
                // Used as the service key name in cases 1 to 4; case 5 overwrites it before its
                // first command, so the later key paths there are written out in full.
                component_Removed = "Spooler";

                // The choice is an exact string match on the attribute at index 3 of the node that
                // Xml_Temp_BelraTro_List.Item(i) returns, so "01" or " 1" match no case and a
                // value outside 1 to 5 does nothing but report progress. Registry.SetValue creates
                // the key if it is missing and converts the string "2" to a 32-bit number for the
                // DWord kind; a non-numeric string would throw.
                if ( Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1" )
                {
                    // Modify service: Spooler (Print Spooler)
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + "" + component_Removed + "", "Start", "2", RegistryValueKind.DWord); // Automatic
                    // Spooler and PrintNotify always receive the same pair of values, so the two
                    // services end in the same start mode.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + "" + component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord); // Automatic (Delayed Start) ON

                    // Modify service: PrintNotify (Printer Extensions and Notifications)
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\PrintNotify", "Start", "2", RegistryValueKind.DWord); // Automatic
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\PrintNotify", "DelayedAutostart", "1", RegistryValueKind.DWord); // Automatic (Delayed Start) ON
                }

                // Differs from case 1 only in writing DelayedAutostart as 0, which clears a 1 left
                // by an earlier run of case 1 instead of leaving it in place.
                if ( Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2" )
                {
                    // Modify service: Spooler (Print Spooler)
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + "" + component_Removed + "", "Start", "2", RegistryValueKind.DWord); // Automatic
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + "" + component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord); // Automatic (Delayed Start) OFF

                    // Modify service: PrintNotify (Printer Extensions and Notifications)
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\PrintNotify", "Start", "2", RegistryValueKind.DWord); // Automatic
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\PrintNotify", "DelayedAutostart", "0", RegistryValueKind.DWord); // Automatic (Delayed Start) OFF
                }

                // Cases 3 and 4 write only Start; any DelayedAutostart value already present is
                // left untouched.
                if ( Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3" )
                {
                    // Modify service: Spooler (Print Spooler)
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + "" + component_Removed + "", "Start", "3", RegistryValueKind.DWord); // Manual

                    // Modify service: PrintNotify (Printer Extensions and Notifications)
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\PrintNotify", "Start", "3", RegistryValueKind.DWord); // Manual
                }

                // Cases are separate if statements rather than else-if, but since they test one
                // value against different strings, at most one block runs.
                if ( Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4" )
                {
                    // Modify service: Spooler (Print Spooler)
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + "" + component_Removed + "", "Start", "4", RegistryValueKind.DWord); // Disabled

                    // Modify service: PrintNotify (Printer Extensions and Notifications)
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\PrintNotify", "Start", "4", RegistryValueKind.DWord); // Disabled
                }

                // 5. Remove Printer Support Services (Advanced)
                if ( Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5" )
                {
                    #region "#3b - windows-printing-spooler"

                    // -- Windows > WinSxS
                    component_Removed = "windows-printing-spooler";
                    // folder_Removed is relative here and is joined to WR8_MountFolder inside the
                    // command; in the registry steps below it holds a full key path instead.
                    folder_Removed = @"Windows\winsxs";
                    // Folder pass: DIR /A:D /B /S lists every subfolder under the WinSxS folder as
                    // a full path, findstr /C: keeps lines containing component_Removed (the ^
                    // escapes the pipe inside the FOR command), and "tokens=* delims= " hands each
                    // whole line, spaces included, to %X. For each match, SetACL sets owner and
                    // ACE recursively over containers and objects, then RD /S /Q runs twice on the
                    // folder.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // Started without waiting, so this command runs alongside the ones started
                    // after it.
                    Remove_Process.Start();

                    // Manifests is searched as files rather than folders, so this uses the WHERE
                    // variant.
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // File pass: WHERE /r searches the folder recursively for file names matching
                    // *component_Removed*, printing full paths. Owner and ACE are set in two
                    // separate SetACL runs, then DEL /F /Q /A:A deletes the file; /A:A selects
                    // only files whose archive attribute is set, so a match without that attribute
                    // stays.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Registry - Software (winners)
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Registry pass: REG QUERY /S /K /F searches key names only, recursively, for
                    // *component_Removed*, and each printed key path is taken over with -ot reg
                    // and removed with REG DELETE /F, which deletes the key with all its subkeys
                    // and values.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Process.Start on this instance replaces the process it tracks, so none of
                    // this region's three commands is waited on here; they may still be running
                    // when the next region starts.
                    Remove_Process.Start();

                    #endregion

                    #region "#3b - windows-printing-spooler-core.resources"

                    // -- Windows > WinSxS
                    component_Removed = "windows-p..oler-core.resources";
                    // Written with ".." in the middle because WinSxS folder and manifest names
                    // shorten long component names that way, and both the findstr and WHERE
                    // matches are plain substring or wildcard matches against those names.
                    folder_Removed = @"Windows\winsxs";
                    // Same folder pass as the first region, with the shorter component name.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs\Manifests";
                    // Same file pass over Manifests.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Registry - Software (winners)
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Same key search under SideBySide\Winners.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Waits only for the last process started, the registry search above; the
                    // folder and manifest passes of this region are not tracked by this call.
                    Remove_Process.WaitForExit();

                    #endregion

                    #region "#3b - windows-printing-spooler-ppc.resources"

                    // -- Windows > WinSxS
                    component_Removed = "windows-p..ooler-ppc.resources";
                    // Another shortened WinSxS name, handled by the same three passes.
                    folder_Removed = @"Windows\winsxs";
                    // Folder pass for this name.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs\Manifests";
                    // File pass over Manifests for this name.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Registry - Software (winners)
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Key search under SideBySide\Winners for this name.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Again waits only for the last command started.
                    Remove_Process.WaitForExit();

                    #endregion

                    #region "#3b - prnms003"

                    // -- Windows > System32\DriverStore\FileRepository
                    component_Removed = "prnms003";
                    // prnms003 is removed from six file locations and four registry roots in turn;
                    // component_Removed stays "prnms003" for the whole region while folder_Removed
                    // changes.
                    folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                    // Unlike the WinSxS folder passes above, this variant runs setowner and ace as
                    // two separate SetACL calls before the two RD calls.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    // -- Windows > WinSxS
                    folder_Removed = @"Windows\winsxs";
                    // Same two-call folder variant over WinSxS.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();

                    // Waits for the WinSxS folder pass only; the FileRepository pass started just
                    // before is not tracked.
                    Remove_Process.WaitForExit();

                    // -- Windows > Inf
                    folder_Removed = @"Windows\Inf";
                    // File pass over Inf for any file name containing prnms003.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // -- Windows > System32\Drivers
                    folder_Removed = @"Windows\System32\Drivers";
                    // File pass over System32\Drivers.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // -- Windows > System32\DriverStore
                    folder_Removed = @"Windows\System32\DriverStore";
                    // DriverStore is searched recursively, so this also reaches FileRepository
                    // again; files already removed by the folder pass are simply not listed.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // -- Windows > WinSxS\Manifests
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // File pass over WinSxS\Manifests for the same name.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Waits for the Manifests pass only; the Inf, Drivers and DriverStore passes
                    // may still run.
                    Remove_Process.WaitForExit();

                    // -- Registry - Software
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Key search for prnms003 under SideBySide\Winners.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Searches the Setup subtree of the WR8_Software hive for key names containing
                    // prnms003.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                    // Same key search, removing matches under Setup.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // -- Registry - System
                    folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                    // Key search for prnms003 under Services.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Searches the driver database in the WR8_System hive as well.
                    folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                    // Key search for prnms003 under DriverDatabase.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Waits only for the DriverDatabase search; the three searches before it are
                    // not tracked.
                    Remove_Process.WaitForExit();

                    #endregion

                    #region "#3c - spoolsv.exe & #2i spool"

                    // -- Windows > System32\spool
                    component_Removed = "spool";
                    // No search here: the target is the fixed folder
                    // WR8_MountFolder\Windows\System32\spool.
                    folder_Removed = @"Windows\System32";
                    // The folder path is built three times inline; SetACL takes ownership and
                    // grants full control recursively, then RD /S /Q removes the tree, run twice
                    // like the folder passes.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + "\" & RD /S /Q \"" + WR8_MountFolder + @"\" + folder_Removed + @"\" + component_Removed + "\"";
                    Remove_Process.Start();
                    // Waited on directly, since this is the only command in its step.
                    Remove_Process.WaitForExit();

                    // -- Windows > System32\spoolsv.exe
                    component_Removed = "spoolsv.exe";
                    folder_Removed = @"Windows\System32";
                    // File pass over System32 for spoolsv.exe.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // -- Windows > SysWOW64\spoolsv.exe
                    folder_Removed = @"Windows\SysWOW64";
                    // File pass over SysWOW64 for spoolsv.exe.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // -- Windows > System32\splwow64.exe
                    component_Removed = "splwow64.exe";
                    folder_Removed = @"Windows\System32";
                    // File pass over System32 for splwow64.exe.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // -- Windows > SysWOW64\splwow64.exe
                    folder_Removed = @"Windows\SysWOW64";
                    // File pass over SysWOW64 for splwow64.exe.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Covers only the last of the four file passes in this region.
                    Remove_Process.WaitForExit();

                    #endregion

                    #region "#3d - gpprnext.dll"

                    // -- Windows > System32\gpprnext.dll
                    component_Removed = "gpprnext.dll";
                    folder_Removed = @"Windows\System32";
                    // File pass over System32 for gpprnext.dll.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // -- Windows > SysWOW64\gpprnext.dll
                    folder_Removed = @"Windows\SysWOW64";
                    // File pass over SysWOW64 for gpprnext.dll.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    #endregion

                    #region "#3e - ppcRsopCompSchema.dll"

                    // -- Windows > System32\ppcRsopCompSchema.dll
                    component_Removed = "ppcRsopCompSchema";
                    folder_Removed = @"Windows\System32";
                    // File pass over System32 for this name.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // -- Windows > SysWOW64\ppcRsopCompSchema.dll
                    folder_Removed = @"Windows\SysWOW64";
                    // File pass over SysWOW64 for this name.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Waits for the SysWOW64 pass only.
                    Remove_Process.WaitForExit();

                    #endregion

                    #region "#3f - PrintConfig.dll"

                    // -- Windows > System32\PrintConfig.dll
                    component_Removed = "PrintConfig.dll";
                    folder_Removed = @"Windows\System32";
                    // File pass over System32 for PrintConfig.dll.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // -- Windows > SysWOW64\PrintConfig.dll
                    folder_Removed = @"Windows\SysWOW64";
                    // File pass over SysWOW64 for PrintConfig.dll.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // Waits for the SysWOW64 pass only.
                    Remove_Process.WaitForExit();

                    #endregion

                    #region "#4a - Spooler Services"

                    // Spooler
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\Spooler";
                    // Direct key variant: one fixed path, owner then ACE applied recursively so
                    // every subkey is writable, then REG DELETE /F removes the key tree.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    // Every direct key deletion from here on is waited on individually, so these
                    // run one after another.
                    Remove_Process.WaitForExit();

                    // PrintNotify
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\PrintNotify";
                    // Same direct deletion for the PrintNotify service key.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    #endregion

                    #region "#5f - Print Registry Settings"

                    // Removes the print control key of the WR8_System hive.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Print";
                    // Direct deletion of Control\Print.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Removes the Print event log source key.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\Print";
                    // Direct deletion of the Print event log key.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Removes the Print key under Windows NT\CurrentVersion in the WR8_Software
                    // hive.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Print";
                    // Direct deletion of that Print key.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // A single named GPExtensions subkey, deleted by exact path rather than by
                    // search.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Winlogon\GPExtensions\{8A28E2C5-8D06-49A4-A08C-632DAA493E17}";
                    // Direct deletion of that GPExtensions subkey.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // a1ad1bbb-3b33-4260-a74c-5fd8bc1479fc
                    component_Removed = "a1ad1bbb-3b33-4260-a74c-5fd8bc1479fc";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Internet Explorer\Low Rights\ElevationPolicy";
                    // Key search under ElevationPolicy in the native view.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Reassigns the same value; this pass repeats the search under the Wow6432Node
                    // copy of ElevationPolicy.
                    component_Removed = "a1ad1bbb-3b33-4260-a74c-5fd8bc1479fc";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Internet Explorer\Low Rights\ElevationPolicy";
                    // Key search under the Wow6432Node ElevationPolicy.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Waits for the Wow6432Node search only.
                    Remove_Process.WaitForExit();

                    // f735e733-d681-4aef-83c1-7ec82cac5ecc
                    component_Removed = "f735e733-d681-4aef-83c1-7ec82cac5ecc";
                    // Searches the whole Classes tree recursively, a much larger scan than the
                    // earlier subtrees.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Key search for this GUID under Classes.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // spoolsv.exe
                    component_Removed = "spoolsv.exe";
                    // Matches key names containing spoolsv.exe anywhere under Classes.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Key search for spoolsv.exe under Classes.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Waits for the spoolsv.exe search only.
                    Remove_Process.WaitForExit();

                    // BA7C0D29-81CA-4901-B450-634E20BB8C34
                    component_Removed = "BA7C0D29-81CA-4901-B450-634E20BB8C34";
                    // Another GUID searched across all of Classes.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Key search for this GUID under Classes.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // AA0B85DA-FDDF-4272-8D1D-FF9B966D75B0
                    component_Removed = "AA0B85DA-FDDF-4272-8D1D-FF9B966D75B0";
                    // Last GUID searched across all of Classes.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Key search for this GUID under Classes.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Waits for the last Classes search before closing.
                    Remove_Process.WaitForExit();

                    #endregion

                    // Releases the resources held for the last started process; reached only on
                    // the case 5 path.
                    Remove_Process.Close();
                }
            }

            catch (Exception exc1)
            {
                // Any step above that throws lands here, and the steps after it in that case are
                // skipped.
                exc = exc1;

                // The message is copied into a local; RemoverApply_Error is called with no
                // arguments.
                componentToLog = "" + exc.Message + "";
                // After the catch, progress is reported with totalCompo on every path: success, no
                // matching case, or error.
                RemoverApply_Error();
            }

            // Update Progress Bar
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion
    }
}
