/*
 * Strips Internet Explorer engine files, side-by-side component folders, manifests and registry
 * entries out of a Windows image mounted under WR8_MountFolder. Every step builds a cmd command
 * line that lists matching files, folders or registry keys. For each match it makes the
 * Administrators SID (S-1-5-32-544) the owner through SetACL.exe, grants that SID full control,
 * and then deletes the match. Remove_Process runs each step synchronously, so the steps happen
 * strictly one after another. Two checkboxes and an entry read from Temp.xml decide whether the
 * System32 copies of ieframe.dll and mshtml.dll are kept. The shared fields component_Removed,
 * folder_Removed and Error_Code are overwritten along the way, and progress is reported through
 * bGW_RemoverApply at the end whether or not a step threw.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Takes no parameters and returns nothing. Its inputs are the form's checkboxes,
        /// WR8_MountFolder, Folder_Apps and Temp.xml. Its effects are the deletions inside the
        /// mounted image plus the changes to the shared fields. The first exception thrown by any
        /// step stops every later step.
        /// </summary>
        private void RemoveNetwork_IE_Engine()
        {
            int i;
            XmlNodeList elements;
            XmlDocument tempXml = null;

            elements = null;

            // error and errorMessage are assigned only in the catch block.
            Exception error;
            string errorMessage = null;
            error = null;

            try
            {
                // When ProtectImportantFiles is checked, the System32 copy of ieframe.dll, and any
                // file whose name starts with that text, is kept. The SysWOW64 pass below runs
                // whatever the checkbox says.
                if (!ProtectImportantFiles.Checked)
                {
                    //---ieframe.dll---
                    component_Removed = "ieframe.dll";
                    // folder_Removed is relative to the mount root; the command puts
                    // WR8_MountFolder in front of it, giving "<mount>\Windows\System32".
                    folder_Removed = "Windows\\" + "System32";
                    // FOR /F with tokens=* and an empty delims binds each whole output line of
                    // WHERE to %X, so paths with spaces stay intact. WHERE /r searches the folder
                    // recursively for names matching "ieframe.dll*", so both ieframe.dll and an
                    // ieframe.dll.mui in a language subfolder would match. For each hit, SetACL
                    // first sets the owner and then adds the full-control entry; ownership comes
                    // first because an owner can always rewrite the DACL. DEL /F removes read-only
                    // files, /Q suppresses prompts, and /A:A limits it to files carrying the
                    // archive attribute.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    // Start launches a fresh process from the same Process object each time.
                    // WaitForExit blocks, so the next step can rewrite Arguments without
                    // overlapping the running command. Exit codes are never read, so a failed
                    // deletion does not raise an exception here.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    //---ieframe.dll---
                }

                //---ieframe.dll---
                component_Removed = "ieframe.dll";
                // Same command against SysWOW64; unlike the System32 pass above, it has no
                // checkbox guard.
                folder_Removed = "Windows\\" + "SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //---ieframe.dll---

                Error_Code = "0";

                tempXml = new XmlDocument();
                // Temp.xml is read from Folder_Apps. If it is missing or malformed, Load throws
                // and the catch skips every step below, including the winsxs and registry
                // removals.
                tempXml.Load("" + Folder_Apps + "\\Temp.xml");
                // GetElementsByTagName returns every "Element" node at any depth, in document
                // order.
                elements = tempXml.GetElementsByTagName("Element");
                for (i = 0; i < elements.Count; i++)
                {
                    // Attributes are read by position, not by name: index 0 must hold the group,
                    // index 1 the item name and index 2 the state. An Element with fewer
                    // attributes makes Item return null, and the InnerText access then throws,
                    // which aborts the method through the catch.
                    if (elements.Item(i).Attributes.Item(0).InnerText == "Remove - Modern UI Apps")
                    {
                        // Both "true" and "OK" count as selected. The comparison is
                        // case-sensitive, so "True" does not match.
                        if ((elements.Item(i).Attributes.Item(2).InnerText == "true") || (elements.Item(i).Attributes.Item(2).InnerText == "OK"))
                        {
                            // The loop keeps going after a match and never sets the flag back to
                            // "0", so a single matching element anywhere in the file is enough.
                            if (elements.Item(i).Attributes.Item(1).InnerText == "Immersive Control Panel") Error_Code = "1";
                        }
                    }
                }

                // mshtml.dll in System32 is deleted only when all three conditions hold. Example:
                // both protection boxes are unchecked and an Element has the attributes ("Remove -
                // Modern UI Apps", "Immersive Control Panel", "OK"), so Error_Code becomes "1" and
                // the block runs. If either box is checked, it is skipped.
                if ((!ProtectMetroUIApps.Checked) &&
                    (!ProtectImportantFiles.Checked) &&
                    ((Error_Code == "1")))
                {
                    //---mshtml.dll---
                    component_Removed = "mshtml.dll";
                    folder_Removed = "Windows\\" + "System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    //---mshtml.dll---
                }

                // Error_Code leaves this method as an empty string, not "0" or "1"; the Temp.xml
                // result is not used again after the mshtml.dll decision above.
                Error_Code = "";


                //---mshtml.dll---
                component_Removed = "mshtml.dll";
                // The SysWOW64 copy of mshtml.dll is removed with no condition at all.
                folder_Removed = "Windows\\" + "SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //---mshtml.dll---
                //---mshta.exe---
                component_Removed = "mshta.exe";
                folder_Removed = "Windows\\" + "System32";
                // From here on the WHERE pattern has a wildcard on both sides, "*mshta.exe*". Any
                // file whose name contains the component text matches, not only names that start
                // with it.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // component_Removed still holds "mshta.exe"; only the folder changes, so the same
                // search repeats under SysWOW64.
                folder_Removed = "Windows\\" + "SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //---mshta.exe---

                //---windows-ieframe---
                component_Removed = "windows-ieframe";
                // Each side-by-side component name below goes through the same three passes, in
                // order: folders under winsxs, then files under winsxs\Manifests, then keys under
                // the SideBySide Winners registry branch.
                folder_Removed = "Windows\\" + "winsxs";
                // DIR /A:D /B /S prints every directory below winsxs as a full path, one per line.
                // findstr /C: keeps the lines that contain the component text. The pipe is written
                // ^| so cmd passes it into the command FOR runs instead of applying it to FOR
                // itself. RD /S /Q removes each matched folder with all of its contents and no
                // prompt.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Manifests lies inside winsxs, but the DIR pass above removed only directories.
                // This WHERE pass deletes the matching manifest files themselves.
                folder_Removed = "Windows\\" + "winsxs" + "\\" + "Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry paths get no WR8_MountFolder prefix; the query runs against the
                // WR8_Software key under HKEY_LOCAL_MACHINE, not against HKLM\SOFTWARE.
                folder_Removed = "HKEY_LOCAL_MACHINE\\" + "WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide" + "\\" + "Winners";
                // REG QUERY /S /K /F "*name*" searches key names recursively under Winners, with
                // wildcards on both sides, and each matching key path becomes %X. SetACL runs with
                // -ot reg, taking ownership and granting full control on the key and its subkeys.
                // REG DELETE /F then removes the key without a prompt.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //---windows-ieframe---

                //---windows-ie-html---
                component_Removed = "windows-ie-html";
                // Same three passes as windows-ieframe. Matching is by substring, so any longer
                // folder, manifest or key name that contains windows-ie-html is removed too.
                folder_Removed = "Windows\\" + "winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\" + "winsxs" + "\\" + "Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\" + "WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide" + "\\" + "Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //---windows-ie-html---

                //---windows-i..rendering.resources---
                component_Removed = "windows-i..rendering.resources";
                folder_Removed = "Windows\\" + "winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\" + "winsxs" + "\\" + "Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\" + "WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide" + "\\" + "Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //---windows-i..rendering.resources---

                //---windows-i..mlediting.resources---
                component_Removed = "windows-i..mlediting.resources";
                folder_Removed = "Windows\\" + "winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\" + "winsxs" + "\\" + "Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\" + "WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide" + "\\" + "Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //---windows-i..mlediting.resources---

                //---windows-i..ngsupport.resources---
                component_Removed = "windows-i..ngsupport.resources";
                folder_Removed = "Windows\\" + "winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\" + "winsxs" + "\\" + "Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\" + "WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide" + "\\" + "Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //---windows-i..ngsupport.resources---

                //---windows-i..nternetcontrolpanel---
                component_Removed = "windows-i..nternetcontrolpanel";
                folder_Removed = "Windows\\" + "winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\" + "winsxs" + "\\" + "Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\" + "WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide" + "\\" + "Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start(); Remove_Process.WaitForExit();
                Remove_Process.WaitForExit();
                //---windows-i..nternetcontrolpanel---

                //---windows-i..trolpanel.resources---
                component_Removed = "windows-i..trolpanel.resources";
                folder_Removed = "Windows\\" + "winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\" + "winsxs" + "\\" + "Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\" + "WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide" + "\\" + "Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //---windows-i..trolpanel.resources---

                //---Microsoft-Windows-IE-HTMLRendering.ptxml---
                component_Removed = "Microsoft-Windows-IE-HTMLRendering.ptxml";
                // This file is searched only in System32 and SysWOW64, not in winsxs, using the
                // same both-sides wildcard.
                folder_Removed = "Windows\\" + "System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\" + "SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //---Microsoft-Windows-IE-HTMLRendering.ptxml---

                //---inetcpl---
                component_Removed = "inetcpl";
                // "*inetcpl*" deletes every file under System32 and SysWOW64 whose name contains
                // inetcpl, whatever its extension. For example, names such as inetcpl.cpl and
                // inetcpl.cpl.mui would both match.
                folder_Removed = "Windows\\" + "System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\" + "SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //---inetcpl---

                //---A3DD4F92-658A-410F-84FD-6FBBBEF2FFFE---
                component_Removed = "A3DD4F92-658A-410F-84FD-6FBBBEF2FFFE";
                // The GUID is matched against key names under the Control Panel NameSpace branch
                // of WR8_Software. REG accepts the short HKLM root just as it accepts
                // HKEY_LOCAL_MACHINE.
                folder_Removed = "HKLM\\" + "WR8_Software" + "\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Repeats the query under Wow6432Node, so matching keys are removed from both the
                // 64-bit and the 32-bit view of that branch.
                folder_Removed = "HKLM\\" + "WR8_Software" + "\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //---A3DD4F92-658A-410F-84FD-6FBBBEF2FFFE---
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                // Any exception from the XML parsing, the attribute access or the Process calls
                // lands here. The remaining steps are skipped, and Remove_Process.Close is not
                // reached on this path.
                error = e;
                errorMessage = "" + error.Message + "";
                // At this point component_Removed and folder_Removed still hold the values of the
                // last step that was set up. That places the failure within the sequence.
                RemoverApply_Error();
            }

            // Runs on both the success path and the error path, so totalCompo is reported once per
            // call whatever the outcome.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
