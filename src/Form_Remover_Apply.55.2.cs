/*
 * Removes Control Panel entries and their files from a mounted Windows image by building cmd-style
 * "/C" command lines and running them through the shared Remove_Process. Each method sets the
 * shared component_Removed and folder_Removed fields and puts them into a FOR /F loop. The loop
 * lists matching registry keys, folders or files, then for each hit takes ownership and grants
 * full control with SetACL from Folder_Apps before deleting it. Registry paths point into the hive
 * at HKLM\WR8_Software and file paths start at WR8_MountFolder, so both must be in place first.
 * Every method ends by reporting totalCompo on bGW_RemoverApply.
 */
#region Encabezado de Namespace
using System;
using System.Windows.Forms;
using BelraTro.Properties;
#endregion
namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Funciones

        /// <summary>
        /// Deletes every registry key whose name contains one GUID, first in the
        /// ControlPanel\NameSpace key of the loaded software hive and then in its Wow6432Node
        /// counterpart. It overwrites the shared component_Removed, folder_Removed and
        /// Remove_Process.StartInfo fields, so two of these methods must not run at the same time.
        /// </summary>
        void RemoveAccessories_ControlPanelNetworkandSharingCenter()
        {
            String why = null;
            Exception ex = null;
            try
            {
                // The GUID is spliced into REG QUERY as the filter "*GUID*", so a key matches when
                // its name contains the GUID anywhere, with or without surrounding braces.
                component_Removed = "8E908FC9-BECC-40f6-915B-F4CA0E70D03D";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                // FOR /F with tokens=* and a blank delimiter makes each whole output line of REG
                // QUERY /S /K /F one %X value: a full key path, with leading spaces trimmed. /K
                // limits the match to key names and /S searches all subkeys. %X takes a single
                // percent sign because the command runs on a command line, not from a batch file.
                // For each key, SetACL first makes the group SID the owner and then grants it full
                // control, recursing with cont_obj. Owning the key is what allows its ACL to be
                // rewritten. Only after that does REG DELETE /F remove the key without prompting.
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                // Start returns as soon as the process is launched and does not wait. StartInfo is
                // changed and Start is called again at once.
                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // The wait must come before Close so the command has finished before the process
                // resources are released and the method reports progress.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception e) { ex = e; why = ("" + e.Message + ""); RemoverApply_Error(); }
            // This sits outside the try, so progress is reported even when a step threw and
            // RemoverApply_Error ran. Steps after the one that threw are skipped.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Deletes the files and registry data for two component names and one DLL. For each
        /// component name it removes matching winsxs folders, then matching manifests, then
        /// SideBySide\Winners keys. It then deletes the DLL from System32 and SysWOW64, and finally
        /// removes keys under Classes that match the GUID also used by
        /// RemoveAccessories_ControlPanelNetworkandSharingCenter.
        /// </summary>
        void RemoveAccessories_ControlPanelNetworkandSharingCenterFiles()
        {
            String why = null;
            Exception ex = null;
            try
            {
                component_Removed = "windows-networkcenter";
                folder_Removed = "Windows\\winsxs";
                // DIR /A:D /B /S prints the full path of every folder under the mounted winsxs.
                // The pipe is written as ^| so that cmd passes it into the FOR command instead of
                // splitting the outer line. findstr /C: keeps only lines that contain the
                // component name as one literal phrase. For example, a folder path under winsxs
                // that contains "windows-networkcenter" becomes %X, gets its owner and ACL reset
                // recursively, and is then removed with RD /S /Q along with its contents.
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r walks the Manifests folder recursively and prints the full path of each
                // file whose name matches *component*. DEL /F also deletes read-only files, /Q
                // suppresses prompts, and /A:A restricts deletion to files whose archive attribute
                // is set.
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // REG accepts the short root HKLM as well as HKEY_LOCAL_MACHINE, so both spellings
                // used in this file reach the same loaded hive.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // This second name is passed to findstr, WHERE and REG QUERY exactly as written,
                // including its two dots, and the same three steps are repeated for it.
                component_Removed = "windows-n..orkcenter.resources";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Because WHERE /r recurses, the pattern *netcenter.dll* matches the DLL itself
                // and any file under System32 whose name contains it, such as a netcenter.dll.mui
                // in a language subfolder.
                component_Removed = "netcenter.dll";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // The same file pattern is applied to SysWOW64 so that the 32-bit copy is removed
                // as well as the 64-bit one.
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Switching back to the GUID removes every key under the software hive's Classes
                // whose name contains it. Depending on the hive's layout, that search can reach
                // many subtrees.
                component_Removed = "8E908FC9-BECC-40f6-915B-F4CA0E70D03D";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception e) { ex = e; why = ("" + e.Message + ""); RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Deletes every key whose name contains one GUID, searching three places in order: the
        /// whole Classes tree, ControlPanel\NameSpace, and the Wow6432Node NameSpace. All three
        /// commands are launched one after another, and only the process started last is waited on.
        /// </summary>
        void RemoveAccessories_ControlPanelParentalControls()
        {
            String why = null;
            Exception ex = null;
            try
            {
                component_Removed = "96AE8D84-A250-4520-95A5-A47A7E3C548B";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // The recursive /S search over all of Classes scans a large tree, so this step is
                // likely the slowest of the three.
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // The wait and Close come only after all three Start calls.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception e) { ex = e; why = ("" + e.Message + ""); RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Uses the same three-location GUID removal as the Parental Controls method, here with the
        /// Pen and Touch entry's GUID. The command template is identical, so a change to the SetACL
        /// or REG steps has to be made in every copy.
        /// </summary>
        void RemoveAccessories_ControlPanelPenandTouch()
        {
            String why = null;
            Exception ex = null;
            try
            {
                component_Removed = "F82DF8F7-8B9F-442E-A48C-818EA735FF9B";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception e) { ex = e; why = ("" + e.Message + ""); RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the Personalization entry's GUID from both NameSpace views only. Its Classes
        /// keys and files are handled by RemoveAccessories_ControlPanelPersonalizationFiles.
        /// </summary>
        void RemoveAccessories_ControlPanelPersonalization()
        {
            String why = null;
            Exception ex = null;
            try
            {
                component_Removed = "ED834ED6-4B5A-4bfe-8F11-A626DCB6A921";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception e) { ex = e; why = ("" + e.Message + ""); RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Deletes the Personalization component's winsxs folders, manifests and Winners keys, then
        /// its DLL and ptxml file in both system folders. It then removes a desktop shell verb and
        /// every Classes key that contains either of two GUIDs. Each group of commands ends with a
        /// WaitForExit before the next group changes the shared fields.
        /// </summary>
        void RemoveAccessories_ControlPanelPersonalizationFiles()
        {
            String why = null;
            Exception ex = null;
            try
            {
                component_Removed = "windows-themecpl";
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Both system folders are covered for each of the two file names, so four
                // WHERE-driven deletes run in this group.
                component_Removed = "themecpl.dll";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // The pattern *themecpl.ptxml* matches any file under System32 or SysWOW64 whose
                // name contains that text.
                component_Removed = "themecpl.ptxml";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The filter "*Personalize*" matches any subkey name under DesktopBackground\Shell
                // that contains "Personalize", not just a key with that exact name, and /S carries
                // the search into deeper subkeys too.
                component_Removed = "Personalize";
                folder_Removed = "HKLM\\WR8_Software\\Classes\\DesktopBackground\\Shell";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This GUID is the same one RemoveAccessories_ControlPanelPersonalization deletes
                // from NameSpace, and here it is removed from Classes.
                component_Removed = "ED834ED6-4B5A-4bfe-8F11-A626DCB6A921";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // A second GUID goes through the same Classes search. Each of the last three steps
                // waits before the next one reassigns component_Removed.
                component_Removed = "84CCE1D2-97AD-4448-AF0F-A79164073A60";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception e) { ex = e; why = ("" + e.Message + ""); RemoverApply_Error(); }
            // Progress is reported once for the whole method, whatever number of commands it ran.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes one GUID from both ControlPanel\NameSpace views, with the same two-step pattern
        /// used for Personalization. Classes and file data are not touched here.
        /// </summary>
        void RemoveAccessories_ControlPanelPhoneandModem()
        {
            String why = null;
            Exception ex = null;
            try
            {
                component_Removed = "40419485-C444-4567-851A-2DD7BFA1684D";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Only the second Start is waited on. Close then releases the process resources
                // before progress is reported.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception e) { ex = e; why = ("" + e.Message + ""); RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
