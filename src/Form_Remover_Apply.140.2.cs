/*
 * Strips the hr-HR keyboard layout out of an offline Windows image mounted at WR8_MountFolder,
 * whose registry hives are reachable as WR8_Software and WR8_System. Each step writes a /C command
 * line into the start info of the shared Remove_Process and starts it. That command uses SetACL
 * from Folder_Apps to hand ownership to the Administrators SID S-1-5-32-544 and grant it full
 * access, then deletes the folder, file, registry key or value. The fields component_Removed and
 * folder_Removed are overwritten before every command, so each assignment must come before the
 * argument string that reads it. Temp.xml in Folder_Apps decides whether the layout shared with
 * Slovenian goes as well, and the background worker gets a progress report at the end, even after
 * an error.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        private void RemoveKeyboards_hrHR()
        {
            int i = 0;
            XmlDocument Doc_Temp = null;
            XmlNodeList componentNode = null;
            string DoC_Xml = null;
            string DoC_Xml_Temp = null;
            Exception Error1;
            // Error1 keeps the caught exception so the catch block can build its message text from
            // it.
            Error1 = null;
            try
            {
                // Removing Keyboards hr-HR
                component_Removed = "041a_";
                folder_Removed = "Windows\\winsxs";
                // FOR /F with tokens=* and an empty delims takes each output line whole, so paths
                // with spaces survive. DIR /A:D /B /S lists every directory below winsxs as a full
                // path, and findstr /C: keeps those containing the literal 041a_. The pipe is
                // escaped as ^| so it belongs to the inner command rather than to the FOR line.
                // Each match is re-owned and opened up recursively before RD /S /Q removes the
                // tree.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start launches a new process with whatever Arguments hold at that moment. There
                // is no wait here, so the next command is built and started right after.
                Remove_Process.Start();

                folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r walks the Manifests tree and prints the full path of every file whose
                // name contains 041a_. Here SetACL runs in two calls, one for ownership and one
                // for the access entry, before DEL removes the file.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
                // REG QUERY /S /K /F searches only key names, recursively under PackageDetect in
                // the loaded software hive, for 041a_. Each printed key path is re-owned and given
                // a full-access entry, then removed with REG DELETE /F, which does not ask for
                // confirmation.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Same key search and deletion as the previous step, applied to the SideBySide
                // Winners keys.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // WaitForExit waits on the process started last, so this group is finished before
                // Temp.xml is read.
                Remove_Process.WaitForExit();

                Doc_Temp = new XmlDocument();
                Doc_Temp.Load(Folder_Apps + "\\Temp.xml");
                componentNode = Doc_Temp.GetElementsByTagName("Element");
                // The loop has no break, so any matching element sets the flag and later elements
                // cannot clear it. With three elements where only the second is Slovenian with
                // true, DoC_Xml_Temp ends as "1".
                for (i = 0; i < componentNode.Count; i++)
                {
                    // Attribute 1 is compared with the language name and attribute 2 with "true",
                    // which marks it as removed too. An element with fewer than three attributes
                    // throws here.
                    if ((componentNode.Item(i).Attributes.Item(1).InnerXml == "Slovenian") && (componentNode.Item(i).Attributes.Item(2).InnerXml == "true"))
                    {
                        DoC_Xml_Temp = "1";
                    }
                }

                // DoC_Xml_Temp stays null when no element matches, so the shared "kbdcr" layout is
                // kept by default.
                if (DoC_Xml_Temp == "1")
                {
                    // Removing the shared keyboard layout when Slovenian is removed too
                    component_Removed = "kbdcr_";
                    // kbdcr_ is matched as a substring just as 041a_ was, and goes through the
                    // same four winsxs and registry steps.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The layout DLL is matched by its exact file name, first under System32 and
                    // then under SysWOW64. With no wildcards in the pattern, WHERE /r only finds
                    // files named KBDCR.DLL.
                    component_Removed = "KBDCR.DLL";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }

                // The layout key is deleted by its fixed path, so no FOR loop is needed.
                // ControlSet001 and ControlSet002 each get the same command.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\0000041a";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\0000041a";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // From here on component_Removed names a value, not a key. REG DELETE with /V
                // removes only the value 0000041a and leaves DosKeybCodes itself in place.
                component_Removed = "0000041a";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The Locale key loses its 0000041a value the same way, reusing component_Removed
                // from the DosKeybCodes step.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close frees the resources of the shared process object. An exception thrown
                // earlier skips this call.
                Remove_Process.Close();
            }
            catch (Exception Error)
            {
                // Any failure lands here and stops the remaining steps, such as a missing or
                // malformed Temp.xml or a process that cannot start. The message text is built
                // from the step label and the exception message before RemoverApply_Error is
                // called.
                Error1 = Error;
                DoC_Xml = "// APPLY: Removing Keyboards hr-HR Error <Create xml QUEUE APPLY>\r\n";
                DoC_Xml = DoC_Xml + Error1.Message + "\r\n";
                RemoverApply_Error();
            }
            // This call sits outside the try, so totalCompo is reported whether the removal
            // finished or failed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
