/*
 * Applies one of five HomeGroup settings to an offline Windows image. The setting is chosen by the
 * text of the fourth attribute of the XML node selected by i. Settings 1 to 4 write the Start
 * value of the HomeGroupListener and HomeGroupProvider service keys under
 * HKEY_LOCAL_MACHINE\WR8_System, and settings 1 and 2 also write DelayedAutostart. Setting 5
 * removes the feature: for each target it overwrites the shared fields component_Removed and
 * folder_Removed, builds a cmd command line from them into Remove_Process.StartInfo.Arguments and
 * starts that process, so every assignment has to precede the Start that reads it. Each removal
 * command lists matching folders, files or keys, makes the Administrators group owner, grants it
 * full control and deletes the match, and any exception goes to RemoverApply_Error before the
 * progress report that ends every path.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.DirectoryServices;
using Microsoft.Win32;

#endregion

namespace BelraTro {
	public partial class Form_Remover_Apply: Form {
		// ------------------------------------------------------------------------
		// [Services] HomeGroupListener & HomeGroupProvider & COM
        void Services_HomeGroupListenerandProviderServices() {
            // Both locals are assigned only inside the catch block below, so on the success path
            // they stay null until the method returns; they hold the caught exception and a copy
            // of its message.
            Exception EXP = null;
            string errorMessage = null;
            #region

            // One try block spans every mode. A failure at any point, such as a missing XML
            // attribute, a value the registry API rejects or a process that cannot be started,
            // abandons the remaining steps of that mode and jumps to the catch. Steps already done
            // are not undone, and commands already launched are separate processes that keep
            // running after the exception.
            try {
                #region

                // Names the listener service for modes 1 to 4; their listener paths append this
                // field, while the provider's key name is spelled out literally. Mode 5 overwrites
                // the field before its first command reads it. Because component_Removed is a
                // field of the form, it keeps whatever value was assigned last after this method
                // returns: HomeGroupListener for modes 1 to 4, and the final GUID of the last
                // block for mode 5.
                component_Removed = "HomeGroupListener";

                // Attribute index 3 is the fourth attribute of the node selected by i. If the node
                // has fewer attributes, Item(3) returns null and reading InnerText throws a
                // NullReferenceException, which the catch turns into an error report. The
                // comparison is an exact ordinal match, so text such as " 1" or "01" selects no
                // mode. The five checks are separate ifs, but they test one unchanged value, so at
                // most one body runs; any other text leaves the image untouched and goes straight
                // to the progress report.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1") {
                    #region

                    // Registry.SetValue takes the root name from the front of the path and creates
                    // the listener key if it does not exist yet. With RegistryValueKind.DWord the
                    // string "2" is converted to the integer 2, so the value is stored as a DWORD
                    // rather than as text; a string that cannot be converted would throw
                    // ArgumentException. The path resolves to
                    // HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\HomeGroupListener, and
                    // Start 2 is the automatic start type.
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System" + "\\" + "ControlSet001" + "\\" + "Services" + "\\" + component_Removed + "" + "", "Start", "2", RegistryValueKind.DWord);
                    // DelayedAutostart 1 combined with Start 2 gives the delayed automatic start
                    // type. If the Start write above throws, execution leaves for the catch and
                    // this write never happens.
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System" + "\\" + "ControlSet001" + "\\" + "Services" + "\\" + component_Removed + "" + "", "DelayedAutostart", "1", RegistryValueKind.DWord);

                    // The provider gets the same pair of values, but its key name is written
                    // literally instead of coming from component_Removed, so changing that field
                    // does not redirect these writes.
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System" + "\\" + "ControlSet001" + "\\" + "Services" + "\\" + "HomeGroupProvider", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System" + "\\" + "ControlSet001" + "\\" + "Services" + "\\" + "HomeGroupProvider", "DelayedAutostart", "1", RegistryValueKind.DWord);
                    #endregion
                }

                // Mode 2 is plain automatic start. Start stays 2, and DelayedAutostart is written
                // as 0 instead of being deleted, which overrides a 1 left in the key by an earlier
                // mode 1 run on the same image.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2") {
                    #region

                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System" + "\\" + "ControlSet001" + "\\" + "Services" + "\\" + component_Removed + "" + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System" + "\\" + "ControlSet001" + "\\" + "Services" + "\\" + component_Removed + "" + "", "DelayedAutostart", "0", RegistryValueKind.DWord);

                    // Same non-delayed automatic setting for the provider, again through its
                    // literal key name; together with the next write it mirrors the listener pair
                    // above.
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System" + "\\" + "ControlSet001" + "\\" + "Services" + "\\" + "HomeGroupProvider", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System" + "\\" + "ControlSet001" + "\\" + "Services" + "\\" + "HomeGroupProvider", "DelayedAutostart", "0", RegistryValueKind.DWord);
                    #endregion
                }

                // Mode 3 sets Start 3, the manual (demand) start type. Only Start is written, so a
                // DelayedAutostart value already present in either key keeps its old content.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3") {
                    #region

                    // Converted to the DWORD 3 by Registry.SetValue, exactly as "2" becomes 2 in
                    // the modes above.
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System" + "\\" + "ControlSet001" + "\\" + "Services" + "\\" + component_Removed + "" + "", "Start", "3", RegistryValueKind.DWord);

                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System" + "\\" + "ControlSet001" + "\\" + "Services" + "\\" + "HomeGroupProvider", "Start", "3", RegistryValueKind.DWord);
                    #endregion
                }

                // Mode 4 sets Start 4, which disables both services. Nothing is deleted and
                // DelayedAutostart is left alone, so both keys and their other values remain in
                // the image.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4") {
                    #region

                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System" + "\\" + "ControlSet001" + "\\" + "Services" + "\\" + component_Removed + "" + "", "Start", "4", RegistryValueKind.DWord);

                    // Provider key gets the same disabled start type; as in every mode, the
                    // listener is written first and the provider second.
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System" + "\\" + "ControlSet001" + "\\" + "Services" + "\\" + "HomeGroupProvider", "Start", "4", RegistryValueKind.DWord);
                    #endregion
                }

                // Mode 5 removes the feature in several phases: component-store folders, manifest
                // files and servicing keys first; then HomeGroup folders and binaries under
                // Windows; then service, class, wizard, firewall and other registry entries. Every
                // step reuses the one Remove_Process object and changes only Arguments between
                // Start calls, so whatever else StartInfo holds applies unchanged to every command
                // started here.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5") {
                    #region

                    #region

                    // First component-store target. component_Removed is the text the directory
                    // filter and the wildcard searches look for. It and folder_Removed are read at
                    // the moment the Arguments string is built, so reassigning them afterwards
                    // does not change a command that was already built or started.
                    component_Removed = "windows-shell-homegroup";
                    // Relative to WR8_MountFolder: the command joins the two with a backslash,
                    // giving <mount>\Windows\winsxs, so the value is written without a leading
                    // backslash.
                    folder_Removed = "Windows\\winsxs";

                    // Written for cmd.exe's /C syntax. DIR /A:D /B /S lists every subdirectory
                    // under <mount>\Windows\winsxs as a full path, one per line; ^| escapes the
                    // pipe so it belongs to the command inside the single quotes, and findstr /C:
                    // keeps only lines containing windows-shell-homegroup, comparing
                    // case-sensitively. FOR /F with tokens=* puts each whole line into %X. For
                    // every folder, SetACL makes S-1-5-32-544, the built-in Administrators group,
                    // the owner and then grants that group full control, both recursing through
                    // containers and objects, and RD /S /Q deletes the tree.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // Starts the command and returns at once. The same Process object is started
                    // again a few lines below, so from then on it refers only to the latest
                    // command, and this one may still be running when the next begins.
                    Remove_Process.Start();

                    // Second location for the same component: individual files under
                    // winsxs\Manifests whose names contain the component text anywhere.
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // WHERE /r searches the folder tree recursively for the pattern
                    // *windows-shell-homegroup* and prints each match as a full path, which FOR /F
                    // hands on one at a time. SetACL runs with -ot file here because the targets
                    // are files. DEL /F includes read-only files, /Q suppresses prompts, and /A:A
                    // selects only files carrying the archive attribute.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    // Second Start for this component; the directory sweep started above has not
                    // been waited on.
                    Remove_Process.Start();

                    // Component Based Servicing in the WR8_Software tree is searched for this
                    // first component only; the later components skip this location and search
                    // SideBySide\Winners alone.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                    // REG QUERY /S /K /F "*windows-shell-homegroup*" searches recursively,
                    // matching key names only, and prints each matching key as a full path. FOR /F
                    // feeds each path to SetACL with -ot reg, which takes ownership and grants
                    // full control down the subtree, and REG DELETE /F then removes the key with
                    // all its subkeys without a prompt. Without /C, REG QUERY compares names
                    // case-insensitively.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Same key search and delete with only the root changed to SideBySide\Winners;
                    // component_Removed still holds windows-shell-homegroup because it is not
                    // reassigned here.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    // Fourth Start for this component with no wait in between, so up to four
                    // commands may be running together at this point.
                    Remove_Process.Start();

                    // Blocks until the command from the most recent Start finishes, here the
                    // Winners cleanup. The three commands started before it in this block are not
                    // waited on and may still be running when the next component begins. A later
                    // step that must see their effect would need its own WaitForExit after the
                    // Start it depends on.
                    Remove_Process.WaitForExit();
                    #endregion

                    #region

                    // Second component. It and every later component-store component are cleaned
                    // in three places only: the directory tree, the Manifests files and
                    // SideBySide\Winners.
                    component_Removed = "windows-homegroup-controlpanel";
                    folder_Removed = "Windows\\winsxs";

                    // Same directory command as the first component, now filtering on
                    // windows-homegroup-controlpanel. Because findstr tests the whole printed
                    // path, any subdirectory lying inside a matching folder is listed as well;
                    // once RD has removed the parent, the RD calls on those children find nothing
                    // to delete.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // Not waited on: this command, the next two for the control panel component
                    // and the three for the resources component after it all start before the wait
                    // at the end of the resources block.
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // The pattern *windows-homegroup-controlpanel* also matches longer names that
                    // contain this text, so a manifest belonging to a package whose name extends
                    // it is deleted by this same search.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // Winners keys for the control panel component; the case-insensitive wildcard
                    // compares only key names, not value data.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    #endregion

                    #region

                    // Third component. The text, both dots included, is passed unchanged to all
                    // three searches; WHERE and REG QUERY wrap it in asterisks, findstr takes it
                    // as the /C: search string.
                    component_Removed = "windows-h..trolpanel.resources";
                    folder_Removed = "Windows\\winsxs";

                    // RD /S /Q runs twice on each match. The two are joined with &, which runs the
                    // second whatever the first returned, so a tree the first RD could not fully
                    // remove gets a second attempt.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // Ownership comes first because the owner of a file can always change its
                    // permissions; the full-control entry granted next is what lets DEL remove the
                    // file. All three commands are chained with &, which does not check results,
                    // so DEL still runs if SetACL fails.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // Winners keys for the resources component; the wildcard
                    // *windows-h..trolpanel.resources* is matched against every key name below
                    // Winners.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Waits only for the Winners command just started. Counting back to the
                    // previous wait, six commands were started, three for the control panel
                    // component and three for its resources, and the first five are not waited on.
                    Remove_Process.WaitForExit();
                    #endregion

                    #region

                    // windows-homegroup-provsvc is cleaned in the same three places as the
                    // components above; its resources and license packages follow in the next
                    // blocks.
                    component_Removed = "windows-homegroup-provsvc";
                    folder_Removed = "Windows\\winsxs";

                    // Directory sweep for windows-homegroup-provsvc. Note that the full path
                    // printed by DIR includes the mount folder, so findstr compares the component
                    // text against the whole line, mount path and all.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // Manifest files for windows-homegroup-provsvc; WHERE starts in
                    // winsxs\Manifests and descends into any subfolders it has.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // REG QUERY prints each matching key on its own line; FOR /F with delims= " "
                    // and tokens=* keeps the whole line, spaces included, so key names containing
                    // spaces reach SetACL and REG DELETE intact inside the quotes around %X.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    #endregion

                    #region

                    // Resources package of the previous component; together the two blocks start
                    // six commands before the wait below.
                    component_Removed = "windows-h..p-provsvc.resources";
                    folder_Removed = "Windows\\winsxs";

                    // Folder sweep for the resources package. A folder matched by both this filter
                    // and an earlier one may be handled by two concurrent commands; whichever gets
                    // there first deletes it.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // File search for the resources package in winsxs\Manifests, with the same
                    // take-ownership, grant, delete chain as every file step.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Waits for the last of the six commands, the Winners delete for
                    // windows-h..p-provsvc.resources.
                    Remove_Process.WaitForExit();
                    #endregion

                    #region

                    // License package. Its three commands start right after the previous wait, but
                    // the next wait comes only after the diagnostic block below, six Starts later.
                    component_Removed = "windows-h..oup-provsvc-license";
                    folder_Removed = "Windows\\winsxs";

                    // SetACL receives the folder path from %X with surrounding quotes, so folder
                    // names containing spaces stay one argument.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // Manifest file search for the license package; DEL receives the full path
                    // printed by WHERE.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    // Third Start for the license package; the next WaitForExit is three Starts
                    // further on.
                    Remove_Process.Start();
                    #endregion

                    #region

                    // windows-homegroupdiagnostic uses the same three searches. The directory
                    // filter is a case-sensitive substring test, so a folder spelling the name
                    // with different capitals is not selected by findstr, while the Winners key
                    // search would still match such a key.
                    component_Removed = "windows-homegroupdiagnostic";
                    folder_Removed = "Windows\\winsxs";

                    // DIR lists directories only (/A:D), so files whose names contain the
                    // component text are left to the Manifests search below.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // Pattern *windows-homegroupdiagnostic*; a file whose name only contains the
                    // abbreviated diagnostic names used in the later blocks does not match it.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Closes the batch of six Starts that began with the license package; only the
                    // Winners search for the diagnostic component is waited on.
                    Remove_Process.WaitForExit();
                    #endregion

                    #region

                    // Resources of the diagnostic component; its three commands open the next
                    // batch of six.
                    component_Removed = "windows-h..iagnostic.resources";
                    folder_Removed = "Windows\\winsxs";

                    // Directory sweep for the diagnostic resources package, deleted with RD /S /Q
                    // after the recursive ownership and permission change.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // Key search and delete for the diagnostic resources package under Winners.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    #endregion

                    #region

                    // Interop package of the diagnostic component, the second half of this batch
                    // of six.
                    component_Removed = "windows-h..pdiagnostic.interop";
                    folder_Removed = "Windows\\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // File search for the interop package; DEL /F also removes read-only files
                    // among the matches.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Waits for the Winners search of the interop package only.
                    Remove_Process.WaitForExit();
                    #endregion

                    #region

                    // Applet package. This block also covers the netlistmgr interop package before
                    // it waits, so six commands run between waits again.
                    component_Removed = "windows-h..controlpanel-applet";
                    folder_Removed = "Windows\\winsxs";

                    // Folder sweep for the applet package under winsxs.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    // Third Start for the applet package; the netlistmgr package follows
                    // immediately without a wait.
                    Remove_Process.Start();

                    // The three dots are part of the search text, so only names containing exactly
                    // that sequence are selected.
                    component_Removed = "windows-h...netlistmgr.interop";
                    folder_Removed = "Windows\\winsxs";

                    // Same directory sweep, now for the netlistmgr interop package.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // File search for the netlistmgr interop package in winsxs\Manifests.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Waits for the netlistmgr Winners delete; the applet's three commands and the
                    // other two netlistmgr commands are not waited on.
                    Remove_Process.WaitForExit();
                    #endregion

                    #region

                    // windows-homegroup-listsvc, cleaned together with its resources package in
                    // one batch of six.
                    component_Removed = "windows-homegroup-listsvc";
                    folder_Removed = "Windows\\winsxs";

                    // Directory sweep for windows-homegroup-listsvc; every matching folder and
                    // everything below it is taken over and deleted.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // Manifest file search for windows-homegroup-listsvc.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Resources package of the listener component, searched with the same three
                    // commands.
                    component_Removed = "windows-h..p-listsvc.resources";
                    folder_Removed = "Windows\\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // File search for the listener resources package; matches anywhere in a file
                    // name are accepted because of the surrounding asterisks.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Waits for the Winners delete of the listener resources package, the sixth
                    // Start since the previous wait.
                    Remove_Process.WaitForExit();
                    #endregion

                    #region

                    // Last component-store component. This block has only its own three Starts
                    // before its wait, so the wait below ends the component-store phase with the
                    // Winners delete for windows-printing-homegroup.
                    component_Removed = "windows-printing-homegroup";
                    folder_Removed = "Windows\\winsxs";

                    // Directory sweep for windows-printing-homegroup under winsxs.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // Manifest files for windows-printing-homegroup.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Waits for the Winners delete started just above; commands from earlier
                    // batches that were never waited on may still be running.
                    Remove_Process.WaitForExit();
                    #endregion
                    #endregion

                    #region

                    #region

                    // Second phase: folders anywhere under <mount>\Windows whose full path
                    // contains HomeGroup. Because the search starts at Windows itself it also
                    // walks winsxs and every other subtree, and because findstr is case-sensitive,
                    // paths spelling the word in other capitals are not picked up by this step.
                    component_Removed = "HomeGroup";
                    folder_Removed = "Windows";

                    // Same DIR, findstr, SetACL and RD chain as the component-store steps, only
                    // with the wider Windows root; each match is deleted with its whole subtree.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    // Any path containing Windows-HomeGroupDiagnostic also contains HomeGroup, so
                    // the pass above selects the same folders. The two commands may run at the
                    // same time, and whichever reaches a folder first deletes it.
                    component_Removed = "Windows-HomeGroupDiagnostic";
                    folder_Removed = "Windows";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    // Waits for the second folder pass; the first one, started just before it, is
                    // not waited on.
                    Remove_Process.WaitForExit();
                    #endregion

                    #region

                    // Third phase: single files by name. hgcpl.dll is searched with the pattern
                    // *hgcpl.dll* under System32 and then SysWOW64, so a name that merely contains
                    // the text, such as hgcpl.dll.mui, is selected as well.
                    component_Removed = "hgcpl.dll";
                    folder_Removed = "Windows\\System32";

                    // WHERE /r walks System32 recursively, so copies in its subfolders are found
                    // too; each hit is made Administrators-owned, given full control for that
                    // group and deleted with DEL.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    // The same search runs in the second system folder. On an image without
                    // SysWOW64 the search finds nothing and the FOR loop body never runs.
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    #endregion

                    #region

                    // provsvc.dll gets the same two-folder search; the four Starts since the last
                    // wait end at the wait below.
                    component_Removed = "provsvc.dll";
                    folder_Removed = "Windows\\System32";

                    // System32 search for provsvc.dll; the pattern also covers longer names that
                    // contain it.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";
                    // SysWOW64 search for provsvc.dll, the fourth Start of this batch.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    // Waits only for the SysWOW64 search for provsvc.dll.
                    Remove_Process.WaitForExit();
                    #endregion

                    #region

                    // provsvc.ptxml and the license file below form the next batch of four
                    // commands.
                    component_Removed = "provsvc.ptxml";
                    folder_Removed = "Windows\\System32";

                    // System32 search for provsvc.ptxml; subfolders are included through /r.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    // The name contains dots and hyphens but no wildcard characters of its own;
                    // the surrounding asterisks are the only wildcards, so the text may appear
                    // anywhere inside a file name.
                    component_Removed = "provsvc-license-ppdlic.xrm-ms";
                    folder_Removed = "Windows\\System32";

                    // System32 search for the provsvc license file.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    // Waits for the SysWOW64 search for the provsvc license file, the fourth Start
                    // since the previous wait.
                    Remove_Process.WaitForExit();

                    // Shell license file; its two searches and the assembly search below form a
                    // batch of three before the next wait.
                    component_Removed = "shell-homegroup-ppdlic.xrm-ms";
                    folder_Removed = "Windows\\System32";

                    // System32 search for shell-homegroup-ppdlic.xrm-ms.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    #endregion

                    #region

                    // Searches Windows\assembly recursively for files whose names contain
                    // Microsoft-Windows-HomeGroupDiagnostic. Only files are deleted, so the
                    // folders that held them remain.
                    component_Removed = "Microsoft-Windows-HomeGroupDiagnostic";
                    folder_Removed = "Windows\\assembly";

                    // File search in the assembly tree with the same ownership, grant and DEL
                    // chain as the system-folder searches.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    // Waits for the assembly search; the two searches for the shell license file
                    // are not waited on.
                    Remove_Process.WaitForExit();
                    #endregion

                    #region

                    // ListSvc.dll in both system folders, followed by its own wait, so this pair
                    // is the whole batch.
                    component_Removed = "ListSvc.dll";
                    folder_Removed = "Windows\\System32";

                    // System32 search for ListSvc.dll.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    // Waits for the SysWOW64 search for ListSvc.dll.
                    Remove_Process.WaitForExit();
                    #endregion

                    #region

                    // hgprint.dll closes the file phase with the same pair of searches.
                    component_Removed = "hgprint.dll";
                    folder_Removed = "Windows\\System32";

                    // System32 search for hgprint.dll.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    // Wait ending the file phase; its batch holds the System32 and SysWOW64
                    // searches for hgprint.dll.
                    Remove_Process.WaitForExit();
                    #endregion
                    #endregion

                    #region

                    #region

                    // Fourth phase, registry cleanup. The provider's service key is found by
                    // searching Services in the WR8_System tree instead of being addressed by a
                    // fixed path, so every key whose name contains HomeGroupProvider is deleted
                    // with its subkeys, not just the service key itself.
                    component_Removed = "HomeGroupProvider";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services";

                    // REG QUERY lists each matching key path; SetACL first takes ownership and
                    // grants full control recursively, because REG DELETE removes the entire
                    // subtree and has to be able to delete every subkey in it.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    #endregion

                    #region

                    // From here on most entries are GUIDs searched under Classes in the
                    // WR8_Software tree. The wildcard match selects any key whose name contains
                    // the GUID text, wherever it sits below Classes, so one GUID can remove
                    // several keys under different parents.
                    component_Removed = "24D568C5-F3AE-4F91-9CD9-AA18876DA7C2";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    // Recursive /S search through all of Classes; this full scan of Classes is
                    // repeated once for every GUID below.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Second GUID under Classes; its command starts while the two commands above
                    // may still be running.
                    component_Removed = "006E61DF-1A43-4F2C-B26F-780BAEA3A92D";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Third GUID of this batch; the matched keys are deleted together with their
                    // subkeys.
                    component_Removed = "ffe1df5f-9f06-46d3-af27-f1fc10d63892";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Waits after four Starts: the HomeGroupProvider service search and the first
                    // three Classes GUIDs, of which only the last is waited on.
                    Remove_Process.WaitForExit();

                    // Next batch of four GUID searches, each a full recursive scan of Classes
                    // followed by a recursive ownership and permission change on every match.
                    component_Removed = "50a9ab2a-20f8-4d71-9f32-9fd305b49601";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Another Classes search; keys that an earlier concurrent command already
                    // deleted simply do not appear in its listing.
                    component_Removed = "ff363bfe-4941-4179-a81c-f3f1ca72d820";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // The GUID text mixes upper- and lower-case letters; the case-insensitive
                    // search matches key names regardless.
                    component_Removed = "C4050BC4-29E1-4c8f-BF6E-6EBAD21E0673";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "6f33340d-8a01-473a-b75f-ded88c8360ce";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Ends the batch of four that started with the 50a9ab2a GUID.
                    Remove_Process.WaitForExit();

                    // Another group of four GUIDs. The text is used with hyphens but without
                    // braces, so it matches a key named with braces around the GUID as well as one
                    // without.
                    component_Removed = "ED8C22CA-7722-464A-A522-7967ABF63C35";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Second GUID of this batch, again searched across the whole Classes tree.
                    component_Removed = "AA2E2C5B-0B0C-4ECC-B32B-3935269E0588";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "7B90DAE3-4AD0-4F0D-BE80-A26B296C3156";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Fourth GUID of this batch, the one the wait below covers.
                    component_Removed = "C98F3822-3658-4D75-8A25-6621665ECD56";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Waits for the C98F3822 search; the three searches before it in this batch
                    // may still be running.
                    Remove_Process.WaitForExit();

                    // Upper- and lower-case GUIDs are matched alike because REG QUERY /F without
                    // /C ignores letter case.
                    component_Removed = "E4D5B02C-82A9-4363-BD02-8BA595200BCF";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "a86ca2f1-af74-4a74-980b-e185d4ca01b0";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Lower-case GUID text; the key search ignores letter case, so keys spelled in
                    // capitals match too.
                    component_Removed = "12fc5e89-5446-4a7c-ba46-207a29e2945d";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "abd2ad24-f1ff-47ad-82de-3a1edf38e7a1";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Ends the batch begun with the E4D5B02C GUID.
                    Remove_Process.WaitForExit();

                    // Next batch of four GUIDs, searched under Classes only.
                    component_Removed = "879fb53b-cba3-4fc8-b233-d9a93afa7fbc";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "b27b520e-46db-4720-b9c5-5f80acab23a4";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // 31220067 is searched under Classes here and, together with the XWizards key,
                    // once more in the section below.
                    component_Removed = "31220067-EE3A-4ED7-B579-103D74930CB5";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "782FC20A-81CF-43DE-A625-072155BCD30C";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Wait closing the batch of four that ends with 782FC20A.
                    Remove_Process.WaitForExit();

                    // 8C1645B0, 622A8646, 4582EBA9 and 009F3B45 make up the next batch; each is
                    // searched again further down, that time followed by a search of XWizards.
                    component_Removed = "8C1645B0-9864-465E-BE75-990B030E4B11";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "622A8646-1096-4765-8E07-91A3E661CEF9";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "4582EBA9-6AA1-4D79-824E-728929EF455D";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "009F3B45-8A6B-4360-B997-B2A009A16402";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Waits for the 009F3B45 search only.
                    Remove_Process.WaitForExit();

                    // Start of a batch of five: two more GUIDs under Classes, the
                    // Windows.HomeGroup command entry, and one GUID searched under both Classes
                    // and XWizards.
                    component_Removed = "934A7048-1E4A-4D6E-9A9A-CB739F519B07";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "3730BBF8-631A-48FB-9085-E2143C11563B";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Explorer command-store entries: any key below CommandStore\shell whose name
                    // contains Windows.HomeGroup is deleted. The dot is part of the search text,
                    // not a wildcard.
                    component_Removed = "Windows.HomeGroup";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // From this GUID on, each identifier is searched twice: first under Classes,
                    // then, with only folder_Removed changed, under CurrentVersion\XWizards.
                    // component_Removed is not reassigned between the two, so both commands look
                    // for the same text.
                    component_Removed = "B27B520E-46DB-4720-B9C5-5F80ACAB23A4";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Only the root changes; the Arguments string is rebuilt after the assignment
                    // so that it contains the new folder_Removed value.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Ends the batch of five; the wait covers the XWizards search for B27B520E.
                    Remove_Process.WaitForExit();

                    // GUIDs from the earlier Classes batches come back here in pairs of searches.
                    // The Classes search finds only keys still present when it runs, and each pair
                    // adds the XWizards root.
                    component_Removed = "31220067-EE3A-4ED7-B579-103D74930CB5";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // XWizards search for 31220067; any key whose name contains the GUID, at any
                    // depth below XWizards, is deleted.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Paired search for 879FB53B, written in capitals here; the case-insensitive
                    // search treats it like the lower-case form used earlier.
                    component_Removed = "879FB53B-CBA3-4FC8-B233-D9A93AFA7FBC";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Paired search for A86CA2F1, again first under Classes, then under XWizards.
                    component_Removed = "A86CA2F1-AF74-4A74-980B-E185D4CA01B0";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Last pair of this batch, for 782FC20A.
                    component_Removed = "782FC20A-81CF-43DE-A625-072155BCD30C";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Longest batch so far: eight Starts, four GUIDs times two roots, since the
                    // previous wait; only the XWizards search for 782FC20A is waited on.
                    Remove_Process.WaitForExit();

                    // Second group of four paired searches, again eight Starts before the next
                    // wait.
                    component_Removed = "8C1645B0-9864-465E-BE75-990B030E4B11";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Paired search for 622A8646.
                    component_Removed = "622A8646-1096-4765-8E07-91A3E661CEF9";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Paired search for 12FC5E89.
                    component_Removed = "12FC5E89-5446-4A7C-BA46-207A29E2945D";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Paired search for 4582EBA9, the last pair before the wait.
                    component_Removed = "4582EBA9-6AA1-4D79-824E-728929EF455D";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Waits for the XWizards search of 4582EBA9, the eighth Start of this batch.
                    Remove_Process.WaitForExit();

                    // The last three pairs run into the firewall section without a wait, so twelve
                    // commands are started before the wait that ends that section.
                    component_Removed = "009F3B45-8A6B-4360-B997-B2A009A16402";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Paired search for 934A7048.
                    component_Removed = "934A7048-1E4A-4D6E-9A9A-CB739F519B07";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Paired search for 3730BBF8, the last GUID pair of this section.
                    component_Removed = "3730BBF8-631A-48FB-9085-E2143C11563B";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\XWizards";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    #endregion

                    #region

                    // Firewall rules are stored as values, not keys, under
                    // RestrictedServices\Static\System. No search is needed because the value
                    // names are exact: SetACL works on the fixed key path, and REG DELETE with /V
                    // removes just the named value, leaving the key and its other values in place.
                    component_Removed = "HomeGroup Allow In";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";

                    // Each call runs both SetACL actions recursively on the whole System key
                    // before deleting one value. The value name is quoted because it contains
                    // spaces, as in HomeGroup Allow In, and /F skips the confirmation prompt.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + folder_Removed + "\"" + " /F" + " /V " + "\"" + component_Removed + "\"";
                    Remove_Process.Start();

                    // Outbound counterpart of the previous value, deleted from the same key.
                    component_Removed = "HomeGroup Allow Out";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + folder_Removed + "\"" + " /F" + " /V " + "\"" + component_Removed + "\"";
                    Remove_Process.Start();

                    // Value names with parentheses are quoted as well; inside double quotes cmd
                    // passes the parentheses through as ordinary characters.
                    component_Removed = "HomeGroup Allow In (PRNP)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + folder_Removed + "\"" + " /F" + " /V " + "\"" + component_Removed + "\"";
                    Remove_Process.Start();

                    component_Removed = "HomeGroup Allow Out (PRNP)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + folder_Removed + "\"" + " /F" + " /V " + "\"" + component_Removed + "\"";
                    Remove_Process.Start();

                    // Block rules are deleted in the same way as the allow rules, one exact value
                    // name per command.
                    component_Removed = "HomeGroup Block In";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + folder_Removed + "\"" + " /F" + " /V " + "\"" + component_Removed + "\"";
                    Remove_Process.Start();

                    component_Removed = "HomeGroup Block Out";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + folder_Removed + "\"" + " /F" + " /V " + "\"" + component_Removed + "\"";
                    Remove_Process.Start();

                    // Waits for the removal of HomeGroup Block Out, the twelfth Start since the
                    // previous wait.
                    Remove_Process.WaitForExit();
                    #endregion

                    #region

                    // Another run of Classes GUIDs in batches of four. Unlike the paired block
                    // above, these are searched only under Classes.
                    component_Removed = "DE77BA04-3C92-4d11-A1A5-42352A53E0E3";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Second GUID of this batch; several GUIDs in this section have lower-case
                    // letters in one group, which the case-insensitive search ignores.
                    component_Removed = "EA022610-0748-4c24-B229-6C507EBDFDBB";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "C605507B-9613-4756-9C07-E0D74321CB1E";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Fourth GUID of this batch.
                    component_Removed = "A188DB29-2ABC-46cb-9A38-40B82CF5D051";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Ends the first batch of four in this section, after the A188DB29 search.
                    Remove_Process.WaitForExit();

                    // Next four GUIDs, CC6F1005 to 0C313C67.
                    component_Removed = "CC6F1005-CAE0-4892-B602-65A5FD7EC2D6";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "C992C58D-313B-469c-8202-456FF574FF4E";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "2DE92DB3-CD3E-4ad6-80F9-089036E1C81E";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "0C313C67-199B-4e68-884D-D36914E26EDD";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Wait after 0C313C67; the batch began with CC6F1005.
                    Remove_Process.WaitForExit();

                    // Next four GUIDs, 6F7C8E8F to B77C4C36.
                    component_Removed = "6F7C8E8F-DC69-4e3f-BC05-439962A05FD5";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "5E032150-8C1E-4c9e-BC60-36E9BFFCFF56";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "9F36C194-166C-4cbf-B7EA-BF039F950172";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "B77C4C36-0154-4c52-AB49-FAA03837E47F";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Ends the batch that started with 6F7C8E8F.
                    Remove_Process.WaitForExit();

                    // Next four GUIDs, C707F6A6 to 19352205.
                    component_Removed = "C707F6A6-A1F3-45d7-99AA-A2B9491E84AD";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "3ABEAFC4-F48F-4517-A9B0-8AD6A94A99A1";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "0D0E47ED-7220-411f-8F81-1118095DA5E7";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "19352205-42B0-4690-9AA4-D7DB9AE5F259";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Waits for the 19352205 search only.
                    Remove_Process.WaitForExit();

                    // Next four GUIDs, 01F3E95C to D8636558.
                    component_Removed = "01F3E95C-7D8F-46e6-A408-9BA5D1FA5067";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "6DD062C7-B6E6-4702-98B0-6E6AB46C877D";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "7AAE5B4F-488C-419b-95E2-923F2AA70FFD";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "D8636558-AAF6-49c1-8171-FFA6668B65A7";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Ends the batch that started with 01F3E95C.
                    Remove_Process.WaitForExit();

                    // Next four GUIDs, AFFA1DA9 to A05AD39D.
                    component_Removed = "AFFA1DA9-C637-4e6b-A0F3-276889D09F14";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "FB67F8D9-03A1-42b5-979A-1577F0193611";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "59F927B8-B249-4672-88D5-2D688BAFDF24";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "A05AD39D-C5E6-4723-8802-AB7788548580";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Waits for the A05AD39D search only.
                    Remove_Process.WaitForExit();

                    // Next four GUIDs, FC80316A to AAB9C730.
                    component_Removed = "FC80316A-0752-400d-AA2E-86DE4F6C26EF";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "42393E99-8513-42d3-8AEA-E0E5FBDC8F64";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "6473E7E7-D8D6-4696-9FBB-9F41DF134B7B";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "AAB9C730-3C6C-4faa-A87E-77198D9E2A57";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Ends the batch that started with FC80316A.
                    Remove_Process.WaitForExit();

                    // Next four GUIDs, 9F4F643B to 429A7270.
                    component_Removed = "9F4F643B-8806-4861-8A79-6699E94DCF66";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "F582A54C-90D3-45b3-9860-EE3143AA85A0";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "2F0888F4-2C5B-4353-A395-40CF3B6BA29E";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "429A7270-90D9-4397-8D0D-4A9DF14B74D0";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Waits for the 429A7270 search only.
                    Remove_Process.WaitForExit();

                    // Next four GUIDs, written in lower case here, 7be73787 to 1F068127.
                    component_Removed = "7be73787-ce71-4b33-b4c8-00d32b54bea8";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "c2a71820-3463-498f-bab7-4798795a2ff6";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "0700F42F-EEE3-443a-9899-166F16286796";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "1F068127-5760-490e-998C-6E35B845F49E";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Ends the batch that started with 7be73787.
                    Remove_Process.WaitForExit();

                    // Last four GUIDs of this section, DF60686C to 116DB76E.
                    component_Removed = "DF60686C-2941-4893-80C0-F13173B719D3";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "79DBA461-677B-448A-8A5E-3006DABAF6F9";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "0B5AE219-805A-4e1e-A35D-FFE5554BEC0B";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "116DB76E-A14C-4f05-9CC9-095D2E83B8A5";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Last wait of the GUID section; its batch holds DF60686C, 79DBA461, 0B5AE219
                    // and 116DB76E.
                    Remove_Process.WaitForExit();
                    #endregion

                    #region

                    // *HomeGroup* under CurrentVersion is a broad pattern: every key at any depth
                    // below CurrentVersion whose name contains HomeGroup, in any letter case, is
                    // deleted with its subkeys.
                    component_Removed = "HomeGroup";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Function Discovery publication keys whose names contain HomeGroup; this root
                    // lies outside CurrentVersion, so the pass above does not reach it.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Function Discovery\\RegistryStore\\Publication";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // SettingSync lies below CurrentVersion, so the first search in this block
                    // already covers it. The two commands may run at the same time, and whichever
                    // reaches a key first deletes it.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SettingSync";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Waits for the SettingSync search only.
                    Remove_Process.WaitForExit();

                    // Scenario keys under Control\WDI\Scenarios in the WR8_System tree. The braces
                    // are part of the search text, so only key names that include them match.
                    component_Removed = "{c9bdb4eb-9287-4c8e-8378-6896f0d1c5ef}";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // 67CA7650 is removed from Classes and then from the Control Panel namespace
                    // in both the native and the Wow6432Node views.
                    component_Removed = "67CA7650-96E6-4FDD-BB43-A8E774F73A57";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "67CA7650-96E6-4FDD-BB43-A8E774F73A57";
                    // This root uses the HKLM abbreviation, which REG QUERY accepts in the same
                    // way as HKEY_LOCAL_MACHINE.
                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // The 32-bit view of the same namespace in the WR8_Software tree.
                    folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Waits for the Wow6432Node namespace search; the scenario, Classes and native
                    // namespace searches are not waited on.
                    Remove_Process.WaitForExit();
                    #endregion

                    #region

                    // The listener's service key is searched under Services in WR8_System. Modes 1
                    // to 4 write directly into this key, and Registry.SetValue creates a missing
                    // key, so running one of them after mode 5 recreates the key with only the
                    // values that mode writes.
                    component_Removed = "HomeGroupListener";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // A wait right after a single Start: the listener service key search finishes
                    // before the firewall values below are touched.
                    Remove_Process.WaitForExit();

                    // Listener firewall rule values, deleted by exact name from the same fixed key
                    // as the HomeGroup rules above.
                    component_Removed = "HomeGroup Listener Block In";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + folder_Removed + "\"" + " /F" + " /V " + "\"" + component_Removed + "\"";
                    Remove_Process.Start();


                    // Outbound listener rule, removed with the same ownership, grant and value
                    // delete chain.
                    component_Removed = "HomeGroup Listener Block Out";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"" + folder_Removed + "\"" + " /F" + " /V " + "\"" + component_Removed + "\"";
                    Remove_Process.Start();

                    // Classes GUIDs that form a batch of five together with the two firewall
                    // deletes.
                    component_Removed = "6A2A9381-5A92-4296-9397-564673AE1FDD";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "C4CDC408-581C-4480-9FFE-3B1C78D5C20D";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "8ADD018C-5C5F-43C5-BE1E-07BAE85593B7";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Ends a batch of five: two firewall value deletes and three GUID searches.
                    Remove_Process.WaitForExit();

                    // Four more GUIDs under Classes, EB6B4457 to 956FADED.
                    component_Removed = "EB6B4457-F013-4E5A-9B05-1D44E4D6FAEB";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "5255EFED-103A-4444-B124-F88F99E4EF8D";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "517F6AA6-D6FA-46D0-8094-17FF17E4CCF4";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    component_Removed = "956FADED-2450-4ABB-9F8C-4629FAFEBB92";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // Waits for the 956FADED search only.
                    Remove_Process.WaitForExit();

                    // 147A9C5D and 7DF8EF76 are each started and waited on alone, so each of these
                    // searches completes before the next command begins.
                    component_Removed = "147A9C5D-36F4-4e3e-BD47-F5F207425085";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    component_Removed = "7DF8EF76-D449-485f-B4EB-58DC96B31EDB";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "" + "'" + ")" + " DO " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn setowner" + " -ownr " + "\"n:S-1-5-32-544\"" + " -rec cont_obj -silent" + " & " + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg" + " -actn ace" + " -ace " + "\"" + "n:S-1-5-32-544" + ";" + "p:full" + "\"" + " -rec cont_obj -silent" + " & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    // The final wait covers only the 7DF8EF76 search; commands from earlier
                    // batches that were never waited on may still be running when the process
                    // object is closed.
                    Remove_Process.WaitForExit();
                    #endregion
                    #endregion

                    // Close frees the resources the Process object holds for its last command; it
                    // does not stop commands that are still running. This runs only on the mode 5
                    // path, and only when no exception occurred before it.
                    Remove_Process.Close();
                }
                #endregion

            } catch (Exception ex) {
                // The exception is kept in EXP and its Message copied into errorMessage; both are
                // locals of this method.
                EXP = ex;
                errorMessage = "" + "" + EXP.Message + "" + "";

                // After the error routine returns, execution continues below the catch, so a
                // failed item still reaches the progress report.
                RemoverApply_Error();
            }

            // Runs on every path out of the try: a mode ran, no mode matched, or an exception was
            // handled. This method never assigns totalCompo, so the value reported is whatever it
            // held on entry.
            bGW_RemoverApply.ReportProgress(totalCompo);
            #endregion
        }
		// ------------------------------------------------------------------------
	}
}
