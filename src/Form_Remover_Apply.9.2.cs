/*
 * Applies per-entry appearance tweaks and Windows feature changes to a mounted offline Windows
 * image. It builds command lines and runs them one after another through the shared
 * Remove_Process, waiting for each to exit. Every method reads the current list entry
 * Xml_Temp_BelraTro_List.Item(i): attribute 1 serves as the entry's name for dispatch, and
 * attribute 3 as its value (a file path, a numeric choice, or enable/disable/remove), so the
 * attribute order in the XML matters. File work targets paths under WR8_MountFolder, registry work
 * targets hives loaded under HKLM such as WR8_Default, and tools come from Folder_Apps. The fields
 * component_Removed and folder_Removed are shared scratch state: some handlers overwrite them, and
 * Appearance_Taskbar reads them as its inputs.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.DirectoryServices;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
        /// <summary>
        /// Replaces one PNG resource inside imageres.dll with the image file named by attribute 3,
        /// first in System32 and then in SysWOW64 of the mounted image. Each folder goes through
        /// the same steps: take ownership and rename, rebuild with ResHacker, then keep or restore
        /// the backup.
        /// </summary>
        private void Appearance_BackgroundPicturePassword()
        {
            string t = null;
            Exception e = null;

            try
            {
                // Attribute 3 is used as the file path exactly as written. A missing file skips
                // all DLL work, but progress is still reported below.
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
                    // SetACL makes the Administrators group (S-1-5-32-544) the owner and grants it
                    // full control, so the protected DLL can be renamed. The single & chains REN,
                    // so the rename runs even if SetACL fails. The original is kept as
                    // imageres_.dll to serve as ResHacker's input.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\System32\\imageres.dll\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -silent & REN \"" + WR8_MountFolder + "\\System32\\imageres.dll\" imageres_.dll";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // ResHacker reads imageres_.dll and writes a fresh imageres.dll in which the
                    // PNG resource with the fixed ID and language 1033 holds the chosen file.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\ResHacker.exe -modify \"" + WR8_MountFolder + "\\System32\\imageres_.dll\",\"" + WR8_MountFolder + "\\System32\\imageres.dll\",\"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\",PNG,5420,1033";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // If ResHacker produced a new imageres.dll, the backup is deleted; otherwise
                    // the backup is renamed back. Either way the image keeps a file named
                    // imageres.dll.
                    Remove_Process.StartInfo.Arguments = "/C IF EXIST \"" + WR8_MountFolder + "\\System32\\imageres.dll\" (DEL /F \"" + WR8_MountFolder + "\\System32\\imageres_.dll\") ELSE (REN \"" + WR8_MountFolder + "\\System32\\imageres_.dll\" imageres.dll)";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The same three steps repeat for the copy under SysWOW64, using the same
                    // attribute 3 path, which is read again rather than cached.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\SysWOW64\\imageres.dll\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -silent & REN \"" + WR8_MountFolder + "\\SysWOW64\\imageres.dll\" imageres_.dll";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\ResHacker.exe -modify \"" + WR8_MountFolder + "\\SysWOW64\\imageres_.dll\",\"" + WR8_MountFolder + "\\SysWOW64\\imageres.dll\",\"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\",PNG,5420,1033";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C IF EXIST \"" + WR8_MountFolder + "\\SysWOW64\\imageres.dll\" (DEL /F \"" + WR8_MountFolder + "\\SysWOW64\\imageres_.dll\") ELSE (REN \"" + WR8_MountFolder + "\\SysWOW64\\imageres_.dll\" imageres.dll)";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();

                    // delete ResHacker log
                    if (File.Exists("" + Folder_Apps + "\\ResHacker.log"))
                    {
                        File.Delete("" + Folder_Apps + "\\ResHacker.log");
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is captured only in a local. The error is surfaced through
                // RemoverApply_Error, and execution then falls through to the progress report, as
                // in every handler here.
                e = ex;
                t = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Runs on every path, including the missing-file and exception paths, so each call to
            // this handler advances progress exactly once.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Replaces aero.theme under Windows\Resources\Themes in the mounted image with the file
        /// named by attribute 3. It first deletes every existing match, then copies the new file in
        /// under the fixed name.
        /// </summary>
        private void Appearance_WindowsTheme()
        {
            string t = null;
            Exception e = null;

            try
            {
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
                    // Overwrites the shared fields. Appearance_Taskbar reads these same fields as
                    // its position and height codes, so a Taskbar call made after this one sees
                    // these strings unless they are set again first.
                    component_Removed = "aero.theme";
                    folder_Removed = "Windows\\Resources\\Themes";

                    // WHERE /r searches the themes folder recursively for the pattern
                    // *aero.theme*, which also matches longer names containing it. For each hit,
                    // the FOR loop runs two SetACL passes (Administrators as owner, then a
                    // full-control ACE) followed by DEL. The /A:A switch makes DEL select files
                    // that carry the archive attribute.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // COPY places the chosen file as aero.theme directly in the themes folder,
                    // whichever subfolders the deleted matches came from.
                    Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                e = ex;
                t = "" + e.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Sets two DWORDs under the ControlPanel key of the offline WR8_Default hive based on
        /// attribute 3. A value of "1" writes AllItemsIconView=1 and StartupPage=0; "2" writes 0
        /// and 1; "3" writes 1 and 1. Any other value writes nothing but still reports progress.
        /// </summary>
        private void Appearance_ControlPanelView()
        {
            string t = null;
            Exception e = null;

            try
            {
                // The three tests are separate ifs, but their values are mutually exclusive, so at
                // most one pair is written. REG ADD /F overwrites an existing value without
                // prompting.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\" /F /V \"AllItemsIconView\" /T REG_DWORD /D \"00000001\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\" /F /V \"StartupPage\" /T REG_DWORD /D \"00000000\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\" /F /V \"AllItemsIconView\" /T REG_DWORD /D \"00000000\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\" /F /V \"StartupPage\" /T REG_DWORD /D \"00000001\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\" /F /V \"AllItemsIconView\" /T REG_DWORD /D \"00000001\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\" /F /V \"StartupPage\" /T REG_DWORD /D \"00000001\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                e = ex;
                t = "" + e.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes attribute 3 as the MouseSensitivity string under Control Panel\Mouse in the
        /// WR8_Default hive.
        /// </summary>
        private void Appearance_MouseSensitivity()
        {
            string t = null;
            Exception e = null;

            try
            {
                string mouseSensitivity = Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText;

                // The value is placed inside a quoted cmd argument, so any value containing a
                // quote or a cmd metacharacter is skipped entirely. For example, "10" is written,
                // while "10&x" writes nothing. An empty value passes the check and writes an empty
                // string.
                if (mouseSensitivity.IndexOfAny(new char[] { '"', '&', '|', '<', '>', '^', '%' }) < 0)
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Control Panel\\Mouse\" /F /V \"MouseSensitivity\" /T REG_SZ /D \"" + mouseSensitivity + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                e = ex;
                t = "" + e.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Sets ShellState (binary) and IconUnderline (DWORD) under the Explorer key of WR8_Default
        /// from attribute 3. Values "1" and "2" both set IconUnderline to 3 and differ only in the
        /// ShellState blob. Value "3" uses the same blob as "2" but sets IconUnderline to 2.
        /// </summary>
        private void Appearance_OpenFilesClick()
        {
            string t = null;
            Exception e = null;

            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    component_Removed = "ShellState";
                    folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer";

                    // Each command first makes the Administrators group owner of the Explorer key
                    // and its subkeys (-rec cont_obj) and grants it full control, then REG ADD
                    // overwrites the value. The value name is left unquoted, which holds only
                    // because neither name contains a space.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_BINARY /D \"240000003ea0000000000000000000000000000001000000130000000000000063000000\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "IconUnderline";
                    folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer";

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000003\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                else if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    component_Removed = "ShellState";
                    folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer";

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_BINARY /D \"240000001ea0000000000000000000000000000001000000130000000000000063000000\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "IconUnderline";
                    folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer";

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000003\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                else if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    component_Removed = "ShellState";
                    folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer";

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_BINARY /D \"240000001ea0000000000000000000000000000001000000130000000000000063000000\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "IconUnderline";
                    folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer";

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000002\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }

                // Close runs once, after whichever branch ran, and also when no branch matched.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                t = "" + e.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes the StuckRects2 Settings binary in WR8_Default from two codes held in the shared
        /// fields. component_Removed selects the position digit and folder_Removed selects the
        /// height byte. The existing value is queried first through a temporary file under APPS.
        /// </summary>
        private void Appearance_Taskbar()
        {
            string str = null, t = null, settingsBarPos_TaskbarHeight = null;
            Exception e = null;
            StreamReader strR = null;

            try
            {
                // # Default taskbar location and size
                str = "28000000ffffffff02020000030000004e0000002200000000000000000000000000000022000000";
                t = "3";																// default t = bottom position
                settingsBarPos_TaskbarHeight = "22";											// settingsBarPos_TaskbarHeight = 40px taskbar size

                // "WR8_Default" HK_LocalMachine hive needs to be mounted for this to function
                Remove_Process.StartInfo.Arguments = "/C FOR /f \"tokens=3\" %a in ('REG QUERY \"HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StuckRects2\" /V \"Settings\"') DO echo %a > APPS\\Taskbar.txt";
                // The FOR loop keeps the third whitespace-separated token of each output line,
                // which on the Settings line is the hex data. echo writes it to APPS\Taskbar.txt,
                // relative to the current working directory.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();

                // If the query produced no Settings line, no file is written and str keeps the
                // default blob. Otherwise the file's whole text replaces str, including the
                // trailing space and line break that echo adds.
                if (File.Exists("APPS\\Taskbar.txt"))
                {
                    // The reader is closed before File.Delete, because an open reader would keep
                    // the file in use.
                    strR = new StreamReader("APPS\\Taskbar.txt");
                    str = "" + strR.ReadToEnd() + "";
                    strR.Close();
                    File.Delete("APPS\\Taskbar.txt");
                }

                // blanking previous settings
                if (str == "")
                {
                    // Reached only when the file existed but was empty. A missing file leaves the
                    // default blob in str, so this write does not happen in that case.
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StuckRects2\" /F /V \"Settings\" /T REG_BINARY /D \"" + str + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }

                // # WR8 passed new Taskbar location
                if (component_Removed != "")
                {
                    // Maps the position code: "0" and "4" give 3, "1" gives 1, "2" gives 0, and
                    // "3" gives 2. Any other non-empty text, such as "aero.theme" left by
                    // Appearance_WindowsTheme, matches nothing and keeps the default 3.
                    if (component_Removed == "0") { t = "3"; }
                    else if (component_Removed == "1") { t = "1"; }
                    else if (component_Removed == "2") { t = "0"; }
                    else if (component_Removed == "3") { t = "2"; }
                    else if (component_Removed == "4") { t = "3"; }
                }
                else if (component_Removed == "") { t = "3"; }

                // # WR8 passed new Taskbar height
                if (folder_Removed != "")
                {
                    // Maps height codes "1" through "5" to the hex bytes 22, 46, 6a, 8e and b2,
                    // which rise by 0x24 per step. Unmatched text keeps the default 22.
                    if (folder_Removed == "1") { settingsBarPos_TaskbarHeight = "22"; }
                    else if (folder_Removed == "2") { settingsBarPos_TaskbarHeight = "46"; }
                    else if (folder_Removed == "3") { settingsBarPos_TaskbarHeight = "6a"; }
                    else if (folder_Removed == "4") { settingsBarPos_TaskbarHeight = "8e"; }
                    else if (folder_Removed == "5") { settingsBarPos_TaskbarHeight = "b2"; }
                }
                else if (folder_Removed == "") { settingsBarPos_TaskbarHeight = "22"; }

                // # Full Settings Entry
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StuckRects2\" /F /V \"Settings\" /T REG_BINARY /D \"28000000ffffffff020200000" + t + "0000004e000000" + settingsBarPos_TaskbarHeight + "00000000000000000000000000000022000000\"";
                // The blob is rebuilt from fixed text with only the position digit and height byte
                // spliced in, so nothing read from the existing value carries over. For example,
                // component_Removed "2" and folder_Removed "3" put "0" after 020200000 and "6a"
                // after 4e000000.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                // t is reused here for the message; its role as the position digit has already
                // ended.
                t = "" + e.Message + "";
                RemoverApply_Error();
            }

            // # reporting processed component ticks
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Dispatches the current entry to a Features_ handler by exact, case-sensitive comparison
        /// of attribute 1 against fixed names. The tests are separate ifs, but the names are
        /// distinct, so at most one handler runs. An unknown name runs nothing and reports no
        /// progress, since only the handlers call ReportProgress.
        /// </summary>
        private void Element_Features()
        {
            // ################################################################################
            // ## WINDOWS FEATURES
            // ################################################################################
            // ## Features_DirectPlay
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Direct Play") { Features_DirectPlay(); }
            // ## Features_HyperV
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hyper-V") { Features_HyperV(); }
            // ## Features_InternetExplorer11
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Internet Explorer 11") { Features_InternetExplorer11(); }
            // ## Features_NetFramework35
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Net Framework 3.5") { Features_NetFramework35(); }
            // ## Features_NetFramework45NetworkAdvancedServices
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Net Framework 4.5 Network Advanced Services") { Features_NetFramework45NetworkAdvancedServices(); }
            // ## Features_PrintingLPR
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printing - LPR Port Monitor") { Features_PrintingLPR(); }
            // ## Features_PrintingLPD
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printing - LPD Print Service") { Features_PrintingLPD(); }
            // ## Features_PrintingInternetPrinting
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printing - Internet Printing") { Features_PrintingInternetPrinting(); }
            // ## Features_PrintingFaxandScanServices
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printing - Fax and Scan Services") { Features_PrintingFaxandScanServices(); }
            // ## Features_RemoteAccessConnection
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Remote Access Connection") { Features_RemoteAccessConnection(); }
            // ## Features_RemoteDifferentialCompressionAPI
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Remote Differential Compression API") { Features_RemoteDifferentialCompressionAPI(); }
            // ## Features_SNMP
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Simple Network Management Protocol (SNMP)") { Features_SNMP(); }
            // ## Features_SimpleTCP
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Simple TCP") { Features_SimpleTCP(); }
            // ## Features_SMB1
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "SMB1 Protocol") { Features_SMB1(); }
            // ## Features_TIFF
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Tagged Image File Format IFilter (TIFF iFilter)") { Features_TIFF(); }
            // ## Features_Telnet
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Telnet Client and Server") { Features_Telnet(); }
            // ## Features_TFTP
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Trivial File Transfer Protocol (TFTP)") { Features_TFTP(); }
            // ## Features_WindowsDefender
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Defender") { Features_WindowsDefender(); }
            // ## Features_WindowsMediaPlayer
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Media Player") { Features_WindowsMediaPlayer(); }
            // ## Features_WindowsMobilePC
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Mobile PC") { Features_WindowsMobilePC(); }
            // ## Features_WindowsPowerShell
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows PowerShell") { Features_WindowsPowerShell(); }
            // ## Features_WindowsSearch
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Search") { Features_WindowsSearch(); }
            // ## Features_WorkFolders
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Work Folders") { Features_WorkFolders(); }
            // ## Features_XPSViewerandPrinter
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "XPS Viewer and Printer") { Features_XPSViewerandPrinter(); }
        }

        // ## Features_DirectPlay
        private void Features_DirectPlay()
        {
            string t = null;
            Exception e = null;

            // Attribute 3 selects the action and must be exactly lowercase "enable", "disable" or
            // "remove". Any other text skips every DISM call but still runs the hive unload and
            // the progress report.
            try
            {
                // ## DirectPlay_Enable
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                {
                    // /Image points DISM at the offline mount rather than the running system.
                    // LegacyComponents is enabled before DirectPlay, and the disable and remove
                    // branches undo the two in reverse order.
                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:LegacyComponents";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();

                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:DirectPlay";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }

                // ## DirectPlay_Disable
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                {
                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:DirectPlay";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:LegacyComponents";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }

                // ## DirectPlay_Remove
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                {
                    // /remove on a disabled feature also drops its payload from the image, unlike
                    // the plain disable branch above.
                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:DirectPlay /remove";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:LegacyComponents /remove";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }

                // ## Unload All TEMPs
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
                // REG QUERY searches HKLM recursively for key names matching the TEMP_Windows
                // pattern, and REG UNLOAD runs on each one. This runs whatever action was chosen,
                // so matching hives do not stay loaded after the DISM calls.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                t = "" + e.Message + "";
                RemoverApply_Error();
            }

            // reporting processed component ticks
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // ## Features_HyperV
        private void Features_HyperV()
        {
            string t = null;
            Exception e = null;

            // Follows the same action selection as Features_DirectPlay, but works on five Hyper-V
            // feature names instead of two.
            try
            {
                // ## ADD Hyper_V
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                {
                    // Enabling starts with the management PowerShell feature and ends with
                    // Microsoft-Hyper-V-All. The disable and remove branches walk the same five
                    // names in reverse order.
                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:Microsoft-Hyper-V-Management-PowerShell";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:Microsoft-Hyper-V-Management-Clients";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:Microsoft-Hyper-V";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:Microsoft-Hyper-V-Tools-All";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:Microsoft-Hyper-V-All";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }

                // ## DISABLE Hyper_V
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                {
                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Microsoft-Hyper-V-All";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Microsoft-Hyper-V-Tools-All";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Microsoft-Hyper-V";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Microsoft-Hyper-V-Management-Clients";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Microsoft-Hyper-V-Management-PowerShell";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }

                // ## REMOVE Hyper_V
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                {
                    // No DISM exit code is read, so a failing call does not stop the remaining
                    // ones in the branch.
                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Microsoft-Hyper-V-All /remove";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Microsoft-Hyper-V-Tools-All /remove";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Microsoft-Hyper-V /remove";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Microsoft-Hyper-V-Management-Clients /remove";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Microsoft-Hyper-V-Management-PowerShell /remove";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }

                // ## Unload All TEMPs
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
                // Performs the same TEMP_Windows hive unload as in Features_DirectPlay, run
                // whatever action was chosen.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                t = "" + e.Message + "";
                RemoverApply_Error();
            }

            // reporting processed component ticks
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
