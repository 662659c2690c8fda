using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {

        /// <summary>
        /// Handles the .NET 4.5 advanced services group: NetFx4-AdvSrvs, the ASP.NET 4.5 feature
        /// and six WCF 4.5 features, with eight DISM calls in each branch. The enable list starts
        /// at NetFx4-AdvSrvs and ends with the WCF activation features. The disable and remove
        /// lists hold the same eight names in exact reverse. Because DISM's /Enable-Feature without
        /// /All does not switch on a parent feature, reordering the enable list can leave later
        /// names unapplied.
        /// </summary>
        void Features_NetFramework45NetworkAdvancedServices()
    {
        try
        {
            // The action is an exact, case-sensitive compare against the attribute at position 3,
            // so attribute order in the XML matters. A value such as "Enable", or any other word,
            // matches no branch, and then only the hive unload below runs. The three ifs are
            // separate, but one value can equal only one of the words, so at most one branch runs.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
            {
                // WR8_MountFolder is wrapped in escaped quotes so that a mount path with spaces
                // stays a single /Image: value. The rest of each argument is fixed text.
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:NetFx4-AdvSrvs";
                Remove_Process.Start();
                // WaitForExit blocks until this DISM call ends, so the next Arguments change and
                // Start never overlap a running command. DISM's exit code is not read here, so a
                // failed feature change raises no exception and the following calls still run.
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-feature /featurename:NetFx4Extended-ASPNET45";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-feature /featurename:WCF-Services45";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-feature /featurename:WCF-TCP-PortSharing45";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-feature /featurename:WCF-MSMQ-Activation45";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-feature /featurename:WCF-Pipe-Activation45";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-feature /featurename:WCF-TCP-Activation45";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-feature /featurename:WCF-HTTP-Activation45";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close releases the finished process after the branch's last call. The same
                // object is started again for the hive unload further down.
                Remove_Process.Close();
             }
            // Plain /disable-feature turns the features off but leaves their files in the image,
            // so they can be enabled again later without a source.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WCF-HTTP-Activation45";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WCF-TCP-Activation45";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WCF-Pipe-Activation45";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WCF-MSMQ-Activation45";
                 Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WCF-TCP-PortSharing45";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WCF-Services45";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:NetFx4Extended-ASPNET45";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:NetFx4-AdvSrvs";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
             }
            // Same order as the disable branch. The added /remove also deletes each feature's
            // payload from the image, so enabling these names again afterwards would need a source
            // for the files.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WCF-HTTP-Activation45 /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WCF-TCP-Activation45 /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WCF-Pipe-Activation45 /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WCF-MSMQ-Activation45 /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WCF-TCP-PortSharing45 /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WCF-Services45 /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:NetFx4Extended-ASPNET45 /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:NetFx4-AdvSrvs /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Closing here means no process handle is held between this method and the next one
            // that sets Arguments and calls Start.
            Remove_Process.Close();
        }
        catch (Exception e)
        {
            string MsgError = null;
            MsgError = ("" + e.Message + "");
            // An exception anywhere in the try block skips the remaining DISM calls and the hive
            // unload, and control passes here. This includes a Start failure or a null while
            // reading the attribute.
            RemoverApply_Error();
        }
        // Sits after the try/catch, so progress is reported on success and after an error alike.
        // totalCompo is passed as it stands; this method never changes it.
        bGW_RemoverApply.ReportProgress(totalCompo);
    }

    /// <summary>
    /// One feature, Printing-Foundation-LPRPortMonitor, so each branch is a single DISM call
    /// followed by Close.
    /// </summary>
    void Features_PrintingLPR()
    {
        try
        {
            // As in every method here, only the exact lowercase words enable, disable and remove
            // select a branch.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:Printing-Foundation-LPRPortMonitor";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Printing-Foundation-LPRPortMonitor";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
            {
                // The /remove flag deletes the monitor's payload from the image, unlike the plain
                // disable above.
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Printing-Foundation-LPRPortMonitor /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            // This unload sits inside the try, so it is skipped when the branch above throws. It
            // still runs when the action word matched nothing.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }
        catch (Exception e)
        {
            string MsgError = null;
            MsgError = ("" + e.Message + "");
            // Failures here do not rethrow, so the caller goes on to the next item after
            // RemoverApply_Error returns.
            RemoverApply_Error();
        }
        // Reported even when the DISM step above failed.
        bGW_RemoverApply.ReportProgress(totalCompo);
    }

    /// <summary>
    /// Same single-feature pattern, for Printing-Foundation-LPDPrintService.
    /// </summary>
    void Features_PrintingLPD()
    {
        try
        {
            // Each branch opens with its own DISM call and ends with Close before the shared
            // unload runs.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:Printing-Foundation-LPDPrintService";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
             }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Printing-Foundation-LPDPrintService";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
             }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
            {
                // Disable with /remove; a later enable of this service would need the files from a
                // source.
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Printing-Foundation-LPDPrintService /remove";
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
            string MsgError = null;
            MsgError = ("" + e.Message + "");
            RemoverApply_Error();
        }
        // Progress goes out once per method call, whichever branch ran.
        bGW_RemoverApply.ReportProgress(totalCompo);
    }

    /// <summary>
    /// Single feature, Printing-Foundation-InternetPrinting-Client, handled with one DISM call per
    /// branch.
    /// </summary>
    void Features_PrintingInternetPrinting()
    {
        try
        {
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:Printing-Foundation-InternetPrinting-Client";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Printing-Foundation-InternetPrinting-Client";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
            {
                // Disable plus payload removal for the Internet Printing client.
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Printing-Foundation-InternetPrinting-Client /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            // The unload runs after the branch so that matching hives do not stay loaded when this
            // method returns without an error.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }
        catch (Exception e)
        {
            string MsgError = null;
            MsgError = ("" + e.Message + "");
            // The exception is not passed on; RemoverApply_Error is called with no arguments.
            RemoverApply_Error();
        }
        bGW_RemoverApply.ReportProgress(totalCompo);
    }

    /// <summary>
    /// Single feature, FaxServicesClientPackage, with the same enable, disable and remove commands
    /// as the printing methods.
    /// </summary>
    void Features_PrintingFaxandScanServices()
    {
        try
        {
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:FaxServicesClientPackage";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:FaxServicesClientPackage";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
            {
                // Removing the fax and scan package also strips its files from the mounted image.
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:FaxServicesClientPackage /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            // Same hive unload, skipped only if the branch above threw.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }
        catch (Exception e)
        {
            string MsgError = null;
            MsgError = ("" + e.Message + "");
            RemoverApply_Error();
        }
        bGW_RemoverApply.ReportProgress(totalCompo);
    }

    /// <summary>
    /// Two features, RasCMAK and RasRip. Enable turns on RasCMAK first, and disable and remove
    /// handle RasRip first, mirroring that order.
    /// </summary>
    void Features_RemoteAccessConnection()
    {
        try
        {
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:RasCMAK";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The second call reuses the same StartInfo; only Arguments changes, and it starts
                // only after the RasCMAK call has exited.
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:RasRip";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
             }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:RasRip";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:RasCMAK";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
             }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
            {
                // Remove order matches the disable branch: RasRip with /remove, then RasCMAK with
                // /remove.
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:RasRip /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:RasCMAK /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
             }
            // Unload after the Remote Access changes; an exception from either DISM call skips it.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }
        catch (Exception e)
        {
            string MsgError = null;
            MsgError = ("" + e.Message + "");
            RemoverApply_Error();
        }
        // Reported after both the success and the error path.
        bGW_RemoverApply.ReportProgress(totalCompo);
    }

    /// <summary>
    /// Single feature, MSRDC-Infrastructure, with one DISM call per branch.
    /// </summary>
    void Features_RemoteDifferentialCompressionAPI()
    {
        try
        {
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:MSRDC-Infrastructure";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:MSRDC-Infrastructure";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
            {
                // With /remove the MSRDC-Infrastructure files leave the image, not just its
                // enabled state.
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:MSRDC-Infrastructure /remove";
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
            string MsgError = null;
            MsgError = ("" + e.Message + "");
            RemoverApply_Error();
        }
        // Progress is reported once, with the current totalCompo.
        bGW_RemoverApply.ReportProgress(totalCompo);
    }

    /// <summary>
    /// Two features, SNMP and WMISnmpProvider, each applied with its own DISM call inside a branch.
    /// </summary>
    void Features_SNMP()
    {
        try
        {
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
            {
                // SNMP goes in before WMISnmpProvider, its child feature, which DISM enables only
                // once its parent is on. The disable and remove branches take SNMP out first too.
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:SNMP";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:WMISnmpProvider";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:SNMP";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WMISnmpProvider";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:SNMP /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Runs only after the SNMP removal call has exited; a failure in that call does
                // not stop this one.
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WMISnmpProvider /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            // Unload after the SNMP changes, inside the try as in the other methods.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }
        catch (Exception e)
        {
            string MsgError = null;
            MsgError = ("" + e.Message + "");
            RemoverApply_Error();
        }
        bGW_RemoverApply.ReportProgress(totalCompo);
    }

    /// <summary>
    /// Single feature, SimpleTCP, following the one-call-per-branch pattern.
    /// </summary>
    void Features_SimpleTCP()
    {
        try
        {
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:SimpleTCP";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:SimpleTCP";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
            {
                // Disables SimpleTCP and deletes its payload from the mounted image.
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:SimpleTCP /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            // Unload step shared by every method; it needs no input other than the registry state.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }
        catch (Exception e)
        {
            string MsgError = null;
            MsgError = ("" + e.Message + "");
            RemoverApply_Error();
        }
        bGW_RemoverApply.ReportProgress(totalCompo);
    }

    /// <summary>
    /// Single feature, SMB1Protocol. The remove branch takes its files out of the image, while
    /// disable leaves them in place.
    /// </summary>
    void Features_SMB1()
    {
        try
        {
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:SMB1Protocol";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:SMB1Protocol";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
            {
                // After this call, turning SMB1Protocol on again in the image would need a source
                // for its files.
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:SMB1Protocol /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            // Same unload of matching HKLM keys once the SMB1 change is done.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }
        catch (Exception e)
        {
            string MsgError = null;
            MsgError = ("" + e.Message + "");
            RemoverApply_Error();
        }
        // Progress report after the try/catch, as in every method in this file.
        bGW_RemoverApply.ReportProgress(totalCompo);
    }

    /// <summary>
    /// Single feature, TIFFIFilter, with one DISM call per branch.
    /// </summary>
    void Features_TIFF()
    {
        try
        {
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
                // Disable with /remove for TIFFIFilter.
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:TIFFIFilter /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            // Hive unload runs here as long as no exception was raised above.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }
        catch (Exception e)
        {
            string MsgError = null;
            MsgError = ("" + e.Message + "");
            RemoverApply_Error();
        }
        bGW_RemoverApply.ReportProgress(totalCompo);
    }

    /// <summary>
    /// Two features, TelnetServer and TelnetClient. Enable turns on the server first, and disable
    /// and remove handle the client first, the reverse of that order.
    /// </summary>
    void Features_Telnet()
    {
        try
        {
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
            {
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:TelnetServer";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Starts only after the TelnetServer call has exited, because WaitForExit above
                // blocks.
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:TelnetClient";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
            {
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
                // Both Telnet features are disabled and stripped from the image, client before
                // server.
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:TelnetClient /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:TelnetServer /remove";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            // Last unload of the matching HKLM keys in this file, the same command as in the other
            // methods.
            Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            Remove_Process.Close();
        }
        catch (Exception e)
        {
            string MsgError = null;
            MsgError = ("" + e.Message + "");
            // An error here, as elsewhere, skips the rest of the try block before
            // RemoverApply_Error runs.
            RemoverApply_Error();
        }
        // Reported on both paths, with totalCompo unchanged by this method.
        bGW_RemoverApply.ReportProgress(totalCompo);
    }

    }

}
