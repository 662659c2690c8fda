/*
 * Applies a per-item Windows feature choice to a mounted image by running DISM through the shared
 * Remove_Process, then unloads leftover registry hives. The shared index i picks the current entry
 * in Xml_Temp_BelraTro_List. That entry's attribute at position 3 holds the action text, and its
 * attribute at position 1 holds the display name that Element_FeaturesCleanup uses to pick a
 * FeaturesCleanup_ routine. Each command is started and waited on before the next Arguments value
 * is set, so every step runs strictly after the previous one on one Process object. Exceptions go
 * to RemoverApply_Error, and every Features_ method except Features_Media_FoldersCleanup ends by
 * reporting totalCompo to bGW_RemoverApply.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
    /// <summary>
    /// Enables, disables or removes the TFTP feature in the image at WR8_MountFolder, chosen by the
    /// current item's action text, then unloads matching hives. Worked example: with
    /// WR8_MountFolder set to C:\Mount and action "enable", the arguments become /C DISM
    /// /Image:"C:\Mount" /Enable-Feature /featurename:TFTP. The single-feature methods below follow
    /// this same flow with a different feature name.
    /// </summary>
    private void Features_TFTP()
    {
       string ErrorInfo = null;
       Exception ex = null;
       try
       {
           // Attributes are read by position, not by name, so reordering the item's attributes
           // changes which value is compared. The comparison is exact and case-sensitive. "Enable"
           // or "remove " therefore match nothing, and then no DISM command runs, although the
           // hive unload below still does. The three tests are separate ifs, but since the
           // compared values differ, at most one can match.
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
           {
               // The /C prefix is the command-shell switch that runs one command and then exits.
               // The mount path is wrapped in double quotes so that a path containing spaces stays
               // a single /Image argument.
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/Enable-Feature /featurename:TFTP";
               Remove_Process.Start();
               // WaitForExit blocks until DISM finishes, so two commands never work on the image
               // at the same time. The exit code is not read, so a DISM failure raises no
               // exception and never reaches the catch block.
               Remove_Process.WaitForExit();
               // Close releases the process resources after the block's last command. The same
               // Remove_Process is started again for the hive unload below.
               Remove_Process.Close();
           }

           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:TFTP";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
           {
               // Remove differs from disable only by the /remove switch appended to the same
               // disable-feature command.
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:TFTP /remove";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           //AddFeatures_CleanUp
           Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " " + '%' + "X IN (" + '\'' + "REG QUERY " + '"' + "HKLM" + '"' + " /S /K /F " + '"' + "*/TEMP_Windows/" + '*' + '"' + '\'' + ") DO REG UNLOAD " + '"' + "%X" + '"';
           // Runs the command assembled just above. REG QUERY searches HKLM recursively (/S) over
           // key names only (/K) for the TEMP_Windows pattern. FOR /F, with tokens=* and an empty
           // delims, passes each whole output line, spaces included, to REG UNLOAD. A single %
           // before X is what the shell expects when FOR runs on a /C command line rather than
           // inside a batch file. This step runs for any action text, but an exception in an
           // earlier step skips it.
           Remove_Process.Start();
           Remove_Process.WaitForExit();
           Remove_Process.Close();
       }
       catch (Exception exError)
       {
           // Any exception from reading the item, Start or WaitForExit stops the remaining
           // commands, including the hive unload, and hands control to RemoverApply_Error.
           ex = exError;
           ErrorInfo = "" + ex.Message + "";
           RemoverApply_Error();
       }
       // This call sits outside the try, so totalCompo is reported once per call whether the
       // commands succeeded, threw, or the action matched nothing. An exception thrown here is not
       // caught by this method.
       bGW_RemoverApply.ReportProgress(totalCompo);
    }

     
    /// <summary>
    /// Same flow as Features_TFTP, applied to the Windows-Defender-Default-Definitions feature.
    /// </summary>
    private void Features_WindowsDefender()
    {
       string ErrorInfo = null;
       Exception ex = null;
       try
       {
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/Enable-Feature /featurename:Windows-Defender-Default-Definitions";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:Windows-Defender-Default-Definitions";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:Windows-Defender-Default-Definitions /remove";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           //AddFeatures_CleanUp
           Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " " + '%' + "X IN (" + '\'' + "REG QUERY " + '"' + "HKLM" + '"' + " /S /K /F " + '"' + "*/TEMP_Windows/" + '*' + '"' + '\'' + ") DO REG UNLOAD " + '"' + "%X" + '"';
           Remove_Process.Start();
           Remove_Process.WaitForExit();
           Remove_Process.Close();
       }
       catch (Exception exError)
       {
           ex = exError;
           ErrorInfo = "" + ex.Message + "";
           RemoverApply_Error();
       }
       bGW_RemoverApply.ReportProgress(totalCompo);
    }

     
    /// <summary>
    /// Handles two features. Enable runs MediaPlayback, then WindowsMediaPlayer. Disable and remove
    /// run the reverse order, WindowsMediaPlayer first. Keep the orders mirrored when editing,
    /// since each second command starts only after the first has exited.
    /// </summary>
    private void Features_WindowsMediaPlayer()
    {
       string ErrorInfo = null;
       Exception ex = null;
       try
       {
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/Enable-Feature /featurename:MediaPlayback";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               // Arguments is overwritten on the same Process object after the first run has
               // exited. Close is called only once, after the last command of the block.
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/Enable-Feature /featurename:WindowsMediaPlayer";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
           {
               // Disable reverses the enable order: WindowsMediaPlayer is turned off before
               // MediaPlayback.
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:WindowsMediaPlayer";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:MediaPlayback";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           // Trace for action "remove": WindowsMediaPlayer is disabled with /remove, then
           // MediaPlayback with /remove. The hive unload runs next, and finally totalCompo is
           // reported.
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:WindowsMediaPlayer /remove";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:MediaPlayback /remove";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           //AddFeatures_CleanUp
           Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " " + '%' + "X IN (" + '\'' + "REG QUERY " + '"' + "HKLM" + '"' + " /S /K /F " + '"' + "*/TEMP_Windows/" + '*' + '"' + '\'' + ") DO REG UNLOAD " + '"' + "%X" + '"';
           Remove_Process.Start();
           Remove_Process.WaitForExit();
           Remove_Process.Close();
       }
       catch (Exception exError)
       {
           ex = exError;
           ErrorInfo = "" + ex.Message + "";
           RemoverApply_Error();
       }
       bGW_RemoverApply.ReportProgress(totalCompo);
    }

     
    /// <summary>
    /// Two-feature variant. Enable runs LocationProvider-INF before Client-Premium-Package-net.
    /// </summary>
    private void Features_WindowsMobilePC()
    {
       string ErrorInfo = null;
       Exception ex = null;
       try
       {
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/Enable-Feature /featurename:Microsoft-Windows-MobilePC-LocationProvider-INF";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/Enable-Feature /featurename:Microsoft-Windows-MobilePC-Client-Premium-Package-net";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           // Disable and remove both start with Client-Premium-Package-net and finish with
           // LocationProvider-INF, the reverse of enable.
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:Microsoft-Windows-MobilePC-Client-Premium-Package-net";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:Microsoft-Windows-MobilePC-LocationProvider-INF";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:Microsoft-Windows-MobilePC-Client-Premium-Package-net /remove";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:Microsoft-Windows-MobilePC-LocationProvider-INF /remove";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           //AddFeatures_CleanUp
           Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " " + '%' + "X IN (" + '\'' + "REG QUERY " + '"' + "HKLM" + '"' + " /S /K /F " + '"' + "*/TEMP_Windows/" + '*' + '"' + '\'' + ") DO REG UNLOAD " + '"' + "%X" + '"';
           Remove_Process.Start();
           Remove_Process.WaitForExit();
           Remove_Process.Close();
       }
       catch (Exception exError)
       {
           ex = exError;
           ErrorInfo = "" + ex.Message + "";
           RemoverApply_Error();
       }
       bGW_RemoverApply.ReportProgress(totalCompo);
    }

     
    /// <summary>
    /// Three features in a chain. Enable goes PowerShellV2Root, then PowerShellV2, then
    /// Hyper-V-Management-PowerShell. With any matching action, three DISM runs come before the
    /// hive unload.
    /// </summary>
    private void Features_WindowsPowerShell()
    {
       string ErrorInfo = null;
       Exception ex = null;
       try
       {
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/Enable-Feature /featurename:MicrosoftWindowsPowerShellV2Root";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/Enable-Feature /featurename:MicrosoftWindowsPowerShellV2";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/Enable-Feature /featurename:Microsoft-Hyper-V-Management-PowerShell";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           // Disable walks the enable list backwards: Hyper-V-Management-PowerShell, then
           // PowerShellV2, then PowerShellV2Root. Remove uses the same order with /remove added.
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:Microsoft-Hyper-V-Management-PowerShell";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:MicrosoftWindowsPowerShellV2";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:MicrosoftWindowsPowerShellV2Root";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:Microsoft-Hyper-V-Management-PowerShell /remove";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:MicrosoftWindowsPowerShellV2 /remove";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:MicrosoftWindowsPowerShellV2Root /remove";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           //AddFeatures_CleanUp
           Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " " + '%' + "X IN (" + '\'' + "REG QUERY " + '"' + "HKLM" + '"' + " /S /K /F " + '"' + "*/TEMP_Windows/" + '*' + '"' + '\'' + ") DO REG UNLOAD " + '"' + "%X" + '"';
           Remove_Process.Start();
           Remove_Process.WaitForExit();
           Remove_Process.Close();
       }
       catch (Exception exError)
       {
           ex = exError;
           ErrorInfo = "" + ex.Message + "";
           RemoverApply_Error();
       }
       bGW_RemoverApply.ReportProgress(totalCompo);
    }

     
    /// <summary>
    /// Single-feature variant for SearchEngine-Client-Package, identical in flow to Features_TFTP.
    /// </summary>
    private void Features_WindowsSearch()
    {
       string ErrorInfo = null;
       Exception ex = null;
       try
       {
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/Enable-Feature /featurename:SearchEngine-Client-Package";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:SearchEngine-Client-Package";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:SearchEngine-Client-Package /remove";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           //AddFeatures_CleanUp
           Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " " + '%' + "X IN (" + '\'' + "REG QUERY " + '"' + "HKLM" + '"' + " /S /K /F " + '"' + "*/TEMP_Windows/" + '*' + '"' + '\'' + ") DO REG UNLOAD " + '"' + "%X" + '"';
           Remove_Process.Start();
           Remove_Process.WaitForExit();
           Remove_Process.Close();
       }
       catch (Exception exError)
       {
           ex = exError;
           ErrorInfo = "" + ex.Message + "";
           RemoverApply_Error();
       }
       bGW_RemoverApply.ReportProgress(totalCompo);
    }

     
    /// <summary>
    /// Single-feature variant for WorkFolders-Client, identical in flow to Features_TFTP.
    /// </summary>
    private void Features_WorkFolders()
    {
       string ErrorInfo = null;
       Exception ex = null;
       try
       {
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/Enable-Feature /featurename:WorkFolders-Client";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:WorkFolders-Client";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:WorkFolders-Client /remove";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           //AddFeatures_CleanUp
           Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " " + '%' + "X IN (" + '\'' + "REG QUERY " + '"' + "HKLM" + '"' + " /S /K /F " + '"' + "*/TEMP_Windows/" + '*' + '"' + '\'' + ") DO REG UNLOAD " + '"' + "%X" + '"';
           Remove_Process.Start();
           Remove_Process.WaitForExit();
           Remove_Process.Close();
       }
       catch (Exception exError)
       {
           ex = exError;
           ErrorInfo = "" + ex.Message + "";
           RemoverApply_Error();
       }
       bGW_RemoverApply.ReportProgress(totalCompo);
    }

     
    /// <summary>
    /// Two-feature variant. Enable runs Printing-XPSServices-Features before
    /// Xps-Foundation-Xps-Viewer.
    /// </summary>
    private void Features_XPSViewerandPrinter()
    {
       string ErrorInfo = null;
       Exception ex = null;
       try
       {
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/Enable-Feature /featurename:Printing-XPSServices-Features";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/Enable-Feature /featurename:Xps-Foundation-Xps-Viewer";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           // Disable and remove start with Xps-Foundation-Xps-Viewer and finish with
           // Printing-XPSServices-Features.
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:Xps-Foundation-Xps-Viewer";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:Printing-XPSServices-Features";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
           {
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:Xps-Foundation-Xps-Viewer /remove";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:Printing-XPSServices-Features /remove";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }

           //AddFeatures_CleanUp
           Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " " + '%' + "X IN (" + '\'' + "REG QUERY " + '"' + "HKLM" + '"' + " /S /K /F " + '"' + "*/TEMP_Windows/" + '*' + '"' + '\'' + ") DO REG UNLOAD " + '"' + "%X" + '"';
           Remove_Process.Start();
           Remove_Process.WaitForExit();
           Remove_Process.Close();
       }
       catch (Exception exError)
       {
           ex = exError;
           ErrorInfo = "" + ex.Message + "";
           RemoverApply_Error();
       }
       bGW_RemoverApply.ReportProgress(totalCompo);
    }

    /// <summary>
    /// Disables MediaPlayback only when neither ehshell.exe under Windows\ehome nor wmplayer.exe
    /// under Program Files\Windows Media Player exists in the mounted image. If either file is
    /// present, nothing runs. Unlike the Features_ methods above, it does not use /remove, runs no
    /// hive unload and reports no progress.
    /// </summary>
    private void Features_Media_FoldersCleanup()
    {
       string ErrorInfo = null;
       Exception ex = null;
       try
       {
           // Each path is the mount folder with a backslash-led relative path appended. For
           // example, C:\Mount gives C:\Mount\Windows\ehome\ehshell.exe. The && means one existing
           // file is enough to skip the DISM call.
           if (!File.Exists("" + WR8_MountFolder + "" + "\\Windows\\ehome\\ehshell.exe") && !File.Exists("" + WR8_MountFolder + "" + "\\Program Files\\Windows Media Player\\wmplayer.exe"))
           {
               // As elsewhere, the exit code is not read. Only exceptions from File.Exists, Start
               // or WaitForExit reach the catch below.
               Remove_Process.StartInfo.Arguments = "/C DISM /Image:" + '"' + WR8_MountFolder + '"' + " " + "/disable-feature /featurename:" + '"' + "MediaPlayback" + '"'+ "";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               Remove_Process.Close();
           }
       }
       catch (Exception exError)
       {
           ex = exError;
           ErrorInfo = "" + ex.Message + "";
           RemoverApply_Error();
       }
    }
    
    /// <summary>
    /// Routes the current item to its FeaturesCleanup_ routine by the exact, case-sensitive text of
    /// the attribute at position 1. The tests are independent ifs rather than else-if, but every
    /// compared string is different, so at most one routine runs per call, and an unlisted name
    /// runs none. There is no try/catch here, so anything thrown while reading the item, or
    /// escaping a routine, goes to the caller.
    /// </summary>
    private void Element_FeaturesCleanup()
    {
       // Display names must match exactly, including spaces, hyphens and parentheses. For example,
       // "Printing - LPR Port Monitor" needs a space on each side of the hyphen.
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Direct Play")
       {
           FeaturesCleanup_DirectPlay();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Hyper-V")
       {
           FeaturesCleanup_HyperV(); 
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Internet Explorer 11")
       {
           FeaturesCleanup_InternetExplorer11();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Internet Information Services (IIS)")
       {
           FeaturesCleanup_InternetInformationServicesIIS();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Microsoft Message Queuing (MSMQ)")
       {
           FeaturesCleanup_MicrosoftMessageQueuing();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Net Framework 4.5 Network Advanced Services")
       {
           FeaturesCleanup_NetFramework45NetworkAdvancedServices();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Printing - LPR Port Monitor")
       {
           FeaturesCleanup_PrintingLPR();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Printing - LPD Print Service")
       {
           FeaturesCleanup_PrintingLPD();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Printing - Internet Printing")
       {
           FeaturesCleanup_PrintingInternetPrinting();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Printing - Fax and Scan Services")
       {
           FeaturesCleanup_PrintingFaxandScanServices();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Remote Access Connection")
       {
           FeaturesCleanup_RemoteAccessConnection();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Remote Differential Compression API")
       {
           FeaturesCleanup_RemoteDifferentialCompressionAPI();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Simple Network Management Protocol (SNMP)")
       {
           FeaturesCleanup_SNMP();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Simple TCP")
       {
           FeaturesCleanup_SimpleTCP();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "SMB1 Protocol")
       {
           FeaturesCleanup_SMB1();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Tagged Image File Format IFilter (TIFF iFilter)")
       {
           FeaturesCleanup_TIFF();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Telnet Client and Server")
       {
           FeaturesCleanup_Telnet();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Trivial File Transfer Protocol (TFTP)")
       {
           FeaturesCleanup_TFTP();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Windows Defender")
       {
           FeaturesCleanup_WindowsDefender();
       }  
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Windows Media Player")
       {
           FeaturesCleanup_WindowsMediaPlayer();
       }
       // The display name "Windows Mobile PC" maps to FeaturesCleanup_MobilePC, which drops the
       // Windows prefix its neighbours carry, so search for that exact name when tracing this
       // case.
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Windows Mobile PC")
       {
           FeaturesCleanup_MobilePC();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Windows PowerShell")
       {
           FeaturesCleanup_WindowsPowerShell();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Windows Search")
       {
           FeaturesCleanup_WindowsSearch();
       }
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "Work Folders")
       {
           FeaturesCleanup_WorkFolders();
       }
       // This is the last test. After it the method returns without a progress report of its own.
       if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText) == "XPS Viewer and Printer")
       {
           FeaturesCleanup_XPSViewerandPrinter();
       }
    }
	}
}
