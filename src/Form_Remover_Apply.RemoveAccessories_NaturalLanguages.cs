/*
 * Strips the natural-language components from a Windows image mounted under WR8_MountFolder. It
 * does this by running a long, strictly ordered series of command-shell lines through the shared
 * Remove_Process, waiting on each one before the next. For four winsxs component names it uses
 * SetACL.exe from Folder_Apps to make the Administrators group owner with full control, then
 * deletes the matching component folders, manifest files and SideBySide Winners registry keys. It
 * then reads Folder_Apps\Temp.xml to learn whether Windows Search is marked for removal; if it is
 * not, three DLLs are moved out of System32 and SysWOW64 before wildcard deletes in Microsoft.NET,
 * System32 and SysWOW64, and moved back afterwards. The fields component_Removed and
 * folder_Removed carry the current target from step to step, and progress is reported once at the
 * end whether or not an error occurred.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        // RemoveAccessories_NaturalLanguages
        private void RemoveAccessories_NaturalLanguages()
        {
            // k indexes the XML element list and xnList holds every Element node read from
            // Temp.xml further down; CatchEx and ErrorResult below are only filled in the catch
            // block.
            int k; XmlNodeList xnList = null;
            Exception CatchEx = null; string ErrorResult = null;
            try
            {
                // natural language 6
                component_Removed = "windows-naturallanguage"; folder_Removed = @"Windows\winsxs";
                // take ownership and full permissions for administrators 
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" +
                    " ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent";
                // The command above runs DIR /A:D /B /S over the image's Windows\winsxs, which
                // prints the full path of every subfolder, and findstr /C: keeps only lines
                // containing the literal component string, matched case-sensitively because /I is
                // absent. FOR /F with tokens=* and an empty delims hands each whole line, spaces
                // included, to %X. The pipe is written ^| so it runs inside the IN clause. For
                // every match SetACL sets Administrators as owner and grants them full control,
                // recursing with -rec cont_obj.
                Remove_Process.Start();
                // WaitForExit keeps the steps in order: the same Remove_Process is reused and the
                // next block rewrites its Arguments, so without the wait a deletion could start
                // before ownership is taken. No exit code is read, so a failed command does not
                // stop the sequence.
                Remove_Process.WaitForExit();

                // delete component folders
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" +
                    " ^| findstr /C:\"" + component_Removed + "\"') DO RD /S /Q \"%X\"";
                // Second pass over the same folder list, this time removing each match with RD /S
                // /Q; for example, if WR8_MountFolder were C:\Mount, every folder under
                // C:\Mount\Windows\winsxs whose path contains windows-naturallanguage is deleted
                // with its contents, without a prompt.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // manifest folder
                folder_Removed = @"Windows\winsxs\Manifests";
                // take ownership and full permissions for administrators 
                // n:S-1-5-32-544 is Administrators (as account name), we need SID in multi?languagic OS
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" +
                    " \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // WHERE /r searches the Manifests folder recursively for files whose names match
                // *component_Removed* and prints their full paths. Each one is taken over, granted
                // full control and deleted in one chained line. The & separators run every part
                // whether or not the earlier one succeeded, and DEL /A:A selects only files that
                // carry the archive attribute.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This key path assumes the image's software hive is loaded under
                // HKLM\WR8_Software before this method runs; folder_Removed holds a registry path
                // here rather than a folder.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // REG QUERY /S /K /F searches key names below Winners for the wildcard pattern and
                // prints the matching key paths. Each key is taken over with -ot reg, granted full
                // control and removed with REG DELETE /F, which skips the confirmation prompt.
                Remove_Process.Start();
                Remove_Process.WaitForExit();



                // .NET 4 natural language 6
                component_Removed = "netfx4-naturallanguage6"; folder_Removed = @"Windows\winsxs";
                // take ownership and full permissions for administrators 
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" +
                    " ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Same three stages for the .NET 4 component, except that ownership, permissions
                // and RD are chained in one command line here rather than split over two
                // processes.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // manifest folder
                folder_Removed = @"Windows\winsxs\Manifests";
                // take ownership and full permissions for administrators 
                // n:S-1-5-32-544 is Administrators (as account name), we need SID in multi?languagic OS
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" +
                    " \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // Manifest files for netfx4-naturallanguage6, found and deleted the same way as
                // for the first component.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Winners keys for netfx4-naturallanguage6; component_Removed is still the .NET
                // name because only folder_Removed was changed above.
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Language Lexicon
                component_Removed = "netfx4-nlslexicons0009_"; folder_Removed = @"Windows\winsxs";
                // take ownership and full permissions for administrators 
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" +
                    " ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Lexicon component: the match string ends with an underscore, so findstr and the
                // later wildcards only match names where 0009 is directly followed by _.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The Manifests step reuses component_Removed from the lexicon block, so only
                // folder_Removed needs to change here.
                folder_Removed = @"Windows\winsxs\Manifests";
                // take ownership and full permissions for administrators 
                // n:S-1-5-32-544 is Administrators (as account name), we need SID in multi?languagic OS
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" +
                    " \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Registry keys for the lexicon component, removed as in the blocks above.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // natural language data
                component_Removed = "netfx4-nlsdata0009_"; folder_Removed = @"Windows\winsxs";
                // take ownership and full permissions for administrators 
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" +
                    " ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Data component, handled exactly like the lexicon block but with
                // netfx4-nlsdata0009_ as the match string.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\winsxs\Manifests";
                // take ownership and full permissions for administrators 
                // n:S-1-5-32-544 is Administrators (as account name), we need SID in multi?languagic OS
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" +
                    " \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Last winsxs-related step; after this the method moves from component store
                // entries to the loose DLLs in the system folders.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // keep NaturalLanguage6.dll and its data dlls aside when Windows Search is kept
                Error_Code = "0";
                // Error_Code is a shared field used here as a flag: "0" means keep the DLLs, and
                // the loop below sets it to "1" when Windows Search is marked for removal.
                XmlDocument xmlDoc = new XmlDocument();
                // Temp.xml is read from Folder_Apps. If it is missing or malformed, Load throws,
                // the catch block runs and every step below is skipped, while the winsxs deletions
                // above have already happened.
                xmlDoc.Load("" + Folder_Apps + "\\Temp.xml");
                // GetElementsByTagName returns every Element node at any depth, in document order.
                xnList = xmlDoc.GetElementsByTagName("Element");
                for (k = 0; k < xnList.Count; k++)
                {
                    // Attributes are read by position, not by name, so the file must list them in
                    // a fixed order: index 0 a category, 1 a name, 2 a state, 3 an action. If an
                    // Element has no attribute at a position that is read, Item returns null and
                    // the InnerText access throws, which ends the method through the catch block.
                    if (xnList.Item(k).Attributes.Item(0).InnerText == "Features")
                    {
                        // The state must be exactly "true" or "OK"; the comparison is
                        // case-sensitive, so "True" does not count.
                        if (xnList.Item(k).Attributes.Item(2).InnerText == "true" || xnList.Item(k).Attributes.Item(2).InnerText == "OK")
                        {
                            // Example: an element whose attributes are, in order, Features,
                            // Windows Search, true, remove sets the flag to "1", so the three DLLs
                            // are not parked and fall to the wildcard deletes below. A later
                            // element cannot set the flag back, since nothing in the loop writes
                            // "0".
                            if (xnList.Item(k).Attributes.Item(3).InnerText == "remove" && xnList.Item(k).Attributes.Item(1).InnerText == "Windows Search")
                            {
                                Error_Code = "1";
                            }
                        }
                    }
                }
                // Parking step: each DLL is moved out of System32 and SysWOW64 into the image's
                // Windows folder under a suffixed name. This is needed because the WHERE /r
                // deletes below use *NaturalLanguage*, *NlsData* and *NlsLexicons* patterns that
                // would match these files too. The Windows folder itself is not among the searched
                // trees, so the parked copies survive.
                if (Error_Code != "1")
                {
                    component_Removed = "NaturalLanguage6.dll"; folder_Removed = @"Windows\System32";
                    // take ownership and full permissions for administrators
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" \"" + WR8_MountFolder + "\\Windows\\" + component_Removed + "_x32\"";
                    // Single-file command: SetACL takes ownership of the System32 copy and grants
                    // full control, then MOVE renames it to Windows\NaturalLanguage6.dll_x32. If
                    // the file does not exist, MOVE fails and nothing is parked.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The SysWOW64 copy goes to a separate _x64 name, so the two copies do not
                    // overwrite each other in the Windows folder.
                    folder_Removed = @"Windows\SysWOW64";
                    // take ownership and full permissions for administrators
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" \"" + WR8_MountFolder + "\\Windows\\" + component_Removed + "_x64\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // move NlsData0009.dll aside
                    component_Removed = "NlsData0009.dll"; folder_Removed = @"Windows\System32";
                    // take ownership and full permissions for administrators
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" \"" + WR8_MountFolder + "\\Windows\\" + component_Removed + "_x32\"";
                    // Same parking sequence for NlsData0009.dll: the System32 copy goes to _x32
                    // and the SysWOW64 copy to _x64.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"Windows\SysWOW64";
                    // take ownership and full permissions for administrators
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" \"" + WR8_MountFolder + "\\Windows\\" + component_Removed + "_x64\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // move NlsLexicons0009.dll aside
                    component_Removed = "NlsLexicons0009.dll"; folder_Removed = @"Windows\System32";
                    // take ownership and full permissions for administrators
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" \"" + WR8_MountFolder + "\\Windows\\" + component_Removed + "_x32\"";
                    // Same parking sequence for NlsLexicons0009.dll, the last of the three files
                    // moved aside.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"Windows\SysWOW64";
                    // take ownership and full permissions for administrators
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" \"" + WR8_MountFolder + "\\Windows\\" + component_Removed + "_x64\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }

                // NaturalLanguage
                component_Removed = "NaturalLanguage"; folder_Removed = @"Windows\Microsoft.NET";
                // take ownership and full permissions for administrators 
                // n:S-1-5-32-544 is Administrators (as account name), we need SID in multi?languagic OS
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" +
                    " \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // Deletes every file under the image's Windows\Microsoft.NET whose name contains
                // NaturalLanguage, taking ownership of each first; the same pattern is then
                // applied to System32 and SysWOW64. With the flag at "0", NaturalLanguage6.dll is
                // already parked outside these trees and is not matched.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\System32";
                // take ownership and full permissions for administrators 
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" +
                    " \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // System32 pass for the NaturalLanguage pattern; WHERE /r also descends into
                // subfolders, so matching files at any depth below System32 are removed.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64";
                // take ownership and full permissions for administrators 
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" +
                    " \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // SysWOW64 pass for the same pattern, completing the three folders for
                // NaturalLanguage.
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // NlsData
                component_Removed = "NlsData"; folder_Removed = @"Windows\Microsoft.NET";
                // take ownership and full permissions for administrators 
                // n:S-1-5-32-544 is Administrators (as account name), we need SID in multi?languagic OS
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" +
                    " \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // NlsData files in the same three folders. The pattern *NlsData* covers every data
                // DLL whose name contains NlsData, not just 0009, so of these files only the
                // parked NlsData0009.dll survives when the flag is "0".
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\System32";
                // take ownership and full permissions for administrators 
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" +
                    " \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64";
                // take ownership and full permissions for administrators 
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" +
                    " \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // NlsLexicons
                component_Removed = "NlsLexicons"; folder_Removed = @"Windows\Microsoft.NET";
                // take ownership and full permissions for administrators 
                // n:S-1-5-32-544 is Administrators (as account name), we need SID in multi?languagic OS
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" +
                    " \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // NlsLexicons files in the same three folders, with the same reasoning as for
                // NlsData: only the parked NlsLexicons0009.dll is spared.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\System32";
                // take ownership and full permissions for administrators 
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" +
                    " \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"Windows\SysWOW64";
                // take ownership and full permissions for administrators 
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\"" +
                    " \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // Last deletion pass; once it finishes, every wildcard delete has run and the
                // parked files can be moved back.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // move the kept dlls back
                if (Error_Code != "1")
                {
                    // Restore step, mirroring the parking block: each parked file is moved back
                    // from Windows\<name>_x32 to System32 and from _x64 to SysWOW64. It runs under
                    // the same flag, which nothing between the two blocks changes, so it only
                    // targets files the parking block moved.
                    component_Removed = "NaturalLanguage6.dll"; folder_Removed = @"Windows\System32";
                    // take ownership and full permissions for administrators
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE \"" + WR8_MountFolder + "\\Windows\\" + component_Removed + "_x32\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                    // MOVE puts the parked System32 copy of NaturalLanguage6.dll back under its
                    // original name.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"Windows\SysWOW64";
                    // take ownership and full permissions for administrators
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE \"" + WR8_MountFolder + "\\Windows\\" + component_Removed + "_x64\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                    // Restores the SysWOW64 copy from the _x64 name.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "NlsData0009.dll"; folder_Removed = @"Windows\System32";
                    // take ownership and full permissions for administrators
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE \"" + WR8_MountFolder + "\\Windows\\" + component_Removed + "_x32\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                    // Restores NlsData0009.dll to System32 from its _x32 name.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"Windows\SysWOW64";
                    // take ownership and full permissions for administrators
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE \"" + WR8_MountFolder + "\\Windows\\" + component_Removed + "_x64\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                    // Restores NlsData0009.dll to SysWOW64 from its _x64 name.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "NlsLexicons0009.dll"; folder_Removed = @"Windows\System32";
                    // take ownership and full permissions for administrators
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE \"" + WR8_MountFolder + "\\Windows\\" + component_Removed + "_x32\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                    // Restores NlsLexicons0009.dll to System32.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"Windows\SysWOW64";
                    // take ownership and full permissions for administrators
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE \"" + WR8_MountFolder + "\\Windows\\" + component_Removed + "_x64\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                    // Restores NlsLexicons0009.dll to SysWOW64, the last move-back.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }

                // Clears the shared Error_Code flag that this method set to "0" or "1", so its
                // value does not carry over. Both this line and the Close below run only when no
                // exception was thrown.
                Error_Code = "";
                // Close releases the process resources held by Remove_Process once all commands
                // have finished.
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                // Any exception from a step or from the XML read ends the sequence here: the
                // remaining commands are not run, and RemoverApply_Error is called to handle the
                // failure.
                CatchEx = e;
                // The message text is kept as ErrorResult, built by string concatenation from the
                // caught exception.
                ErrorResult = "" + CatchEx.Message + "";
                RemoverApply_Error();
            }
            // Progress
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
