/*
 * Deletes three smart-card driver components from the Windows tree under WR8_MountFolder and from
 * registry hives loaded at HKLM\WR8_Software and HKLM\WR8_System. For each tag placed in
 * component_Removed (smartcard., smartcardfilter., smartcardreader.), the method sends ten cmd /C
 * command lines through the shared Remove_Process: two remove matching directories, four remove
 * matching files and four remove matching registry keys. Each line uses SetACL to make the
 * Administrators group owner, with full access, before deleting. The fields component_Removed and
 * folder_Removed are rewritten before each command is built, commands run strictly one after
 * another, and totalCompo is reported as progress after success or failure alike.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        // [Techs_Smartcards_All] =================================================
        private void RemoveDrivers_SmartCardSupport()
        {
            // Both locals stay null on success; only the catch block fills them.
            string errorMessage = null;
            Exception e = null;

            // Only .NET exceptions reach the catch, for example Start failing to launch the
            // process. No exit code is read, so a command that fails inside the shell throws
            // nothing and the next step runs anyway.
            try
            {
                // === smartcard ===============================================================================
                component_Removed = "smartcard.";

                // = folders
                // ==> folder_1_System32_Driverstore
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // The shell loops over each line printed by the quoted inner command. DIR /A:D /B
                // /S lists every directory below FileRepository as a full path, and findstr /C:
                // keeps the lines that contain the tag as a literal, case-sensitive substring. The
                // caret escapes the pipe so that it belongs to the inner command rather than to
                // FOR. tokens=* hands the whole line to %X, so paths with spaces survive. A single
                // percent sign is correct on a command line but would need doubling inside a batch
                // file.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "RD /S /Q \"%X\" & " +
                    "RD /S /Q \"%X\"";
                // Start returns without waiting, so a wait follows it: this command has ended
                // before the winsxs scan begins.
                Remove_Process.Start();
                // WaitForExit has no timeout, so this thread stays blocked until cmd and every
                // SetACL, RD or DEL it ran in sequence have finished; one hanging tool holds up
                // the whole method.
                Remove_Process.WaitForExit();

                // ==> folder_2_Winsxs
                folder_Removed = "Windows\\winsxs";
                // SetACL first makes S-1-5-32-544, the well-known SID of the built-in
                // Administrators group, the owner of %X, then adds an ACE granting that group full
                // control. The owner step comes first because an owner may rewrite the ACL even
                // when the current one denies access. -rec cont_obj applies both steps to the item
                // and everything below it. Each & runs the next command whether or not the
                // previous one succeeded.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                     "RD /S /Q \"%X\" & " +
                     "RD /S /Q \"%X\"";
                // Each Start launches a fresh run of the same Process object. Only Arguments
                // changes in this method, so every other StartInfo setting carries over between
                // runs.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // = "Files"
                // ==> folder_3_Inf
                folder_Removed = "Windows\\Inf";
                // WHERE /r walks Windows\Inf recursively and prints the full path of each file
                // whose name matches *smartcard.*. For example, smartcard.inf and abcsmartcard.pnf
                // match, but smartcardreader.inf does not. Unlike findstr, WHERE ignores case. DEL
                // /F also removes read-only files, /Q suppresses prompts, and /A:A restricts
                // deletion to files that carry the archive attribute.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "DEL /F /Q /A:A \"%X\"";
                // When WHERE finds nothing, it writes only to the error stream, which FOR /F does
                // not read. The DO part then runs zero times and the step changes nothing.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> folder_4_System32_Drivers
                folder_Removed = "Windows\\System32\\Drivers";
                // Same file search, rooted at System32\Drivers. The leading star accepts any
                // prefix, so xsmartcard.sys matches as well as smartcard.sys. On a file, -rec
                // cont_obj has no children to visit, and SetACL works on the file alone.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> folder_5_System32_Driverstore
                folder_Removed = "Windows\\System32\\DriverStore";
                // This root includes FileRepository. Once the first step has removed the matching
                // directories there, their files no longer appear. What can still match here are
                // files named with the tag that sit in directories whose path lacked it.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> folder_6_Winsxs_Manifests
                folder_Removed = "Windows\\winsxs\\Manifests";
                // The winsxs directory step listed only directories, and DIR /A:D never lists
                // plain files. Manifest files with the tag inside winsxs\Manifests are therefore
                // reached only by this file search.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // = Keys
                // ==> key_1_Software_Winners
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F searches only key names, recursively below the given key. It
                // treats * as a wildcard and, without /E, accepts a match anywhere in the name;
                // each hit is printed as a full key path. Unlike the file steps, this path is not
                // prefixed with WR8_MountFolder because it names a hive loaded under
                // HKLM\WR8_Software. If nothing is loaded there, REG QUERY fails and the loop body
                // never runs.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "REG DELETE \"%X\" /F";
                // REG DELETE /F removes each matched key with all its subkeys and asks for no
                // confirmation. A subkey that the query also listed may already be gone when its
                // turn comes, and that delete just fails.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> key_2_Software_Setup
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                // Same key search, under CurrentVersion\Setup. REG QUERY /F ignores case because
                // /C is not given, which differs from the case-sensitive findstr filter in the
                // directory steps.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> key_3_System_Services
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                // Only ControlSet001 of the loaded System hive is searched, so other control sets
                // are left as they are. A key named plain smartcard, with no dot after it, does
                // not match *smartcard.*; only keys whose name contains the tag followed by a dot
                // are removed.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> key_4_System_Driverdatabase
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                // -ot reg makes SetACL treat %X as a registry key instead of a file path. That is
                // the only change from the SetACL calls in the file steps.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // After this wait the first tag is finished. Nothing is checked between tags, so
                // the second pass starts regardless of what the first one achieved.
                Remove_Process.WaitForExit();

                // === smartcardfilter =========================================================================
                component_Removed = "smartcardfilter.";

                // = folders
                // ==> folder_1_System32_Driverstore
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // The same ten steps now repeat with smartcardfilter. in the field
                // component_Removed, which each argument string reads when it is built. The
                // trailing dot keeps the tags apart. A path holding smartcardfilter.inf contains
                // smartcard but not smartcard., because f follows smartcard. The first pass
                // therefore left it alone, and this pass removes it.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "RD /S /Q \"%X\" & " +
                    "RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> folder_2_Winsxs
                folder_Removed = "Windows\\winsxs";
                // findstr tests the whole path, so subfolders of a matched winsxs directory match
                // too. If their parent was already removed, RD reports a missing path and the loop
                // moves on. RD /S /Q removes a whole tree without asking.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "RD /S /Q \"%X\" & " +
                    "RD /S /Q \"%X\"";
                // The second RD on the same %X runs even when the first one succeeded. In that
                // case it finds no path and only reports an error.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // = "Files"
                // ==> folder_3_Inf
                folder_Removed = "Windows\\Inf";
                // The pattern leaves the extension open, so both smartcardfilter.inf and
                // smartcardfilter.pnf would match here. The name only has to contain the tag
                // followed directly by a dot.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> folder_4_System32_Drivers
                folder_Removed = "Windows\\System32\\Drivers";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> folder_5_System32_Driverstore
                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> folder_6_Winsxs_Manifests
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // = Keys
                // ==> key_1_Software_Winners
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> key_2_Software_Setup
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> key_3_System_Services
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> key_4_System_Driverdatabase
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // End of the second pass. The third tag follows, with the same ten steps in the
                // same order.
                Remove_Process.WaitForExit();

                // === smartcardreader =========================================================================
                component_Removed = "smartcardreader.";

                // = folders
                // ==> folder_1_System32_Driverstore
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // This is the third and last tag, smartcardreader. Its names contain smartcard
                // without the dot right after it, so a name like smartcardreader.inf was not
                // matched in the first pass.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "RD /S /Q \"%X\" & " +
                    "RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> folder_2_Winsxs
                folder_Removed = "Windows\\winsxs";
                // The /Q on RD /S and on DEL suppresses confirmation prompts. A prompt would leave
                // cmd waiting for input while WaitForExit waits on cmd.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "RD /S /Q \"%X\" & " +
                    "RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // = "Files"
                // ==> folder_3_Inf
                folder_Removed = "Windows\\Inf";
                // For this tag the Inf search matches smartcardreader.inf but not smartcard.inf,
                // because the name must contain smartcardreader followed by a dot.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> folder_4_System32_Drivers
                folder_Removed = "Windows\\System32\\Drivers";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> folder_5_System32_Driverstore
                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> folder_6_Winsxs_Manifests
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // = Keys
                // ==> key_1_Software_Winners
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> key_2_Software_Setup
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> key_3_System_Services
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // ==> key_4_System_Driverdatabase
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                // This is the last command of the method, aimed at the reader's keys under
                // DriverDatabase. Its wait must finish before Close runs below.
                Remove_Process.StartInfo.Arguments =
                    "/C " +
                    "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                    Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                    "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close is reached only after all thirty commands have returned without an
                // exception. It releases what Remove_Process held for the last run.
                Remove_Process.Close();

            }
            catch (Exception ex)
            {
                // Any exception skips every remaining step, so the items of later steps and tags
                // stay in place. The handler stores the exception, takes its message and calls
                // RemoverApply_Error.
                e = ex;
                errorMessage = "" + e.Message + "";
                // When this returns, execution continues past the catch to the progress report.
                RemoverApply_Error();
            }
            // Atualiza do ProgressBar
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
