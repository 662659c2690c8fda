/*
 * Strips Internet Explorer components from a Windows image mounted under WR8_MountFolder by
 * running a series of shell commands through the shared Remove_Process. Each step first writes a
 * target name into component_Removed and a search root into folder_Removed, then builds a cmd /C
 * FOR loop from them and starts the process. That loop finds matching files, folders or registry
 * keys, uses SetACL to make the Administrators group owner with full access, and then deletes each
 * match. Some removals depend on the ProtectImportantFiles and ProtectMetroUIApps checkboxes and
 * on a Temp.xml selection list. Errors go to RemoverApply_Error, and progress is reported either
 * way.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {

        #region " Control/Options of Remover Engine/User Interface "

        #region " 05 - Remover Engine/User Interface Control: Network/Internet Explorer Removal "

        /// <summary>
        /// Every deletion targets paths under WR8_MountFolder or keys under HKLM\WR8_Software. The
        /// steps must keep their order, because each command string reads component_Removed and
        /// folder_Removed at the moment it is built, not when the process runs.
        /// </summary>
        private void RemoveNetwork_IE_Engine()
        {
            // A single try block covers every step, so the first exception skips all remaining
            // removals, including the final Close, and goes straight to the error handler.
            try
            {
                // System IE Non-essential Components 
                if (ProtectImportantFiles.Checked == false)
                {
                    // The native System32 copy is removed only when ProtectImportantFiles is
                    // unchecked. The SysWOW64 copy further down is removed whatever that box says.
                    component_Removed = "ieframe.dll";

                    folder_Removed = @"Windows\System32";

                    // WHERE /r searches folder_Removed recursively for names that start with
                    // component_Removed, so "ieframe.dll*" matches both ieframe.dll and a file
                    // such as ieframe.dll.mui in a language subfolder. FOR /F with tokens=* and an
                    // empty delimiter hands each full output line, spaces included, to %X. For
                    // each path, SetACL makes S-1-5-32-544 (the built-in Administrators group) the
                    // owner, then grants it full control, and only after that does DEL /F /Q run
                    // on the file.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                    Remove_Process.Start();
                    // Blocks until the whole FOR loop has finished, before the next step rewrites
                    // StartInfo.Arguments on the same process object.
                    Remove_Process.WaitForExit();
                }

                component_Removed = "ieframe.dll";

                folder_Removed = @"Windows\SysWOW64";

                // If the image has no SysWOW64 folder, WHERE writes only to the error stream, FOR
                // /F reads nothing, and the loop body never runs.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Metro UI/UWP Components

                Error_Code = "0";

                var Metro_UI_XMLStore_XML = new XmlDocument();
                // Loads the selection list from Temp.xml in Folder_Apps. A missing or malformed
                // file throws here, which sends control to the catch block and skips every later
                // removal.
                Metro_UI_XMLStore_XML.Load("" + Folder_Apps + @"\Temp.xml");

                // GetElementsByTagName returns every node named Element at any depth, in document
                // order.
                var Element_List_XML = Metro_UI_XMLStore_XML.GetElementsByTagName("Element");

                // Scans all entries. Nothing inside the loop resets Error_Code, so one matching
                // entry is enough to leave it at "1".
                for (int i = 0; i <= Element_List_XML.Count - 1; i += 1)
                {
                    // Attributes are read by position, not by name: index 0 holds the group label,
                    // index 2 the state and index 1 the item name. The attribute order in Temp.xml
                    // therefore has to stay fixed. Item returns null for a missing index, so an
                    // entry in this group with fewer than three attributes throws on InnerText.
                    if (Element_List_XML.Item(i).Attributes.Item(0).InnerText == "Remove - Modern UI Apps")
                    {
                        // Either "true" or "OK" counts as selected. The non-short-circuit |
                        // evaluates both comparisons but gives the same result as ||.
                        if (Element_List_XML.Item(i).Attributes.Item(2).InnerText == "true" | Element_List_XML.Item(i).Attributes.Item(2).InnerText == "OK")
                        {
                            if (Element_List_XML.Item(i).Attributes.Item(1).InnerText == "Immersive Control Panel")
                            {
                                // Error_Code serves here as a flag meaning the Immersive Control
                                // Panel entry in the Remove - Modern UI Apps group is marked true
                                // or OK. It does not signal a failure.
                                Error_Code = "1";
                            }
                        }
                    }
                }

                // Metro UI/UWP Control Panel

                if (ProtectMetroUIApps.Checked == false && ProtectImportantFiles.Checked == false && Error_Code == "1")
                {
                    // The native mshtml.dll is deleted only when neither protection box is ticked
                    // and the scan set the flag. For example, with both boxes clear but no
                    // matching XML entry, Error_Code stays "0" and this block is skipped.
                    component_Removed = "mshtml.dll";

                    folder_Removed = @"Windows\System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }

                // Clears the flag once it has been used, so the shared field does not carry this
                // method's value into later code.
                Error_Code = "";

                // The SysWOW64 copy of mshtml.dll is removed with no checkbox or XML condition.
                component_Removed = "mshtml.dll";

                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "mshta.exe";

                folder_Removed = @"Windows\System32";

                // Unlike the searches above, this pattern also has a leading wildcard, so it
                // matches any name that contains mshta.exe anywhere, not just names that start
                // with it.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                // Same search for the 32-bit folder. Only folder_Removed changes, and
                // component_Removed keeps "mshta.exe" from the previous step.
                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // IE / ieframe

                component_Removed = "windows-ieframe";

                // Component folders in WinSxS are found by listing directories rather than by
                // WHERE, which matches file names only.
                folder_Removed = @"Windows\WinSxS";

                // DIR /A:D /B /S prints every directory below WinSxS as a bare full path, and
                // findstr /C: keeps the lines that contain component_Removed. The pipe is escaped
                // as ^| so that cmd passes it into the FOR's inner command instead of splitting
                // the outer command line. Each matching folder gets the owner and ACE change
                // recursively through cont_obj, and RD /S /Q then removes it together with its
                // contents.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();

                // The component's manifests are searched as files under WinSxS\Manifests by
                // substring, so WHERE and DEL are used here in place of DIR and RD.
                folder_Removed = @"Windows\WinSxS\Manifests";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();


                // Points at the WR8_Software key under HKLM, not at the running system's SOFTWARE
                // key. That key has to be present for the query to return anything.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // REG QUERY /S /K /F lists keys, not values, anywhere below Winners whose names
                // match the wildcard pattern, and each key path it prints becomes %X. SetACL runs
                // with the reg object type, so the owner and rights change on the key and, through
                // cont_obj, on its subkeys, before REG DELETE /F removes it without a prompt.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // IE / ie-html

                component_Removed = "windows-ie-html";

                // The same three-part removal is repeated for the next component name: WinSxS
                // folders, then manifests, then Winners keys. Only component_Removed differs.
                folder_Removed = @"Windows\WinSxS";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();

                folder_Removed = @"Windows\WinSxS\Manifests";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();


                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                // IE / ie-htmlrendering

                component_Removed = "windows-i..rendering.resources";

                // component_Removed is used exactly as written, and the same text drives all three
                // searches: findstr for folders, WHERE for manifests and REG QUERY for keys.
                folder_Removed = @"Windows\WinSxS";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();

                folder_Removed = @"Windows\WinSxS\Manifests";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();


                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // IE / ie-htmlmarkeditingl.resources

                component_Removed = "windows-i..mlediting.resources";

                // The folder, manifest and registry removal is repeated with the next component
                // name.
                folder_Removed = @"Windows\WinSxS";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();

                folder_Removed = @"Windows\WinSxS\Manifests";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();


                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                // IE / ie-htmlsupport.resources

                component_Removed = "windows-i..ngsupport.resources";

                // The folder, manifest and registry removal is repeated with the next component
                // name.
                folder_Removed = @"Windows\WinSxS";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();

                folder_Removed = @"Windows\WinSxS\Manifests";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Internet Control Panel

                component_Removed = "windows-i..nternetcontrolpanel";

                // The folder, manifest and registry removal is repeated with the next component
                // name.
                folder_Removed = @"Windows\WinSxS";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();

                folder_Removed = @"Windows\WinSxS\Manifests";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();


                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // IE / ie-htmlcontrolpanel.resources

                component_Removed = "windows-i..trolpanel.resources";

                // The folder, manifest and registry removal is repeated with the next component
                // name.
                folder_Removed = @"Windows\WinSxS";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();

                folder_Removed = @"Windows\WinSxS\Manifests";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();


                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // IE / XML Data 

                component_Removed = "Microsoft-Windows-IE-HTMLRendering.ptxml";

                // This data file has no WinSxS folder or Winners key step. It is found by
                // substring in System32 and SysWOW64 and deleted as a file.
                folder_Removed = @"Windows\System32";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                // IE / Internet Options

                component_Removed = "inetcpl";

                // The pattern *inetcpl* matches any file whose name contains inetcpl, so a name
                // like inetcpl.cpl and any localized resource carrying that text are deleted in
                // both system folders.
                folder_Removed = @"Windows\System32";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                // The identifier is matched as a substring of key names, so the braces around it
                // in a key name don't affect the match.
                component_Removed = "A3DD4F92-658A-410F-84FD-6FBBBEF2FFFE";

                // Removes the matching Control Panel namespace key from the native view first.
                // HKLM is the short form of HKEY_LOCAL_MACHINE that REG accepts.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                // Repeats the key removal under the Wow6432Node branch of WR8_Software.
                folder_Removed = @"HKLM\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Releases the process resources. This line is reached only when no earlier step
                // threw.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                string returnError = null;
                returnError = "" + ex.Message + "";
                // RemoverApply_Error takes no arguments. After it returns, the method does not
                // rethrow and goes on to the progress report below.
                RemoverApply_Error();
            }

            // Runs after both success and failure and reports totalCompo as the progress value.
            // This method never changes totalCompo, so the value is whatever it held when the
            // method began.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion

        #endregion
    }

}
