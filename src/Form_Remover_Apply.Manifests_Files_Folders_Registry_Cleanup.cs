/*
 * Strips one component out of a mounted Windows image, reading everything from fields of the form
 * that the caller sets first. folder_Removed is both the target path (or a branch key) and a
 * file-name fragment, and component_Removed is the name or key to match. Every method first runs
 * SetACL through Remove_Process to take ownership and grant full access. Only then does it run
 * delete, move or copy commands, or edit XML. When DEBUG is checked, files are moved and folders
 * copied into a per-entry folder under Folder_Mount instead of being deleted. Each method catches
 * any exception itself and appends one numbered line to BelraTro.log, so a failure never reaches
 * the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
	{

        /// <summary>
        /// Edits XML in place rather than deleting files, and only for the five folder_Removed
        /// values tested below; any other value makes the method do nothing.
        /// </summary>
        void Manifests_Cleanup_System()
        {
            //Removes dependency references to this component from the manifests and from pending.xml.
            string[] manifestFiles = null;
            System.Collections.IEnumerator manifestEnumerator = null;
            XmlNodeList dependencyNodes = null;
            XmlDocument manifestXml = null;
            dependencyNodes = null;
            String manifestPath =null;
            XmlDocument manifestXmlSecond = null;
            XmlNodeList dependencyNodesSecond = null;
            string pendingpath = null;
            pendingpath = null;
            XmlDocument pendingFile = null;

            try
            {
                // These four keys share one rule: a dependency is dropped when either of two
                // attributes names the component. The language-pack key below checks only one
                // attribute.
                if (folder_Removed == "windows-foundation_" || folder_Removed == "windowsfoundation" || folder_Removed == "windows-c..features-deployment" || folder_Removed == "windows-g..admfiles-deployment")
                {
                    // The pattern wraps the key in wildcards, so "windowsfoundation" matches every
                    // manifest whose file name contains that text. If the Manifests folder is
                    // absent, GetFiles throws and the catch logs Code 02.
                    manifestFiles = Directory.GetFiles("" + WR8_MountFolder + "\\Windows\\WinSxS\\Manifests\\", "*" + folder_Removed + "*");
                    manifestEnumerator = manifestFiles.GetEnumerator();
                    int manifestCount = manifestFiles.Length;
                    // An empty array skips the loop, so no SetACL call is made and no file is
                    // opened.
                    if (manifestCount > 0)
                    {
                        while (manifestEnumerator.MoveNext())
                        {
                            manifestPath = (string)manifestEnumerator.Current;
                            // The two SetACL runs make the well-known built-in Administrators
                            // group (S-1-5-32-544) the owner, then grant full control to it and to
                            // the built-in Users group (S-1-5-32-545). The "&" joins them so the
                            // second runs after the first whether or not it succeeded.
                            Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + manifestPath + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + manifestPath + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent";
                            Remove_Process.Start();
                            // Waiting is required here: Load and Save below need the new ACL in
                            // place, or Save can fail on a file the process cannot write.
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                            manifestXml = new XmlDocument();
                            manifestXml.Load("" + manifestPath + "");
                            // GetElementsByTagName returns a live list, which shrinks as soon as a
                            // matching node is removed from the document.
                            dependencyNodes = manifestXml.GetElementsByTagName("dependency");
                            int index = 0;
                            while (index < dependencyNodes.Count)
                            {
                                // The test reads the first and the fourth attribute of the first
                                // child's first child. The fourth is read only when the first does
                                // not match. If that element has fewer than four attributes,
                                // Item(3) gives null, the access throws, and the remaining
                                // manifests are skipped after logging.
                                if (dependencyNodes[index].ChildNodes[0].ChildNodes[0].Attributes.Item(0).InnerText.Contains("" + component_Removed + "") || dependencyNodes[index].ChildNodes[0].ChildNodes[0].Attributes.Item(3).InnerText.Contains("" + component_Removed + ""))
                                {
                                    dependencyNodes[index].ParentNode.RemoveChild(dependencyNodes[index]);
                                    // The file is saved after every single removal, so a later
                                    // exception still leaves the earlier removals on disk.
                                    manifestXml.Save("" + manifestPath + "");
                                    // Index is not advanced because the live list has shifted.
                                    // Example: with dependencies A, B, C and B matching at index
                                    // 1, removing B puts C at index 1, and it is tested next.
                                    continue;
                                }
                                ++index;
                            }
                        }
                    }
                }

                if (folder_Removed == "windows-c..oyment-languagepack")
                {
                    // Language_Extract is lowercased and joined as a second wildcard fragment.
                    // Example: key "windows-c..oyment-languagepack" and language "EN-US" give
                    // "*windows-c..oyment-languagepack*en-us*".
                    manifestFiles = Directory.GetFiles("" + WR8_MountFolder + "\\Windows\\WinSxS\\Manifests\\", "*" + folder_Removed + "*" + Language_Extract.ToLower() + "*");
                    manifestEnumerator = manifestFiles.GetEnumerator();
                    int manifestCount = manifestFiles.Length;
                    if (manifestCount > 0)
                    {
                        while (manifestEnumerator.MoveNext())
                        {
                            manifestPath = (string)manifestEnumerator.Current;
                            Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + manifestPath + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + manifestPath + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                            manifestXmlSecond = new XmlDocument();
                            manifestXmlSecond.Load("" + manifestPath + "");
                            dependencyNodesSecond = manifestXmlSecond.GetElementsByTagName("dependency");
                            int index = 0;
                            while (index < dependencyNodesSecond.Count)
                            {
                                // Unlike the first block, only the first attribute of the
                                // grandchild is compared.
                                if (dependencyNodesSecond[index].ChildNodes[0].ChildNodes[0].Attributes.Item(0).InnerText.Contains("" + component_Removed + ""))
                                {
                                    dependencyNodesSecond[index].ParentNode.RemoveChild(dependencyNodesSecond[index]);
                                    manifestXmlSecond.Save("" + manifestPath + "");
                                    continue;
                                }
                                ++index;
                            }
                        }
                    }
                }

                if (folder_Removed == "pending.xml")
                {
                    // The pending.xml key does not use folder_Removed as a pattern; it always
                    // targets this one fixed file inside the image's WinSxS folder.
                    pendingpath = "" + WR8_MountFolder + "\\Windows\\WinSxS\\pending.xml";
                    // A missing pending.xml is not an error: the block is skipped and nothing is
                    // logged.
                    if (File.Exists("" + pendingpath + ""))
                    {
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + pendingpath + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + pendingpath + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                        pendingFile = new XmlDocument();
                        pendingFile.Load("" + pendingpath + "");
                        // Four element kinds (Install, Uninstall, Unpin, Change) are matched on
                        // their first attribute. Each pass queries the document again, so it sees
                        // the removals of the previous passes.
                        XmlNodeList nodexml = pendingFile.GetElementsByTagName("Install");
                        int index = 0;
                        while (index < nodexml.Count)
                        {
                            if (nodexml[index].Attributes.Item(0).InnerText.Contains("" + component_Removed + ""))
                            {
                                nodexml[index].ParentNode.RemoveChild(nodexml[index]);
                                pendingFile.Save("" + pendingpath + "");
                                continue;
                            }
                            ++index;
                        }
                        nodexml = pendingFile.GetElementsByTagName("Uninstall");
                        index = 0;
                        while (index < nodexml.Count)
                        {
                            if (nodexml[index].Attributes.Item(0).InnerText.Contains("" + component_Removed + ""))
                            {
                                nodexml[index].ParentNode.RemoveChild(nodexml[index]);
                                pendingFile.Save("" + pendingpath + "");
                                continue;
                            }
                            ++index;
                        }
                        nodexml = pendingFile.GetElementsByTagName("Unpin");
                        index = 0;
                        while (index < nodexml.Count)
                        {
                            if (nodexml[index].Attributes.Item(0).InnerText.Contains("" + component_Removed + ""))
                            {
                                nodexml[index].ParentNode.RemoveChild(nodexml[index]);
                                pendingFile.Save("" + pendingpath + "");
                                continue;
                            }
                            ++index;
                        }
                        nodexml = pendingFile.GetElementsByTagName("Change");
                        index = 0;
                        while (index < nodexml.Count)
                        {
                            if (nodexml[index].Attributes.Item(0).InnerText.Contains("" + component_Removed + ""))
                            {
                                nodexml[index].ParentNode.RemoveChild(nodexml[index]);
                                pendingFile.Save("" + pendingpath + "");
                                continue;
                            }
                            ++index;
                        }
                        nodexml = pendingFile.GetElementsByTagName("Action");
                        index = 0;
                        while (index < nodexml.Count)
                        {
                            // Action elements are matched on their fourth attribute instead. An
                            // Action with fewer than four attributes throws and ends the whole
                            // method through the catch.
                            if (nodexml[index].Attributes.Item(3).InnerText.Contains("" + component_Removed + ""))
                            {
                                nodexml[index].ParentNode.RemoveChild(nodexml[index]);
                                pendingFile.Save("" + pendingpath + "");
                                continue;
                            }
                            ++index;
                        }
                    }
                }
            }
            catch (Exception caughtEx)
            {
                StreamWriter log_sw = null;
                String caughtExMessage = null;

                caughtExMessage = "" + caughtEx.Message + "";
                // The log path is relative, so the file lands in the process's current working
                // directory. AppendText creates it if needed and keeps earlier lines.
                log_sw = File.AppendText("BelraTro.log");
                DateTime errorTime = DateTime.Now;
                // Each line holds the local time and the second attribute of entry i in
                // Xml_Temp_BelraTro_List. The code number tells which method failed: 02 here, then
                // 03 to 07 for the methods below in order.
                log_sw.WriteLine("ERROR : " + errorTime + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + " : Code 02");
                log_sw.Flush();
                log_sw.Close();
            }
        }

        /// <summary>
        /// Removes a single file or path. In DEBUG mode it moves the file into a backup folder;
        /// otherwise it deletes it, with extra wildcard sweeps for three special locations.
        /// </summary>
        void Files_Cleanup()
        {
            StreamWriter log_sw = null;

            try
            {
                if (DEBUG.Checked)
                {
                    // The backup folder is named after the current entry's second attribute. It is
                    // created once and reused by later entries with the same name.
                    if (!(Directory.Exists("" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "")))
                    {
                        Directory.CreateDirectory("" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                    }

                    // The System32 test comes first, so a path under System32 never reaches the
                    // SysWOW64 branch. The moved item gets the component name plus "_86" as its
                    // new name in the backup folder.
                    if (folder_Removed.Contains("Windows\\System32")) {
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "+ Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & MOVE /Y \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "\\" + component_Removed + "_86\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }
                    else if (folder_Removed.Contains("Windows\\SysWOW64"))
                    {
                        // Same move as above, but the name gets "_64" instead.
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & MOVE /Y \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "\\" + component_Removed + "_64\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }
                    else
                    {
                        // For any other path, the backup copy takes the component name with no
                        // suffix. MOVE /Y overwrites an earlier backup with the same name without
                        // asking.
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & MOVE /Y \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "\\" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }
                }
                else
                {
                    // DEL on the FileMaps folder itself would empty it: only the files of the component go, below.
                    if (!folder_Removed.ToLower().Contains("windows\\winsxs\\filemaps"))
                    {
                        // DEL /F removes read-only files and /Q suppresses prompts. /A:A limits
                        // deletion to files that have the archive attribute set.
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
                        Remove_Process.Start();
                        // With Speed_Default or Speed_Good the call blocks until the deletion
                        // ends. In any other speed mode the method returns while the command is
                        // still running.
                        if (Speed_Default.Checked || Speed_Good.Checked)
                        {
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                        }
                    }

                    if (folder_Removed.ToLower().Contains("windows\\winsxs\\filemaps"))
                    {
                        // WHERE /r lists every file under FileMaps whose name contains the
                        // component, one path per line. FOR /F with "tokens=* delims= " keeps each
                        // whole line, spaces included, as %X. SetACL and DEL then run once per
                        // matched file.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\Windows\\WinSxS\\FileMaps\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        // The sweeps wait only under Speed_Default, so Speed_Good returns early
                        // here even though it waits for the single DEL above.
                        if (Speed_Default.Checked)
                        {
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                        }
                    }

                    if (folder_Removed.Contains("Windows\\PolicyDefinitions"))
                    {
                        // This searches the whole WinSxS tree, not PolicyDefinitions. The pattern
                        // is the component name followed by any extension. Example: "foo" matches
                        // "foo.admx" and "foo.adml" but not "xfoo.admx".
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\Windows\\WinSxS\" \"" + component_Removed + ".*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        if (Speed_Default.Checked)
                        {
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                        }
                    }

                    if (folder_Removed.Contains("Windows\\System32\\migwiz"))
                    {
                        // There are no wildcards here, so only files named exactly
                        // component_Removed anywhere under WinSxS are removed.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\Windows\\WinSxS\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        if (Speed_Default.Checked)
                        {
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                        }
                    }
                }
            }
            catch (Exception caughtEx)
            {
                String caughtExMessage = null;

                caughtExMessage = "" + caughtEx.Message + "";
                log_sw = File.AppendText("BelraTro.log");
                DateTime errorTime = DateTime.Now;
                log_sw.WriteLine("ERROR : " + errorTime + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + " : Code 03");
                log_sw.Flush();
                log_sw.Close();
            }
        }

        /// <summary>
        /// Finds every file under folder_Removed whose name contains the component, searching
        /// subfolders too. DEBUG moves them into a mirrored tree; otherwise they are deleted.
        /// </summary>
        void Files_Cleanup_Recursive()
        {
            StreamWriter log_sw = null;

            try
            {
                if (DEBUG.Checked)
                {
                    if (!(Directory.Exists("" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "")))
                    {
                        Directory.CreateDirectory("" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                    }

                    // %~pX is the path of %X without drive or file name. Example: %X =
                    // D:\mnt\Windows\a\x.dll gives \mnt\Windows\a\, so the file goes to
                    // Folder_Mount\<entry>\mnt\Windows\a\. MD creates that folder first, and 2>NUL
                    // hides the error when it already exists.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & MD \"" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "%~pX\" 2>NUL & MOVE /Y \"%X\" \"" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "%~pX\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                else
                {
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // The command lists matches before deleting, so a large tree can take long.
                    // Only Speed_Default waits for it to finish.
                    if (Speed_Default.Checked)
                    {
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }
                }
            }
            catch (Exception caughtEx) 
            {
                String caughtExMessage = null;

                caughtExMessage = "" + caughtEx.Message + "";
                log_sw = File.AppendText("BelraTro.log");
                DateTime errorTime = DateTime.Now;
                log_sw.WriteLine("ERROR : " + errorTime + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + " : Code 04");
                log_sw.Flush();
                log_sw.Close();
            }
        }

        /// <summary>
        /// Treats folder_Removed as one folder inside the image. In DEBUG mode the folder is copied
        /// out and stays in the image; otherwise the folder is deleted.
        /// </summary>
        void Folders_Cleanup()
        {
            StreamWriter log_sw = null;
            
            try
            {
                if (DEBUG.Checked)
                {
                    if (!(Directory.Exists("" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "")))
                    {
                        Directory.CreateDirectory("" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                    }

                    // XCOPY /S /E copies all subfolders, empty ones included. /I treats the target
                    // as a folder, /H includes hidden and system files, and /Y overwrites without
                    // prompting. The backup keeps folder_Removed's own relative path under the
                    // entry folder.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & XCOPY \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "\\" + folder_Removed + "\" /Y /S /E /I /H";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                else
                {
                    // RD /S /Q removes the folder and everything in it without prompting. It runs
                    // after the ownership and ACE changes, which are applied recursively to
                    // containers and objects.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\" & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
                    Remove_Process.Start();
                    // Without Speed_Default or Speed_Good the method returns while RD is still
                    // running.
                    if (Speed_Default.Checked || Speed_Good.Checked)
                    {
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }
                }
            }
            catch (Exception caughtEx)
            {
                String caughtExMessage = null;

                caughtExMessage = "" + caughtEx.Message + "";
                log_sw = File.AppendText("BelraTro.log");
                DateTime errorTime = DateTime.Now;
                log_sw.WriteLine("ERROR : " + errorTime + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + " : Code 05");
                log_sw.Flush();
                log_sw.Close();
            }
        }

        /// <summary>
        /// Works on folders instead of files: every subfolder under folder_Removed whose full path
        /// contains the component text is copied out (DEBUG) or removed.
        /// </summary>
        void Folders_Cleanup_Recursive()
        {
            StreamWriter log_sw = null;

            try
            {
                if (DEBUG.Checked)
                {
                    if (!(Directory.Exists("" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "")))
                    {
                        Directory.CreateDirectory("" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                    }

                    // DIR /A:D /B /S lists subfolders as bare full paths. The caret escapes the
                    // pipe so findstr runs inside FOR's command rather than on the FOR itself.
                    // findstr /C: matches the component as one literal string anywhere in the
                    // path. %~pnxX keeps path and name without the drive, which mirrors each
                    // folder under the entry folder.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "+ Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & XCOPY \"%X\" \"" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "%~pnxX\" /Y /S /E /I /H";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                else
                {
                    // A parent and its own matching child can both be listed. Once RD removes the
                    // parent, the child's later SetACL and RD find nothing, and those errors are
                    // not checked.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    if (Speed_Default.Checked || Speed_Good.Checked)
                    {
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }
                }
            }
            catch (Exception caughtEx)
            {
                String caughtExMessage = null;

                caughtExMessage = "" + caughtEx.Message + "";
                log_sw = File.AppendText("BelraTro.log");
                DateTime errorTime = DateTime.Now;
                log_sw.WriteLine("ERROR : " + errorTime + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + " : Code 06");
                log_sw.Flush();
                log_sw.Close();
            }
        }

        /// <summary>
        /// Here component_Removed is a registry key path rather than a name to search for. The key
        /// and all its subkeys are deleted; there is no DEBUG backup.
        /// </summary>
        void Registry_Cleanup()
        {
            StreamWriter log_sw = null;

            try
            {
                // Unlike the file methods, only the Administrators group gets a full-control ACE,
                // and -ot reg makes SetACL act on a registry key. REG DELETE /F deletes without
                // asking for confirmation.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + component_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + component_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + component_Removed + "\" /F";
                Remove_Process.Start();
                // As with single deletions, only Speed_Default or Speed_Good make the call wait
                // for REG DELETE to finish.
                if (Speed_Default.Checked || Speed_Good.Checked)
                {
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception caughtEx)
            {
                String caughtExMessage = null;

                caughtExMessage = "" + caughtEx.Message + "";
                log_sw = File.AppendText("BelraTro.log");
                DateTime errorTime = DateTime.Now;
                log_sw.WriteLine("ERROR : " + errorTime + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + " : Code 07");
                log_sw.Flush();
                log_sw.Close();
            }
        }
    }
}
