using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {

        /// <summary>
        /// Sets the SMB1Protocol feature of the mounted image to the state named by the current
        /// entry. The other single-feature methods below follow the same steps. First the action
        /// text picks at most one DISM call. Next the registry unload command always runs. Last,
        /// progress is reported after the try/catch, so it is reported whether or not a step threw.
        /// </summary>
        private void Features_SMB1()
        {
            // s and exc are only assigned inside the catch block.
            String s = null;

            Exception exc = null;

             try
             {
                // The comparison is ordinal and case-sensitive, so "Enable" or " enable" matches
                // none of the three branches. If the entry has no attribute at position 3, the
                // lookup fails and control goes to the catch block before any process starts.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                {
                     // /Image points DISM at the offline image in the mount folder rather than at
                     // the running system. The path is wrapped in escaped quotes so a mount folder
                     // containing spaces stays one argument.
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:SMB1Protocol";

                     Remove_Process.Start();

                     // Waiting here makes each command finish before the next one reuses the same
                     // Process object. Without it, StartInfo would be overwritten while DISM was
                     // still working on the image. Only exceptions reach the catch block, because
                     // the DISM exit code is never read.
                     Remove_Process.WaitForExit();

                     // Close releases the handle to the finished process, so the same
                     // Remove_Process can be started again with new arguments later in this
                     // method.
                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:SMB1Protocol";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                // Same as the disable branch plus /remove, which makes DISM also delete the
                // feature payload from the image instead of leaving it staged.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:SMB1Protocol /remove";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                // Runs for every action value, including one that matched no branch. REG QUERY
                // with /S /K /F searches all key names under HKLM for the pattern. With "tokens=*
                // delims= " each whole output line becomes %X and is passed to REG UNLOAD, so
                // every matching loaded hive is detached after the DISM step.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();
             }
            catch (Exception e)
            {
                exc = e;

                // The message text is kept in a local here, but RemoverApply_Error is called
                // without arguments.
                s = "" + exc.Message + "";

                // Catching here keeps one failed feature from escaping the method, so the progress
                // report below still runs.
                RemoverApply_Error();
            }
            // totalCompo is passed as it is and is not changed here.
            bGW_RemoverApply.ReportProgress(totalCompo);
            
        }

        /// <summary>
        /// Sets the TIFFIFilter feature of the mounted image to the state named by the current
        /// entry, using the same enable, disable or remove branch, hive unload and progress report
        /// as the SMB1 method.
        /// </summary>
        private void Features_TIFF()
        {
            String s = null;

            Exception exc = null;

            try
            {
                // The three checks are separate if statements, not else-if, but the action text
                // can equal only one literal, so at most one DISM call runs. A value matching none
                // of them still leads to the unload command and the progress report.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:TIFFIFilter";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:TIFFIFilter";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:TIFFIFilter /remove";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                // The unload runs inside the try, so a failure to start it also goes to
                // RemoverApply_Error.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e)
            {
                exc = e;

                s = "" + exc.Message + "";

                RemoverApply_Error();
            }
            // Reached on both the success path and the error path.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Handles two features as one entry: enabling turns on TelnetServer and then TelnetClient,
        /// while disabling or removing handles TelnetClient first and TelnetServer second. So the
        /// undo runs in the reverse order of the enable.
        /// </summary>
        private void Features_Telnet()
        {
            String s = null;

            Exception exc = null;

            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:TelnetServer";

                     Remove_Process.Start();

                     // The process is not closed between the two runs in this branch. StartInfo is
                     // simply rewritten once the first DISM run has exited.
                     Remove_Process.WaitForExit();

                     // For example, with action "enable" this branch makes two DISM runs and the
                     // unload makes a third, for three process starts in this method.
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:TelnetClient";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                {
                     // Disabling starts with the feature that was enabled last.
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:TelnetClient";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:TelnetServer";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                {
                     // Same two-step order as disable, each with /remove.
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:TelnetClient /remove";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:TelnetServer /remove";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                // This runs once per method, not once per DISM call, so both Telnet features are
                // processed before any hive is unloaded.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e)
            {
                exc = e;

                s = "" + exc.Message + "";

                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Sets the TFTP feature of the mounted image to the state named by the current entry, with
        /// one DISM call for a matched action, then the hive unload and the progress report.
        /// </summary>
        private void Features_TFTP()
        {
            String s = null;

            Exception exc = null;

            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                {
                     // Enabling may need the feature payload to still be in the image. An earlier
                     // "remove" run on the same image uses /remove, which deletes it.
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:TFTP";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:TFTP";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:TFTP /remove";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                // Same unload command text as in every Features_ method here, so any change to the
                // hive pattern has to be made in each copy.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e)
            {
                exc = e;

                s = "" + exc.Message + "";

                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Sets the Windows-Defender-Default-Definitions feature of the mounted image to the state
        /// named by the current entry. Element_FeaturesCleanup routes the name "Windows Defender"
        /// to a separate cleanup method, not to this one.
        /// </summary>
        private void Features_WindowsDefender()
        {
            String s = null;

            Exception exc = null;

            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:Windows-Defender-Default-Definitions";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Windows-Defender-Default-Definitions";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                {
                     // Only this one feature name gets /remove; no other DISM feature is touched
                     // by this method.
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Windows-Defender-Default-Definitions /remove";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e)
            {
                exc = e;

                s = "" + exc.Message + "";

                RemoverApply_Error();
            }
            // Progress is reported once per entry here, whatever number of DISM calls ran.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Handles MediaPlayback and WindowsMediaPlayer together. Enable turns on MediaPlayback
        /// first and then WindowsMediaPlayer. Disable and remove handle WindowsMediaPlayer first
        /// and then MediaPlayback, the reverse order.
        /// </summary>
        private void Features_WindowsMediaPlayer()
        {
            String s = null;

            Exception exc = null;

            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:MediaPlayback";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     // Starts only after the MediaPlayback run has exited, so the two DISM calls
                     // never work on the mounted image at the same time.
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:WindowsMediaPlayer";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                {
                     // Reverse of the enable order: the feature enabled second is disabled first.
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WindowsMediaPlayer";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:MediaPlayback";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                {
                     // With action "remove", two DISM runs plus the unload make three process
                     // starts, and payload for both features is deleted from the image.
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WindowsMediaPlayer /remove";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:MediaPlayback /remove";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e)
            {
                exc = e;

                s = "" + exc.Message + "";

                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Handles two MobilePC features as one entry. Enable turns on LocationProvider-INF and
        /// then Client-Premium-Package-net. Disable and remove handle Client-Premium-Package-net
        /// first and then LocationProvider-INF.
        /// </summary>
        private void Features_WindowsMobilePC()
        {
            String s = null;

            Exception exc = null;

            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:Microsoft-Windows-MobilePC-LocationProvider-INF";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     // Runs after the LocationProvider-INF enable has exited.
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:Microsoft-Windows-MobilePC-Client-Premium-Package-net";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                {
                     // The feature enabled second is disabled first.
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Microsoft-Windows-MobilePC-Client-Premium-Package-net";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Microsoft-Windows-MobilePC-LocationProvider-INF";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                {
                     // Same order as the disable branch, with /remove added to both calls.
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Microsoft-Windows-MobilePC-Client-Premium-Package-net /remove";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Microsoft-Windows-MobilePC-LocationProvider-INF /remove";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e)
            {
                exc = e;

                s = "" + exc.Message + "";

                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Handles three features as one entry. Enable runs MicrosoftWindowsPowerShellV2Root,
        /// MicrosoftWindowsPowerShellV2, then Microsoft-Hyper-V-Management-PowerShell. Disable and
        /// remove run the same three names in the exact reverse order.
        /// </summary>
        private void Features_WindowsPowerShell()
        {
            String s = null;

            Exception exc = null;

            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:MicrosoftWindowsPowerShellV2Root";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:MicrosoftWindowsPowerShellV2";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     // For action "enable" this is the third DISM run. With the unload after it,
                     // this branch accounts for four process starts.
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:Microsoft-Hyper-V-Management-PowerShell";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                {
                     // The reverse sequence starts with the feature that enable handled last.
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Microsoft-Hyper-V-Management-PowerShell";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:MicrosoftWindowsPowerShellV2";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:MicrosoftWindowsPowerShellV2Root";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Microsoft-Hyper-V-Management-PowerShell /remove";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:MicrosoftWindowsPowerShellV2 /remove";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     // The Root feature comes last, after both features enabled after it have been
                     // removed.
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:MicrosoftWindowsPowerShellV2Root /remove";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e)
            {
                exc = e;

                s = "" + exc.Message + "";

                RemoverApply_Error();
            }
            // Even for a three-call entry, progress is reported once, with the same totalCompo
            // value.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Sets the SearchEngine-Client-Package feature of the mounted image to the state named by
        /// the current entry, with one DISM call for a matched action, then the hive unload and the
        /// progress report.
        /// </summary>
        private void Features_WindowsSearch()
        {
            String s = null;

            Exception exc = null;

            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:SearchEngine-Client-Package";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:SearchEngine-Client-Package";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                {
                     // /remove deletes this package's payload from the image.
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:SearchEngine-Client-Package /remove";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                // Runs even when the action text matched none of the three literals, so no DISM
                // call ran.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e)
            {
                exc = e;

                s = "" + exc.Message + "";

                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Sets the WorkFolders-Client feature of the mounted image to the state named by the
        /// current entry, with one DISM call for a matched action, then the hive unload and the
        /// progress report.
        /// </summary>
        private void Features_WorkFolders()
        {
            String s = null;

            Exception exc = null;

            try
            {
                // The action text is read again for each check, from the same entry at index i.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:WorkFolders-Client";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WorkFolders-Client";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WorkFolders-Client /remove";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e)
            {
                exc = e;

                s = "" + exc.Message + "";

                RemoverApply_Error();
            }
            // Reported after the try/catch, so an entry whose DISM or unload step failed still
            // advances progress.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Handles Printing-XPSServices-Features and Xps-Foundation-Xps-Viewer together. Enable
        /// turns on Printing-XPSServices-Features and then Xps-Foundation-Xps-Viewer, while disable
        /// and remove handle the viewer first.
        /// </summary>
        private void Features_XPSViewerandPrinter()
        {
            String s = null;

            Exception exc = null;

            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                {
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:Printing-XPSServices-Features";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     // Starts only after the printing feature run has exited.
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:Xps-Foundation-Xps-Viewer";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                {
                     // On this path both features are disabled without /remove, so their payload
                     // stays in the image. The two branches differ only by that flag.
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Xps-Foundation-Xps-Viewer";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Printing-XPSServices-Features";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                {
                     // The viewer goes first, as in the disable branch, and then the printing
                     // feature.
                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Xps-Foundation-Xps-Viewer /remove";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Printing-XPSServices-Features /remove";

                     Remove_Process.Start();

                     Remove_Process.WaitForExit();

                     Remove_Process.Close();
                }

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e)
            {
                exc = e;

                s = "" + exc.Message + "";

                RemoverApply_Error();
            }
            // Same progress value as every other Features_ method in this class.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Dispatches a cleanup entry by the text of its attribute at position 1 to one
        /// FeaturesCleanup_ method. The checks are separate if statements against nine distinct
        /// literals, so at most one handler runs. A name that matches none, or differs only in
        /// case, runs nothing. No progress is reported in this method itself.
        /// </summary>
        private void Element_FeaturesCleanup()
        {
            // Position 1 holds the feature name, while the Features_ methods above read the action
            // text at position 3 of the same entry.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hyper-V")
            {
                FeaturesCleanup_HyperV();
            }

            // The literal has to equal the stored name exactly, including the space before "11".
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Internet Explorer 11")
            {
                FeaturesCleanup_InternetExplorer11();
            }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Defender")
            {
                FeaturesCleanup_WindowsDefender();
            }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Media Player")
            {
                FeaturesCleanup_WindowsMediaPlayer();
            }

            // The literal here is "Windows Mobile PC", but the handler called is
            // FeaturesCleanup_MobilePC.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Mobile PC")
            {
                FeaturesCleanup_MobilePC();
            }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows PowerShell")
            {
                FeaturesCleanup_WindowsPowerShell();
            }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Search")
            {
                FeaturesCleanup_WindowsSearch();
            }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Work Folders")
            {
                FeaturesCleanup_WorkFolders();
            }

            // This literal spells out "and" in lower case, so stored text using "&" or "And" calls
            // no handler.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "XPS Viewer and Printer")
            {
                FeaturesCleanup_XPSViewerandPrinter();
            }
        }
    }
}
