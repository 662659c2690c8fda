/*
 * Applies appearance settings and optional-feature changes to an offline Windows image by running
 * shell commands through the shared Remove_Process, whose StartInfo is reused and only has its
 * Arguments replaced before each Start. Every method reads the current entry
 * Xml_Temp_BelraTro_List.Item(i): attribute index 1 holds a feature name and index 3 the chosen
 * action or option, so the caller must set i first. Element_Features picks the matching Features_
 * method, which runs DISM against WR8_MountFolder and then unloads matching HKLM keys. The
 * Appearance_ methods write values with REG ADD under HKLM\WR8_Default, a hive these commands
 * expect to be loaded already. Each method reports any exception through RemoverApply_Error and
 * then reports progress on bGW_RemoverApply, whether or not an error occurred.
 */
#pragma warning disable 1591, 0169, 0414, 0108
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Writes a ShellState binary value and an IconUnderline DWORD chosen by the entry's option
        /// "1", "2" or "3". Any other option writes nothing, and the process is still closed. The
        /// method overwrites the shared fields component_Removed and folder_Removed, so anything
        /// that reads them afterwards sees the last value name and key path set here.
        /// </summary>
        private void Appearance_OpenFilesClick()
        {
            Exception ex;
            string text = null;
            ex = null;
            try
            {
                // Attribute index 3 is compared as an exact, case-sensitive string. A value such
                // as " 1" or "01" matches no branch.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    component_Removed = "ShellState";
                    folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer";
                    // Three commands are joined with &, so cmd runs each one in turn even if an
                    // earlier one fails. SetACL first makes the Administrators SID S-1-5-32-544
                    // the owner of the key and its subkeys, then grants that SID full control. REG
                    // ADD /F then overwrites the value without prompting, so running the method
                    // again writes the same data again.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_BINARY /D \"240000003ea0000000000000000000000000000001000000130000000000000063000000\"";
                    Remove_Process.Start();
                    // WaitForExit keeps the writes in sequence. Arguments is rewritten right after
                    // this for the same Process object, so the IconUnderline command starts only
                    // once the ShellState write has finished.
                    Remove_Process.WaitForExit();
                    component_Removed = "IconUnderline";
                    folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000003\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                else if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    // Option "2" differs from option "1" only in the ShellState data ("1ea0" where
                    // "1" has "3ea0"). It writes the same IconUnderline value 00000003.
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
                    // Option "3" writes the same ShellState data as option "2" and differs only in
                    // its IconUnderline value, 00000002 instead of 00000003.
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
                // Close runs once after whichever branch ran, and also when no branch matched.
                Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                // The message is copied into a local and not passed on. RemoverApply_Error takes
                // no arguments, so any error reporting must come from shared state.
                ex = ex2;
                text = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // This call is outside the try and runs after both success and failure, so the worker
            // reports progress once for every entry processed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Builds and writes the 40-byte StuckRects2 "Settings" value. It reads the shared fields
        /// component_Removed (edge selector) and folder_Removed (size selector), which the caller
        /// must set before calling. Appearance_OpenFilesClick reuses those same fields for registry
        /// names, so call order matters.
        /// </summary>
        private void Appearance_Taskbar()
        {
            string taskbarEdgeDigit;
            string currentSettings = null;
            // This is the fallback value, which stays in place if the query below produces no
            // file. taskbarEdgeDigit and taskbarSizeByte start at "3" and "22", the same results
            // as an empty or unmatched selector.
            currentSettings = "28000000ffffffff02020000030000004e0000002200000000000000000000000000000022000000";
            taskbarEdgeDigit = "3";
            string taskbarSizeByte = "22";
            Exception ex;
            string errorMessage;
            ex = null;
            StreamReader streamReader = null;
            try
            {
                // In a cmd /C command line the FOR variable is written %a with one percent sign,
                // not the %% form a batch file needs. tokens=3 takes the third
                // whitespace-separated field of each REG QUERY output line, which is the data
                // column of the value line. Echo then writes it to APPS\Taskbar.txt, a path
                // relative to the working directory.
                Remove_Process.StartInfo.Arguments = "/C FOR /f \"tokens=3\" %a in ('REG QUERY \"HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StuckRects2\" /V \"Settings\"') DO echo %a > APPS\\Taskbar.txt";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
                // The text read back includes whatever echo wrote, including a trailing line
                // break. The file is then deleted so a later run cannot pick up a stale result.
                if (File.Exists("APPS\\Taskbar.txt"))
                {
                    streamReader = new StreamReader("APPS\\Taskbar.txt");
                    currentSettings = "" + streamReader.ReadToEnd() + "";
                    streamReader.Close();
                    File.Delete("APPS\\Taskbar.txt");
                }
                // This branch runs only when the file existed but was empty, because
                // currentSettings otherwise keeps the non-empty default or the read text.
                if (currentSettings == "")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StuckRects2\" /F /V \"Settings\" /T REG_BINARY /D \"" + currentSettings + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                // The edge selector maps "0"→"3", "1"→"1", "2"→"0", "3"→"2" and "4"→"3". Any other
                // non-empty value matches no branch and keeps the initial "3". For example,
                // selector "3" gives taskbarEdgeDigit "2", spliced in as byte 0x02.
                if (component_Removed != "")
                {
                    string edgeSelector = component_Removed;
                    if (edgeSelector == "0")
                    {
                        taskbarEdgeDigit = "3";
                    }
                    else if (edgeSelector == "1")
                    {
                        taskbarEdgeDigit = "1";
                    }
                    else if (edgeSelector == "2")
                    {
                        taskbarEdgeDigit = "0";
                    }
                    else if (edgeSelector == "3")
                    {
                        taskbarEdgeDigit = "2";
                    }
                    else if (edgeSelector == "4")
                    {
                        taskbarEdgeDigit = "3";
                    }
                }
                else if (component_Removed == "")
                {
                    taskbarEdgeDigit = "3";
                }
                // Sizes "1" to "5" map to hex bytes 22, 46, 6a, 8e and b2, which are 34, 70, 106,
                // 142 and 178 in decimal, each step adding 36. An unmatched selector keeps "22".
                // For example, "3" gives 6a.
                if (folder_Removed != "")
                {
                    string sizeSelector = folder_Removed;
                    if (sizeSelector == "1")
                    {
                        taskbarSizeByte = "22";
                    }
                    else if (sizeSelector == "2")
                    {
                        taskbarSizeByte = "46";
                    }
                    else if (sizeSelector == "3")
                    {
                        taskbarSizeByte = "6a";
                    }
                    else if (sizeSelector == "4")
                    {
                        taskbarSizeByte = "8e";
                    }
                    else if (sizeSelector == "5")
                    {
                        taskbarSizeByte = "b2";
                    }
                }
                else if (folder_Removed == "")
                {
                    taskbarSizeByte = "22";
                }
                // The two selectors are spliced at fixed offsets. taskbarEdgeDigit becomes byte 12 as 0x0N,
                // and taskbarSizeByte becomes byte 20. So taskbarEdgeDigit must stay one hex digit and taskbarSizeByte exactly
                // two, or every later byte shifts and the value is no longer 40 bytes. Example:
                // selectors "2" and "3" give
                // "28000000ffffffff02020000000000004e0000006a00000000000000000000000000000022000000".
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StuckRects2\" /F /V \"Settings\" /T REG_BINARY /D \"28000000ffffffff020200000" + taskbarEdgeDigit + "0000004e000000" + taskbarSizeByte + "00000000000000000000000000000022000000\"";
                // The write must finish before Close. Close releases the handle that the next
                // Start on this shared Process will reuse.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                ex = ex2;
                errorMessage = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // As in the other methods, progress is reported even after a caught exception.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Sends the current entry to the Features_ method whose exact feature-name string matches
        /// attribute index 1. The tests are separate ifs, not else-ifs, so every string is compared
        /// each time. With distinct names, at most one handler runs per entry, and a name that
        /// matches none runs no handler.
        /// </summary>
        private void Element_Features()
        {
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Direct Play")
            {
                Features_DirectPlay();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hyper-V")
            {
                Features_HyperV();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Internet Explorer 11")
            {
                Features_InternetExplorer11();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Net Framework 3.5")
            {
                Features_NetFramework35();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Net Framework 4.5 Network Advanced Services")
            {
                Features_NetFramework45NetworkAdvancedServices();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printing - LPR Port Monitor")
            {
                Features_PrintingLPR();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printing - LPD Print Service")
            {
                Features_PrintingLPD();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printing - Internet Printing")
            {
                Features_PrintingInternetPrinting();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printing - Fax and Scan Services")
            {
                Features_PrintingFaxandScanServices();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Remote Access Connection")
            {
                Features_RemoteAccessConnection();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Remote Differential Compression API")
            {
                Features_RemoteDifferentialCompressionAPI();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Simple Network Management Protocol (SNMP)")
            {
                Features_SNMP();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Simple TCP")
            {
                Features_SimpleTCP();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "SMB1 Protocol")
            {
                Features_SMB1();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Tagged Image File Format IFilter (TIFF iFilter)")
            {
                Features_TIFF();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Telnet Client and Server")
            {
                Features_Telnet();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Trivial File Transfer Protocol (TFTP)")
            {
                Features_TFTP();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Defender")
            {
                Features_WindowsDefender();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Media Player")
            {
                Features_WindowsMediaPlayer();
            }
            // This call is not guarded by a name test, so Features_Media_FoldersCleanup runs for
            // every entry that reaches this method, whatever its feature name.
            Features_Media_FoldersCleanup();
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Mobile PC")
            {
                Features_WindowsMobilePC();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows PowerShell")
            {
                Features_WindowsPowerShell();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Search")
            {
                Features_WindowsSearch();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Work Folders")
            {
                Features_WorkFolders();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "XPS Viewer and Printer")
            {
                Features_XPSViewerandPrinter();
            }
        }

        /// <summary>
        /// Applies the entry's action ("enable", "disable" or "remove", compared case-sensitively)
        /// to DirectPlay and LegacyComponents in the offline image. Any other action runs no DISM
        /// command but still runs the unload step.
        /// </summary>
        private void Features_DirectPlay()
        {
            Exception ex;
            string text = null;
            ex = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                {
                    // LegacyComponents is enabled before DirectPlay. Both the disable and remove
                    // paths use the reverse order, DirectPlay first.
                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:LegacyComponents";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:DirectPlay";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                {
                    // No Close is called between these two Starts. The same Process is restarted
                    // once the first DISM run has exited, and it is closed after the second.
                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:DirectPlay";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:LegacyComponents";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                {
                    // /remove is passed to each /disable-feature call in this branch, in the same
                    // order as the disable branch.
                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:DirectPlay /remove";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:LegacyComponents /remove";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                // This runs after any action, even an unmatched one. REG QUERY lists every HKLM
                // key whose name matches the /F pattern (/K limits the search to key names, /S
                // searches recursively). Each listed key is then passed to REG UNLOAD. The single
                // % form again reflects a direct cmd /C line rather than a batch file.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                ex = ex2;
                text = "" + ex.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Applies the entry's action to the five Hyper-V feature names. Enabling goes from
        /// Management-PowerShell up to Hyper-V-All, and both disable and remove walk the same list
        /// in exactly the reverse order.
        /// </summary>
        private void Features_HyperV()
        {
            Exception ex;
            string text = null;
            ex = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                {
                    // Every DISM call waits for exit before the next Arguments are set, so the
                    // features are processed strictly one at a time in the listed order.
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
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                {
                    // Disabling starts with Microsoft-Hyper-V-All and ends with
                    // Management-PowerShell, the mirror of the enable sequence above.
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
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                {
                    // The remove sequence matches the disable order, with /remove added to each
                    // call.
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
                // As in every Features_ method here, this unload runs regardless of which action
                // branch ran.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                ex = ex2;
                text = "" + ex.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Applies the entry's action to Internet Explorer 11, choosing the architecture-specific
        /// feature name from the layout of the mounted image.
        /// </summary>
        private void Features_InternetExplorer11()
        {
            Exception ex;
            string text = null;
            ex = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                {
                    // If Windows\SysWOW64 exists under the mount folder, the amd64 feature name is
                    // used; otherwise x86 is used. The same test is repeated in each action
                    // branch.
                    if (Directory.Exists(WR8_MountFolder + "\\Windows\\SysWOW64"))
                    {
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:Internet-Explorer-Optional-amd64";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }
                    else
                    {
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:Internet-Explorer-Optional-x86";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                {
                    if (Directory.Exists(WR8_MountFolder + "\\Windows\\SysWOW64"))
                    {
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Internet-Explorer-Optional-amd64";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }
                    else
                    {
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Internet-Explorer-Optional-x86";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }
                }
                // The remove branch uses the same SysWOW64 test and adds /remove to the disable
                // command.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                {
                    if (Directory.Exists(WR8_MountFolder + "\\Windows\\SysWOW64"))
                    {
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Internet-Explorer-Optional-amd64 /remove";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }
                    else
                    {
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Internet-Explorer-Optional-x86 /remove";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }
                }
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                ex = ex2;
                text = "" + ex.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Applies the entry's action to the single NetFx3 feature in the mounted image, using one
        /// DISM call per action.
        /// </summary>
        private void Features_NetFramework35()
        {
            Exception ex;
            string text = null;
            ex = null;
            try
            {
                // Only the exact strings "enable", "disable" and "remove" trigger DISM, so, for
                // example, "Enable" does nothing here.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                {
                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:NetFx3";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                {
                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:NetFx3";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                {
                    // /remove with /disable-feature is the only difference from the disable branch
                    // above.
                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:NetFx3 /remove";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                // This runs after the action branches whether or not one matched, unloading every
                // HKLM key that matches the pattern.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                ex = ex2;
                text = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // This runs after the try or catch, so an entry whose DISM call threw still advances
            // the reported progress.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
