/*
 * Applies one list entry's choice to the Parental Controls service and, for one choice, strips
 * related components out of a Windows image. The current XML node, picked by the form's index i,
 * supplies an option in its fourth attribute. Values 1 to 4 write the service's start type under
 * the HKLM\WR8_System registry path. Value 5 runs a long fixed sequence of cmd command lines
 * through the shared Remove_Process object, each started and waited on before the next is built,
 * with the fields component_Removed and folder_Removed carrying the search text and location into
 * every command. Any exception goes to RemoverApply_Error, and progress is reported afterwards in
 * every case.
 */
using System;
using System.Windows.Forms;
namespace BelraTro {
    public partial class Form_Remover_Apply : Form {
        #region PerServices
        /// <summary>
        /// For The Services
        /// Windows 8.1+ Services
        /// Windows 10+ Services
        /// </summary>
        void Services_FamilySafetyService()
        {
            // Windows 8.1 Services
            string errorMessage = null;
            // Both locals start null and are assigned only in the catch, so on the normal path
            // they stay null for the rest of the method.
            Exception exception = null;
            // Only exceptions raised in this process reach the catch: reading the list, the
            // registry writes, or launching a command. Failures inside the shell commands never
            // do, because no exit code is read.
            try
            {
                // The shared field first names the service key, WPCSvc, whose Start and
                // DelayedAutostart values options 1 to 4 write. Option 5 overwrites the field
                // before its first command, so for that option this value never reaches a command
                // line. Because the field belongs to the form, whatever this method assigns last
                // is still in it after the method returns.
                component_Removed = "WPCSvc";
                // The option is the InnerText of the attribute at position 3, the fourth attribute
                // in document order. It is chosen by place rather than by name, so reordering
                // attributes in the list changes what is read. A null at either lookup, for a
                // missing node or a node with fewer than four attributes, makes the InnerText read
                // throw a NullReferenceException, which lands in the catch. The comparison is
                // exact and ordinal: "1" matches, but " 1" or "01" matches no branch.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item((3)).InnerText == "1")
                {
                    // Delayed The Start
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    // Registry.SetValue receives the text "1" with RegistryValueKind.DWord and
                    // converts it to the integer 1 before storing it. Text that cannot be read as
                    // a number would throw and end in the catch, and the key path is created if it
                    // does not exist. Start is written before DelayedAutostart, so a failure on
                    // this second write leaves Start at 2 next to the old DelayedAutostart value.
                    // Start 2 together with DelayedAutostart 1 gives the delayed automatic start
                    // type.
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // These five checks are separate if statements rather than an else-if chain, and
                // each one reads the attribute again. They compare the same text with different
                // literals, so at most one branch runs. Text other than 1 to 5, an empty attribute
                // included, runs no branch and starts no process, yet still reaches the progress
                // report after the try.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item((3)).InnerText == "2")
                {
                    // Automatic
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    // Writing DelayedAutostart 0 here, and not only Start, matters when the key
                    // already holds 1 from an earlier option 1 run. For example, Start 2 with
                    // delay 1 followed by option 2 gives Start 2 with delay 0, a plain automatic
                    // start. Without this line the service would stay delayed.
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Manual writes only Start = 3 and leaves DelayedAutostart as it was, so after an
                // earlier option 1 run the key holds Start 3 next to DelayedAutostart 1.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item((3)).InnerText == "3")
                {
                    // Manual
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "3", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Disabled writes Start = 4. Options 1 to 4 touch only these registry values: none
                // of them builds a command line, starts Remove_Process or reaches its Close, so
                // that object is left exactly as it was before this call.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item((3)).InnerText == "4")
                {
                    // Disabled
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Option 5 writes no start type. Instead it runs the removal sequence: component
                // store directories, manifest files and SideBySide Winners keys for each named
                // component, then loose files under PolicyDefinitions, ToastData, System32 and
                // SysWOW64, and finally registry keys and values. Every step is a fresh shell,
                // started and waited on in this order. An exception from Start or from anything
                // else stops every later step, while work already done by earlier shells stays
                // done.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item((3)).InnerText == "5")
                {
                    // This first name is a prefix of several later names, such as
                    // windows-parentalcontrolssync, windows-parentalcontrolspanel and
                    // windows-parentalcontrolsdriver, and the directory, manifest and Winners
                    // searches all match on containment. A directory named
                    // x_windows-parentalcontrolssync_y, for example, contains
                    // windows-parentalcontrols and is removed in this first pass. The later passes
                    // for those longer names therefore find fewer matches or none.
                    component_Removed = "windows-parentalcontrols";
                    // folder_Removed is relative here and has no leading backslash because the
                    // command inserts one between WR8_MountFolder and it. With a mount folder of
                    // C:\Mount, the searched root becomes C:\Mount\Windows\winsxs. The empty
                    // string literals around the text do not change the value.
                    folder_Removed = "" + "Windows\\winsxs" + "";
                    // Take Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" ^| findstr /C:\"" + "" + component_Removed + "" + "\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // The argument string is a cmd /C line built around FOR /F. Inside the quoted
                    // command, DIR /A:D /B /S lists every directory under winsxs as a full path,
                    // one per line, and findstr /C: keeps the lines that contain the component
                    // text. The pipe is written ^| so that it belongs to that inner command
                    // instead of splitting the outer line. With tokens=* and an empty delims=,
                    // each whole line, spaces included, becomes %X, and the DO body runs once per
                    // line.
                    Remove_Process.Start();
                    // WaitForExit without a timeout holds this thread for as long as the shell
                    // runs, including every SetACL and RD call it makes for every matched
                    // directory; a shell that never ends stops the whole sequence at this point.
                    Remove_Process.WaitForExit();
                    // Now The Manifest
                    folder_Removed = "" + "Windows\\winsxs\\Manifests" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    // The manifest pass is needed because DIR /A:D above lists directories only,
                    // while the entries under winsxs\Manifests are files. WHERE /r walks that
                    // folder recursively and prints the full path of every file whose name fits
                    // *name*, so the text may sit anywhere in the file name. Unlike the findstr
                    // filter, which tests the whole path, WHERE tests only the name part. Each hit
                    // then gets owner, ACE and DEL /F /Q /A:A: /F also removes read-only files, /Q
                    // skips prompts, and /A:A picks only files whose archive attribute is set.
                    Remove_Process.Start();
                    // In every DO body the commands are joined with a single &, which runs each
                    // one whether or not the one before it succeeded. If SetACL cannot change the
                    // owner, the ACE grant and the DEL still run and DEL then fails on its own,
                    // and the loop moves on to the next listed file either way.
                    Remove_Process.WaitForExit();
                    // Registry Winners
                    folder_Removed = "" + "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // REG QUERY with /S /K /F "*name*" searches key names only, at every depth
                    // below Winners, ignores case, and prints each matching key as a full path.
                    // SetACL runs with -ot reg instead of -ot file, and REG DELETE with /F removes
                    // the matched key and all its subkeys without asking. A deleted parent takes
                    // its children with it, so child keys listed in the same output no longer
                    // exist when their turn comes, and their commands have nothing left to act on.
                    Remove_Process.Start();
                    // Unlike the two file passes, this search path has no WR8_MountFolder part.
                    // folder_Removed holds a complete registry path starting at HKLM, so the
                    // Winners data is reached through the registry under the WR8_Software path and
                    // not through the mount folder on disk.
                    Remove_Process.WaitForExit();
                    // Windows 10+
                    component_Removed = "windows-parentalcontrolssync";
                    // Folder_Apps is quoted together with \SetACL.exe, as are WR8_MountFolder and
                    // every matched path, so each of them may contain spaces.
                    folder_Removed = "" + "Windows\\winsxs" + "";
                    // Take Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" ^| findstr /C:\"" + "" + component_Removed + "" + "\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // For windows-parentalcontrolssync, the directory pass walks the whole winsxs
                    // tree again. Any directory whose path contains this name also contains
                    // windows-parentalcontrols, so unless an earlier RD failed, it is already
                    // gone. findstr then prints nothing, FOR /F gets no lines, the DO body never
                    // runs, and the shell exits having changed nothing.
                    Remove_Process.Start();
                    // Each wait also keeps two shells from searching and deleting in winsxs at the
                    // same time; without it the next shell would start while this one is still
                    // walking the tree, and both would work over the same directories at once.
                    Remove_Process.WaitForExit();
                    // Now The Manifest
                    folder_Removed = "" + "Windows\\winsxs\\Manifests" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    // The earlier manifest pattern *windows-parentalcontrols* already covers every
                    // file name that contains this longer text. This pass therefore finds only
                    // files the first DEL left behind, and a file skipped there for lacking the
                    // archive attribute is skipped again here by the same /A:A.
                    Remove_Process.Start();
                    // The sequence never checks whether a pass matched anything. A pass with no
                    // hits costs one shell launch and a full walk of the searched folder or key,
                    // and the method goes on to the next step regardless.
                    Remove_Process.WaitForExit();
                    // Registry Winners
                    folder_Removed = "" + "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // The earlier *windows-parentalcontrols* key search already matched every
                    // Winners key name containing that prefix, this name included, so most matches
                    // here are already gone; REG QUERY still scans the whole Winners tree again.
                    Remove_Process.Start();
                    // WaitForExit blocks until the process this object started last has exited.
                    // Each Start launches a new shell and ties the object to it, so every Start is
                    // followed by its own wait.
                    Remove_Process.WaitForExit();
                    // This name, written with its two dots, does not contain
                    // windows-parentalcontrols, so none of the passes for the shorter names can
                    // have matched it. It is used unchanged as the findstr text, inside the WHERE
                    // pattern and inside the REG QUERY pattern, so any change to its spelling
                    // changes what all three passes look for.
                    component_Removed = "windows-p..trolssync.resources";
                    // Resetting folder_Removed before each directory pass is required. The step
                    // just finished left it holding the Winners registry path, and without this
                    // line the DIR command would be built from WR8_MountFolder plus a registry
                    // path, which names no folder in the image.
                    folder_Removed = "" + "Windows\\winsxs" + "";
                    // Take Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" ^| findstr /C:\"" + "" + component_Removed + "" + "\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // findstr, unlike WHERE and REG QUERY, is case-sensitive when /I is not given,
                    // so the directory pass keeps only paths in which the text appears with
                    // exactly this casing.
                    Remove_Process.Start();
                    // A shell ends only after its whole FOR loop is done, so this wait covers the
                    // SetACL and RD calls for every directory the search listed, not just the
                    // listing itself.
                    Remove_Process.WaitForExit();
                    // Now The Manifest
                    folder_Removed = "" + "Windows\\winsxs\\Manifests" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    // %X is written with a single percent sign because this text runs as a command
                    // line through cmd /C. Copied into a batch file, it would need %%X in every
                    // place it appears, or the loop variable would not be recognised.
                    Remove_Process.Start();
                    // Each component goes through the same three steps in the same order:
                    // directory, manifest, Winners. Adding a component means repeating all three
                    // with component_Removed set first and folder_Removed reset before each step,
                    // since each step's command is built from both fields at that moment.
                    Remove_Process.WaitForExit();
                    // Registry Winners
                    folder_Removed = "" + "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // SetACL runs before REG DELETE on each key because the delete needs rights
                    // the current ACL may not grant. Ownership comes first because an owner can
                    // always rewrite the permission list. The second call then grants full control
                    // to S-1-5-32-544, the well-known SID of the built-in Administrators group,
                    // and -rec cont_obj carries both changes down to every subkey.
                    Remove_Process.Start();
                    // After this wait the object is reused for the next component with only its
                    // Arguments changed, so every other StartInfo setting stays whatever it was
                    // when this method began.
                    Remove_Process.WaitForExit();
                    // windows-parentalcontrolspanel contains the first name,
                    // windows-parentalcontrols, so its directories, manifest files and Winners
                    // keys were already matched by the first three passes; these passes mainly
                    // pick up whatever an earlier command could not remove.
                    component_Removed = "windows-parentalcontrolspanel";
                    // The directory step removes whole trees with RD /S /Q: every file and
                    // subfolder under a matched directory goes, without prompts. A component text
                    // that also appeared in an unrelated directory path would therefore remove
                    // that directory and everything below it.
                    folder_Removed = "" + "Windows\\winsxs" + "";
                    // Take Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" ^| findstr /C:\"" + "" + component_Removed + "" + "\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // In the directory DO body, RD /S /Q appears twice on the same path. When the
                    // first one has removed the directory, the second finds no path and has
                    // nothing to do, and & lets it run either way.
                    Remove_Process.Start();
                    // When the DIR search finds nothing, for example because WR8_MountFolder does
                    // not point at an image, the shell still runs and exits normally, and the
                    // method proceeds exactly as it would after a successful removal.
                    Remove_Process.WaitForExit();
                    // Now The Manifest
                    folder_Removed = "" + "Windows\\winsxs\\Manifests" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    // -rec cont_obj on a single manifest file has no children to walk; it matters
                    // for the directory and registry steps, where the ownership and ACE changes
                    // must reach everything below the matched entry before the delete.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Registry Winners
                    folder_Removed = "" + "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // The Winners pattern is wrapped in * on both sides, so any key whose name
                    // holds this text anywhere, with a prefix or a suffix, matches, and /S extends
                    // the search to every depth below Winners.
                    Remove_Process.Start();
                    // For each component the three steps read the same two fields. The text
                    // assigned to component_Removed before the directory step stays in force
                    // through the manifest and Winners steps, and only folder_Removed changes
                    // between them.
                    Remove_Process.WaitForExit();
                    // This text and windows-parentalcontrolspanel do not contain each other, so
                    // neither entry's searches cover the other's names, and both entries are
                    // needed.
                    component_Removed = "windows-p..rolspanel.resources";
                    folder_Removed = "" + "Windows\\winsxs" + "";
                    // Take Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" ^| findstr /C:\"" + "" + component_Removed + "" + "\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Now The Manifest
                    folder_Removed = "" + "Windows\\winsxs\\Manifests" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Registry Winners
                    folder_Removed = "" + "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // windows-parentalcontrolsdriver also begins with windows-parentalcontrols,
                    // so, like the panel and sync names, its directories, manifests and Winners
                    // keys already fall under the first component's broader searches.
                    component_Removed = "windows-parentalcontrolsdriver";
                    folder_Removed = "" + "Windows\\winsxs" + "";
                    // Take Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" ^| findstr /C:\"" + "" + component_Removed + "" + "\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Now The Manifest
                    folder_Removed = "" + "Windows\\winsxs\\Manifests" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Registry Winners
                    folder_Removed = "" + "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // windows-parentalcontrolsconfig likewise has the first component's text as a
                    // prefix. If that first name were changed, these longer-name entries would be
                    // the only searches that still reach their own directories, manifests and
                    // keys.
                    component_Removed = "windows-parentalcontrolsconfig";
                    folder_Removed = "" + "Windows\\winsxs" + "";
                    // Take Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" ^| findstr /C:\"" + "" + component_Removed + "" + "\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Now The Manifest
                    folder_Removed = "" + "Windows\\winsxs\\Manifests" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Registry Winners
                    folder_Removed = "" + "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // windows-p..olsratingsystem-web is matched with its two dots as written and
                    // does not contain windows-parentalcontrols, so its directories, manifests and
                    // keys are reached only by this group of three passes.
                    component_Removed = "windows-p..olsratingsystem-web";
                    folder_Removed = "" + "Windows\\winsxs" + "";
                    // Take Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" ^| findstr /C:\"" + "" + component_Removed + "" + "\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Now The Manifest
                    folder_Removed = "" + "Windows\\winsxs\\Manifests" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Registry Winners
                    folder_Removed = "" + "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // windows-p..ystem-web.resources and windows-p..olsratingsystem-web do not
                    // contain each other, so the passes for the entry before this one cannot match
                    // these names, and this group is their only search.
                    component_Removed = "windows-p..ystem-web.resources";
                    folder_Removed = "" + "Windows\\winsxs" + "";
                    // Take Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" ^| findstr /C:\"" + "" + component_Removed + "" + "\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Now The Manifest
                    folder_Removed = "" + "Windows\\winsxs\\Manifests" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Registry Winners
                    folder_Removed = "" + "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // No other entry in the sequence contains windows-p..trols-adm.resources, so
                    // these three passes are the only ones that reach it; the hyphen before adm is
                    // an ordinary character in all three searches.
                    component_Removed = "windows-p..trols-adm.resources";
                    folder_Removed = "" + "Windows\\winsxs" + "";
                    // Take Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" ^| findstr /C:\"" + "" + component_Removed + "" + "\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Now The Manifest
                    folder_Removed = "" + "Windows\\winsxs\\Manifests" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Registry Winners
                    folder_Removed = "" + "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // windows-p..talcontrolssettings and the next entry,
                    // windows-p..ssettings.resources, do not contain each other, so each is
                    // searched separately in winsxs, in the manifests and below Winners.
                    component_Removed = "windows-p..talcontrolssettings";
                    folder_Removed = "" + "Windows\\winsxs" + "";
                    // Take Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" ^| findstr /C:\"" + "" + component_Removed + "" + "\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Now The Manifest
                    folder_Removed = "" + "Windows\\winsxs\\Manifests" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Registry Winners
                    folder_Removed = "" + "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Every component group launches three shells, and the directory and manifest
                    // shells each walk their whole folder tree afresh, so running time grows with
                    // the number of groups even when most passes find nothing.
                    component_Removed = "windows-p..ssettings.resources";
                    folder_Removed = "" + "Windows\\winsxs" + "";
                    // Take Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" ^| findstr /C:\"" + "" + component_Removed + "" + "\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Now The Manifest
                    folder_Removed = "" + "Windows\\winsxs\\Manifests" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Registry Winners
                    folder_Removed = "" + "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The Services key named WPCSvc, the one options 1 to 4 write to, is not
                    // touched by these passes, which search winsxs, its Manifests folder and
                    // Winners only; that key is deleted as a whole in the registry part further
                    // down.
                    component_Removed = "windows-p..ntalcontrolsservice";
                    folder_Removed = "" + "Windows\\winsxs" + "";
                    // Take Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" ^| findstr /C:\"" + "" + component_Removed + "" + "\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Now The Manifest
                    folder_Removed = "" + "Windows\\winsxs\\Manifests" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Registry Winners
                    folder_Removed = "" + "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // For each matched directory, RD /S removes the tree as a whole, so the files
                    // inside it need no separate DEL; the WHERE pass afterwards handles only the
                    // Manifests folder.
                    component_Removed = "windows-p..lsservice.resources";
                    folder_Removed = "" + "Windows\\winsxs" + "";
                    // Take Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" ^| findstr /C:\"" + "" + component_Removed + "" + "\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Now The Manifest
                    folder_Removed = "" + "Windows\\winsxs\\Manifests" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Registry Winners
                    folder_Removed = "" + "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // windows-p..ntalcontrolsmonitor and windows-p..ntalcontrolsservice share the
                    // leading windows-p..ntalcontrols text, but each search includes its own
                    // differing tail, so neither group matches the other's directories, manifests
                    // or keys.
                    component_Removed = "windows-p..ntalcontrolsmonitor";
                    folder_Removed = "" + "Windows\\winsxs" + "";
                    // Take Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" ^| findstr /C:\"" + "" + component_Removed + "" + "\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Now The Manifest
                    folder_Removed = "" + "Windows\\winsxs\\Manifests" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Registry Winners
                    folder_Removed = "" + "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The manifest and Winners steps do not look at which directories were
                    // removed. WHERE and REG QUERY each search independently for the same text, so
                    // they act by name even when the directory step found nothing.
                    component_Removed = "windows-p..lsmonitor.resources";
                    folder_Removed = "" + "Windows\\winsxs" + "";
                    // Take Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" ^| findstr /C:\"" + "" + component_Removed + "" + "\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Now The Manifest
                    folder_Removed = "" + "Windows\\winsxs\\Manifests" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Registry Winners
                    folder_Removed = "" + "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // windows-p..-gameratingssystems and the .resources entry after it are
                    // separate texts. The passes for this entry also cannot match the
                    // windows-p..olsratingsystem-web names, because neither text contains the
                    // other.
                    component_Removed = "windows-p..-gameratingssystems";
                    folder_Removed = "" + "Windows\\winsxs" + "";
                    // Take Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" ^| findstr /C:\"" + "" + component_Removed + "" + "\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Now The Manifest
                    folder_Removed = "" + "Windows\\winsxs\\Manifests" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Registry Winners
                    folder_Removed = "" + "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // findstr tests the whole listed path, so the mount folder path itself takes
                    // part in the match. A WR8_MountFolder whose own path contained one of these
                    // component texts would make every directory under winsxs match.
                    component_Removed = "windows-p..gssystems.resources";
                    folder_Removed = "" + "Windows\\winsxs" + "";
                    // Take Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" ^| findstr /C:\"" + "" + component_Removed + "" + "\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Now The Manifest
                    folder_Removed = "" + "Windows\\winsxs\\Manifests" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Registry Winners
                    folder_Removed = "" + "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // windows-p..controls-deployment is the last component handled through winsxs.
                    // After its Winners pass the sequence turns to individual files, which it
                    // finds with WHERE alone and removes with DEL, with no directory or Winners
                    // step.
                    component_Removed = "windows-p..controls-deployment";
                    folder_Removed = "" + "Windows\\winsxs" + "";
                    // Take Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" ^| findstr /C:\"" + "" + component_Removed + "" + "\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Now The Manifest
                    folder_Removed = "" + "Windows\\winsxs\\Manifests" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Registry Winners
                    folder_Removed = "" + "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners" + "";
                    // Take Full Permissions And Remove The File
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // From here on each step searches an ordinary folder of the image instead of
                    // the component store, and component_Removed holds a part of a file name
                    // rather than a component store name.
                    Remove_Process.WaitForExit();
                    // Windows 8.1+ Files
                    component_Removed = "ParentalControls";
                    // PolicyDefinitions is searched with WHERE /r, so files directly in it and
                    // files in its language subfolders whose names contain ParentalControls are
                    // deleted alike; matching ignores case.
                    folder_Removed = "" + "Windows\\PolicyDefinitions" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    // WHERE reports files only, so a folder whose name matches is never deleted
                    // here; only matching files inside the searched tree are.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The pattern for this step is *Microsoft.Windows.ParentalControls.lnk*,
                    // searched under Windows\ToastData. A file named exactly
                    // Microsoft.Windows.ParentalControls.lnk matches, and so would one with text
                    // before or after that name.
                    component_Removed = "Microsoft.Windows.ParentalControls.lnk";
                    // On The Start Menu
                    folder_Removed = "" + "Windows\\ToastData" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    // component_Removed keeps the .lnk text after this step, but the next
                    // assignment replaces it before any command reads it again.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // parentalcontrols-ppdlic is searched first in Windows\System32 and then, with
                    // the same text, in Windows\SysWOW64. WHERE /r walks each tree fully,
                    // subfolders included, so a match anywhere under either tree is removed.
                    component_Removed = "parentalcontrols-ppdlic";
                    // Windows 10 Files
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    // Searching all of System32 recursively once per name is the slowest kind of
                    // step in this method. With 27 names, each searched in both System32 and
                    // SysWOW64, this part alone starts 54 shells, each walking a whole tree.
                    Remove_Process.Start();
                    // Between the System32 and SysWOW64 passes only folder_Removed changes;
                    // component_Removed is left alone, so both passes search for the same text.
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    // When a name exists in only one of the two trees, the other pass lists
                    // nothing and deletes nothing; no step depends on a match having been found.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // WpcWebSync gets its own entry because the later pattern *WpcSync* does not
                    // match it: the text Web sits between Wpc and Sync, so WpcWebSync does not
                    // contain WpcSync.
                    component_Removed = "WpcWebSync";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // *WpcSync* matches any file whose name contains WpcSync, so a WpcSync.dll and
                    // a WpcSync.dll.mui in a language subfolder would both match, because the
                    // trailing * takes whatever follows.
                    component_Removed = "WpcSync";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // wpccpl in the pattern *wpccpl* matches any file name containing it, whatever
                    // comes before or after, and the search ignores case, so spellings such as
                    // WpcCpl or WPCCPL match as well.
                    component_Removed = "wpccpl";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The wpcfltr files are removed here; its service entry and its event log
                    // entry are separate registry keys, each deleted later as a whole key by its
                    // own fixed path.
                    component_Removed = "wpcfltr";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Because of the leading wildcard, *WEB.rs* also matches any longer name that
                    // contains web.rs, such as one with letters before WEB.
                    component_Removed = "WEB.rs";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // *Wpc.dll* matches Wpc.dll itself and any name that continues after it, so a
                    // Wpc.dll.mui in a language subfolder below System32 would be deleted by the
                    // same pass.
                    component_Removed = "Wpc.dll";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // WpcMigration has no extension in its text, so every file whose name contains
                    // WpcMigration is a match, whatever its extension.
                    component_Removed = "WpcMigration";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "wpcsprov";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The dot in wpc.mof is an ordinary character in the WHERE pattern, so only
                    // names containing wpc.mof with the dot match, and a name such as wpcXmof does
                    // not.
                    component_Removed = "wpc.mof";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "wpcuninst";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The text wpcsvc matches the service key name WPCSvc used by options 1 to 4
                    // only by spelling. This step searches files only and never touches that key,
                    // which is handled in the registry part.
                    component_Removed = "wpcsvc";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // WpcMon and WpcNBModel, the next entry, do not contain each other. *WpcMon*
                    // would also match a longer name that starts with WpcMon, such as WpcMonitor,
                    // because the wildcard after it takes any rest.
                    component_Removed = "WpcMon";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "WpcNBModel";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // staticurllist is treated exactly like the other names: a fragment searched
                    // recursively in both trees and deleted wherever it appears in a file name.
                    component_Removed = "staticurllist";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Each of the .rs entries that follow goes through the same pair of passes.
                    // Every text includes the .rs ending, so *cero.rs* cannot match a name in
                    // which cero is followed by anything other than .rs.
                    component_Removed = "cero.rs";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "cob-au.rs";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "djctq.rs";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Matching is on fragments, so a file whose name has a prefix before esrb.rs
                    // is removed as well as esrb.rs itself.
                    component_Removed = "esrb.rs";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "fpb.rs";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "grb.rs";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "oflc-nz.rs";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // *pegi.rs* does not match pegi-pt.rs or pegibbfc.rs, because in both the text
                    // right after pegi is not .rs, so those two names have their own entries next.
                    component_Removed = "pegi.rs";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The hyphen in pegi-pt.rs is an ordinary character in the WHERE pattern, and
                    // the quotes around *pegi-pt.rs* keep the pattern as a single argument.
                    component_Removed = "pegi-pt.rs";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // pegibbfc.rs needs its own pass as well; the earlier *pegi.rs* pattern cannot
                    // reach it, since bbfc sits between pegi and .rs.
                    component_Removed = "pegibbfc.rs";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "usk.rs";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // csrr.rs is the last file name. Its SysWOW64 pass is the final file deletion,
                    // after which the registry part begins.
                    component_Removed = "csrr.rs";
                    // Full Permissions And Remove The Folder
                    folder_Removed = "" + "Windows\\System32" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // x64 Files
                    folder_Removed = "" + "Windows\\SysWOW64" + "";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + "" + WR8_MountFolder + "" + "\\" + "" + folder_Removed + "" + "\" \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // The registry section starts only after this wait returns; the file deletions
                    // before the last one were each waited on already.
                    Remove_Process.WaitForExit();
                    // Windows 8.1+ Registries
                    component_Removed = "4D0471B859942316_Microsoft_Windows_ParentalControls_lnk_x86.lnk";
                    // Here folder_Removed holds a key path and component_Removed a value name, and
                    // the command targets that one key directly without searching. The /C text
                    // starts with two quotes and ends with two. cmd strips the first and the last
                    // quote from a /C line that begins with a quote, so this outer pair is what
                    // gets removed, and the quotes around the SetACL path, the key and the value
                    // name survive.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C \"\"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"" + "" + folder_Removed + "" + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"" + "" + folder_Removed + "" + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "" + folder_Removed + "" + "\" /F /V \"" + "" + component_Removed + "" + "\"\"";
                    // SetACL changes the owner and grants full control on the whole InboxApp key
                    // and, through -rec cont_obj, on all its subkeys, although only one value is
                    // removed: REG DELETE with /V deletes just the named value and leaves the key
                    // and its other values in place.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The same key is prepared again for the second value name. The ownership and
                    // ACE changes from the previous shell are already in place, so SetACL applies
                    // them again before REG DELETE /V removes this second value.
                    component_Removed = "4D0471B859942316_Microsoft_Windows_ParentalControls_lnk_amd64.lnk";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C \"\"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"" + "" + folder_Removed + "" + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"" + "" + folder_Removed + "" + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "" + folder_Removed + "" + "\" /F /V \"" + "" + component_Removed + "" + "\"\"";
                    // Both value deletions name their key with the full HKEY_LOCAL_MACHINE root,
                    // while most search steps around them write HKLM; reg.exe accepts either
                    // spelling of the root.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The text is used only inside the wildcard pattern *text* for REG QUERY /F,
                    // so it matches key names that contain it, with or without surrounding braces,
                    // and case is ignored. The search runs under ControlPanel\NameSpace first, and
                    // the following step repeats it under Wow6432Node.
                    component_Removed = "96AE8D84-A250-4520-95A5-A47A7E3C548B";
                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // Every key under NameSpace whose name contains the text, at any depth, gets
                    // new ownership and permissions and is then deleted with its subkeys.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // component_Removed is not reassigned here, so the Wow6432Node search uses the
                    // same pattern as the NameSpace search before it; only the key path in
                    // folder_Removed changes.
                    folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // If one of the two views has no match, that view is left unchanged; the two
                    // searches do not depend on each other.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The fixed-path deletions that follow ignore component_Removed entirely. It
                    // still holds the pattern text from the NameSpace searches, but these commands
                    // use only folder_Removed. REG DELETE with /F and no /V removes the named key
                    // together with every subkey and value.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\wpcfltr";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C \"\"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"" + "" + folder_Removed + "" + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"" + "" + folder_Removed + "" + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "" + folder_Removed + "" + "\" /F\"";
                    // The wpcfltr files were deleted earlier; this step removes its service key,
                    // which is reached by path and does not depend on the files being present.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The event log entry for wpcfltr is its own key below EventLog\System and is
                    // deleted separately, since deleting the service key does not reach a
                    // different branch.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\wpcfltr";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C \"\"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"" + "" + folder_Removed + "" + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"" + "" + folder_Removed + "" + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "" + folder_Removed + "" + "\" /F\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // This is the same Services\WPCSvc key that options 1 to 4 write to. After
                    // option 5 deletes it, a later run with option 1 to 4 goes through
                    // Registry.SetValue, which creates the key anew holding only the values
                    // written there.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WPCSvc";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C \"\"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"" + "" + folder_Removed + "" + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"" + "" + folder_Removed + "" + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "" + folder_Removed + "" + "\" /F\"";
                    // If an earlier step of option 5 threw, execution never reaches this deletion,
                    // and the key keeps its values.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The EventLog\System\WPC key is deleted by its fixed path, like the two keys
                    // before it; cmd strips the outer quote pair exactly as for every other line
                    // of this form.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\WPC";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C \"\"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"" + "" + folder_Removed + "" + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"" + "" + folder_Removed + "" + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "" + folder_Removed + "" + "\" /F\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // This path contains a space, in Parental Controls. The quotes around it
                    // inside the command line keep it as one argument for SetACL and for REG
                    // DELETE, and the whole key is removed.
                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Parental Controls";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C \"\"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"" + "" + folder_Removed + "" + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"" + "" + folder_Removed + "" + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "" + folder_Removed + "" + "\" /F\"";
                    // The Classes steps that follow set folder_Removed again every time, even
                    // though the value stays the same, so each step is a full pair of field
                    // assignments followed by its command.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // This text was already searched under both NameSpace views; here it is
                    // searched under Classes. Each Classes step runs REG QUERY /S over the whole
                    // Classes tree, so the cost grows with the size of that tree, once per
                    // pattern.
                    component_Removed = "96AE8D84-A250-4520-95A5-A47A7E3C548B";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // Every key name in Classes that contains the text, at any depth, is deleted
                    // with its subtree. Only containment is tested, so an unrelated key whose name
                    // happened to hold the same text would be deleted too.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Each Classes step handles one pattern per shell, searched and deleted before
                    // the next pattern is set, and a key already deleted together with its parent
                    // in one step is no longer listed by a later one.
                    component_Removed = "97B35842-B010-4910-99AF-EED43B123BF4";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Mixed casing inside a text, such as lowercase 4b81 next to uppercase
                    // EBF00FCB, has no effect on matching, since REG QUERY /F without /C ignores
                    // case.
                    component_Removed = "EBF00FCB-0769-4b81-9BEC-6C05514111AA";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "A6F1684D-AED6-401b-9786-A3E3B53C6641";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "A167B942-CD17-4d00-BDD9-8FDC2DC158F2";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "A2D8CFE7-7BA4-4bad-B86B-851376B59134";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "E77CC89B-7401-4c04-8CED-149DB35ADD04";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "E77E1B8B-ECF3-4af0-8B5E-EB13739D5344";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "D5307D61-F9BC-4de1-94EA-1DEF24DF4BB2";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "5323BCB5-0431-42be-A482-5EE76F243A28";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "355DFFAA-3B9F-435c-B428-5D44290BC5F2";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "A08AD538-DB5A-476E-8EF8-797E6C8E4637";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "BB18C7A0-2186-4be0-97D8-04847B628E02";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // This same text appears again further down the Classes list. The second
                    // search runs the same query, and if the first one deleted every match it
                    // finds nothing left to delete.
                    component_Removed = "D2ED260C-38F1-4ABE-8B2B-D4A088C54416";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "017B23D5-86A1-4D9C-9E60-B0C30B45F731";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "4A42C4B5-5821-423d-A7D8-078809AAE4C0";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "AF88D8F5-96F2-461b-809F-A37CB8780430";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "58DE8078-B831-4e01-B2C6-9E3AE36A469D";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "2CC8FDB1-BC5E-4fbd-8012-E09CEA6C8050";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "0BA6C62F-C7D3-4C34-8AC8-E43ECEF9F32C";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "180A36C6-967F-4DE0-870F-321CCE0657D8";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "1C752F94-24F7-4B3E-AAA7-FE498C78CD32";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "2818DF95-3B08-4D8B-A063-0ECFBF3F6220";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "28B4D88B-E072-49E6-804D-26EDBE21A7B9";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "4FF40A0F-3F3B-4d7c-A41B-4F39D7B44D05";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "41EBA572-23ED-4779-BEC1-8DF96206C44C";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "BEF54196-2D02-4a26-B6E5-D65AF295D0F1";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "50B6A267-C4BD-450b-ADB5-759073837C9E";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // This text is entirely lowercase while most others are uppercase; it still
                    // matches key names spelled in uppercase because the search ignores case.
                    component_Removed = "5e1d24c6-7887-410f-af47-363c0fdd1203";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // A pattern that matches no key costs one full walk of Classes and leaves the
                    // registry unchanged.
                    component_Removed = "62b5ac20-fb8b-492f-a72a-5a260c27bb90";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "D4C428B7-7120-4dc4-A595-208696109381";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "54465C6D-E2CF-4668-BC22-88DB466DC869";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "5598F93F-5C86-4CAB-987D-4F9058E0FDCE";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "585D32D1-4E9E-482A-A5DC-E2481B01E9A9";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "7EE96F36-7F3B-4EDA-AE49-C4866429673C";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "2B4FC258-BCB0-41c4-8B0E-DE2E26A1973F";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "8A456287-C88B-4BFC-8404-A15902C9A174";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "8FDF6CA1-0189-47E4-B670-1A8A4636E340";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "91203EEA-0EEF-4B90-BBE8-7C7CD14D6EE5";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "95E87780-E158-489E-B452-BBB850790715";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "B396AB03-6441-4262-A733-63652D0652A3";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "FFCCBDB8-0992-4c30-B0F1-1CBB09C240AA";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "C8784A2E-402B-4EF0-9CB7-8275CF051899";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "D2ED260C-38F1-4ABE-8B2B-D4A088C54416";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "D983ED46-CD91-4A9D-9C98-416F45F9FC31";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "665F6EC6-3057-4cfc-843F-F549556E67E5";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "AE0A3B80-9E96-4732-8256-8E7861AE98F3";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "281872D3-5F95-430A-9942-F4F9E4F02607";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "AD4DBED4-4CC8-4880-B996-BF39E3960C8B";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "15F125DF-C67F-4bbd-B084-093600179F0A";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "C2A44A3D-F7A6-44B5-8D38-E90069CE4A4D";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "E402BE8B-6107-4496-8094-BB12A5056741";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // This is the last pattern. The whole Classes part keeps folder_Removed at the
                    // same Classes path throughout, and each step assigns it again with the same
                    // text.
                    component_Removed = "C0A34EA9-E6CF-4c61-B370-6DF519A018FB";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Full Permissions And Remove The Folder
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + "" + folder_Removed + "" + "\" /S /K /F \"*" + "" + component_Removed + "" + "*\"') DO \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + "" + Folder_Apps + "" + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // After this final shell starts, nothing more is built from the two fields.
                    // When the method returns, component_Removed still holds this last pattern and
                    // folder_Removed the Classes path.
                    Remove_Process.Start();
                    // This wait covers the last command started; each earlier one was waited on
                    // after its own Start. It runs before Close.
                    Remove_Process.WaitForExit();
                    // Close releases this object's handle to the last shell it started, which has
                    // already exited. Only option 5 reaches it.
                    Remove_Process.Close();
                }
            }
            catch (Exception e)
            {
                // The catch keeps the exception object and its message in the locals declared at
                // the top. Close sits inside the try, so an exception during option 5 skips it.
                exception = e;
                // errorMessage is set to the exception's Message; the empty strings concatenated
                // around it do not change the text.
                errorMessage = "" + e.Message + "";
                // RemoverApply_Error is called with no arguments. Control then leaves the catch
                // and falls through to the progress report, exactly as on the normal path, and the
                // exception is not rethrown.
                RemoverApply_Error();
            }
            // This Is To Report The Status
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
