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

        void Manifests_Cleanup_System()
        {
            //Removes dependency references to this component from the manifests and from pending.xml.
            string[] listaManifest = null;
            System.Collections.IEnumerator listaManifest_enumerator = null;
            XmlNodeList foldersxml = null;
            XmlDocument Manifesto_File = null;
            foldersxml = null;
            String manifesto_extract =null;
            XmlDocument Manifesto_File_Second = null;
            XmlNodeList foldersxml_second = null;
            string pendingpath = null;
            pendingpath = null;
            XmlDocument pendingFile = null;

            try
            {
                if (folder_Removed == "windows-foundation_" || folder_Removed == "windowsfoundation" || folder_Removed == "windows-c..features-deployment" || folder_Removed == "windows-g..admfiles-deployment")
                {
                    listaManifest = Directory.GetFiles("" + WR8_MountFolder + "\\Windows\\WinSxS\\Manifests\\", "*" + folder_Removed + "*");
                    listaManifest_enumerator = listaManifest.GetEnumerator();
                    int num7 = listaManifest.Length;
                    if (num7 > 0)
                    {
                        while (listaManifest_enumerator.MoveNext())
                        {
                            manifesto_extract = (string)listaManifest_enumerator.Current;
                            Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + manifesto_extract + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + manifesto_extract + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                            Manifesto_File = new XmlDocument();
                            Manifesto_File.Load("" + manifesto_extract + "");
                            foldersxml = Manifesto_File.GetElementsByTagName("dependency");
                            int e = 0;
                            while (e < foldersxml.Count)
                            {
                                if (foldersxml[e].ChildNodes[0].ChildNodes[0].Attributes.Item(0).InnerText.Contains("" + component_Removed + "") || foldersxml[e].ChildNodes[0].ChildNodes[0].Attributes.Item(3).InnerText.Contains("" + component_Removed + ""))
                                {
                                    foldersxml[e].ParentNode.RemoveChild(foldersxml[e]);
                                    Manifesto_File.Save("" + manifesto_extract + "");
                                    continue;
                                }
                                ++e;
                            }
                        }
                    }
                }

                if (folder_Removed == "windows-c..oyment-languagepack")
                {
                    listaManifest = Directory.GetFiles("" + WR8_MountFolder + "\\Windows\\WinSxS\\Manifests\\", "*" + folder_Removed + "*" + Language_Extract.ToLower() + "*");
                    listaManifest_enumerator = listaManifest.GetEnumerator();
                    int num7 = listaManifest.Length;
                    if (num7 > 0)
                    {
                        while (listaManifest_enumerator.MoveNext())
                        {
                            manifesto_extract = (string)listaManifest_enumerator.Current;
                            Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + manifesto_extract + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + manifesto_extract + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                            Manifesto_File_Second = new XmlDocument();
                            Manifesto_File_Second.Load("" + manifesto_extract + "");
                            foldersxml_second = Manifesto_File_Second.GetElementsByTagName("dependency");
                            int e = 0;
                            while (e < foldersxml_second.Count)
                            {
                                if (foldersxml_second[e].ChildNodes[0].ChildNodes[0].Attributes.Item(0).InnerText.Contains("" + component_Removed + ""))
                                {
                                    foldersxml_second[e].ParentNode.RemoveChild(foldersxml_second[e]);
                                    Manifesto_File_Second.Save("" + manifesto_extract + "");
                                    continue;
                                }
                                ++e;
                            }
                        }
                    }
                }

                if (folder_Removed == "pending.xml")
                {
                    pendingpath = "" + WR8_MountFolder + "\\Windows\\WinSxS\\pending.xml";
                    if (File.Exists("" + pendingpath + ""))
                    {
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + pendingpath + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + pendingpath + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                        pendingFile = new XmlDocument();
                        pendingFile.Load("" + pendingpath + "");
                        XmlNodeList nodexml = pendingFile.GetElementsByTagName("Install");
                        int e = 0;
                        while (e < nodexml.Count)
                        {
                            if (nodexml[e].Attributes.Item(0).InnerText.Contains("" + component_Removed + ""))
                            {
                                nodexml[e].ParentNode.RemoveChild(nodexml[e]);
                                pendingFile.Save("" + pendingpath + "");
                                continue;
                            }
                            ++e;
                        }
                        nodexml = pendingFile.GetElementsByTagName("Uninstall");
                        e = 0;
                        while (e < nodexml.Count)
                        {
                            if (nodexml[e].Attributes.Item(0).InnerText.Contains("" + component_Removed + ""))
                            {
                                nodexml[e].ParentNode.RemoveChild(nodexml[e]);
                                pendingFile.Save("" + pendingpath + "");
                                continue;
                            }
                            ++e;
                        }
                        nodexml = pendingFile.GetElementsByTagName("Unpin");
                        e = 0;
                        while (e < nodexml.Count)
                        {
                            if (nodexml[e].Attributes.Item(0).InnerText.Contains("" + component_Removed + ""))
                            {
                                nodexml[e].ParentNode.RemoveChild(nodexml[e]);
                                pendingFile.Save("" + pendingpath + "");
                                continue;
                            }
                            ++e;
                        }
                        nodexml = pendingFile.GetElementsByTagName("Change");
                        e = 0;
                        while (e < nodexml.Count)
                        {
                            if (nodexml[e].Attributes.Item(0).InnerText.Contains("" + component_Removed + ""))
                            {
                                nodexml[e].ParentNode.RemoveChild(nodexml[e]);
                                pendingFile.Save("" + pendingpath + "");
                                continue;
                            }
                            ++e;
                        }
                        nodexml = pendingFile.GetElementsByTagName("Action");
                        e = 0;
                        while (e < nodexml.Count)
                        {
                            if (nodexml[e].Attributes.Item(3).InnerText.Contains("" + component_Removed + ""))
                            {
                                nodexml[e].ParentNode.RemoveChild(nodexml[e]);
                                pendingFile.Save("" + pendingpath + "");
                                continue;
                            }
                            ++e;
                        }
                    }
                }
            }
            catch (Exception caughtEx)
            {
                StreamWriter log_sw = null;
                String caughtExMessage = null;

                caughtExMessage = "" + caughtEx.Message + "";
                log_sw = File.AppendText("BelraTro.log");
                DateTime Xec2_dt = DateTime.Now;
                log_sw.WriteLine("ERROR : " + Xec2_dt + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + " : Code 02");
                log_sw.Flush();
                log_sw.Close();
            }
        }

        void Files_Cleanup()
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

                    if (folder_Removed.Contains("Windows\\System32")) {
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "+ Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & MOVE /Y \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "\\" + component_Removed + "_86\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }
                    else if (folder_Removed.Contains("Windows\\SysWOW64"))
                    {
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & MOVE /Y \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "\\" + component_Removed + "_64\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }
                    else
                    {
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
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
                        Remove_Process.Start();
                        if (Speed_Default.Checked || Speed_Good.Checked)
                        {
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                        }
                    }

                    if (folder_Removed.ToLower().Contains("windows\\winsxs\\filemaps"))
                    {
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\Windows\\WinSxS\\FileMaps\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        if (Speed_Default.Checked)
                        {
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                        }
                    }

                    if (folder_Removed.Contains("Windows\\PolicyDefinitions"))
                    {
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
                DateTime Xec3_dt = DateTime.Now;
                log_sw.WriteLine("ERROR : " + Xec3_dt + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + " : Code 03");
                log_sw.Flush();
                log_sw.Close();
            }
        }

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

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & MD \"" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "%~pX\" 2>NUL & MOVE /Y \"%X\" \"" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "%~pX\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                else
                {
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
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
                DateTime Xec4_dt = DateTime.Now;
                log_sw.WriteLine("ERROR : " + Xec4_dt + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + " : Code 04");
                log_sw.Flush();
                log_sw.Close();
            }
        }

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

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & XCOPY \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "\\" + folder_Removed + "\" /Y /S /E /I /H";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                else
                {
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\" & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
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
                DateTime Xec5_dt = DateTime.Now;
                log_sw.WriteLine("ERROR : " + Xec5_dt + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + " : Code 05");
                log_sw.Flush();
                log_sw.Close();
            }
        }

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

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "+ Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & XCOPY \"%X\" \"" + Folder_Mount + "\\" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "%~pnxX\" /Y /S /E /I /H";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                else
                {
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
                DateTime Xec6_dt = DateTime.Now;
                log_sw.WriteLine("ERROR : " + Xec6_dt + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + " : Code 06");
                log_sw.Flush();
                log_sw.Close();
            }
        }

        void Registry_Cleanup()
        {
            StreamWriter log_sw = null;

            try
            {
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + component_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + component_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + component_Removed + "\" /F";
                Remove_Process.Start();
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
                DateTime Xec7_dt = DateTime.Now;
                log_sw.WriteLine("ERROR : " + Xec7_dt + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + " : Code 07");
                log_sw.Flush();
                log_sw.Close();
            }
        }
    }
}
