/*
 * Runs DISM commands against a mounted Windows image to enable, disable or remove optional
 * features, with one method per feature or feature group. Each method reads the action from
 * attribute 3 of item i of Xml_Temp_BelraTro_List and builds the matching DISM argument string. It
 * runs that string through the shared Remove_Process and waits for each command to end before
 * starting the next. After the action, every method runs one more command that unloads HKLM keys
 * matching TEMP_Windows, then reports totalCompo as progress. The fields i, totalCompo,
 * WR8_MountFolder and Remove_Process are set outside these methods, so the caller must point i at
 * the item being applied before each call.
 */
using System;
using System.DirectoryServices;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region " Features "

            /// <summary>
            /// Applies the action in attribute 3 of list item i to the Internet Explorer feature of
            /// the mounted image. It then unloads leftover TEMP_Windows hives and reports progress.
            /// i and totalCompo are fields set outside this method. If i does not index an item in
            /// Xml_Temp_BelraTro_List, the first read throws and control goes to the catch. The
            /// action must be exactly "enable", "disable" or "remove", and the match is
            /// case-sensitive. Any other value runs no DISM command but still unloads hives and
            /// reports progress.
            /// </summary>
            private void Features_InternetExplorer11()
            {
                // All steps share one try block, so an exception from any list read or process
                // start skips every later step, including the hive unload, and control goes
                // straight to the catch.
                try
                {
                    // Lecture / Enable / Disable
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                    {
                        // Teste si Architecture = x64
                        if (Directory.Exists("" + WR8_MountFolder + "\\Windows\\SysWOW64"))
                        {
                            // A SysWOW64 folder inside the mounted image selects the amd64 package
                            // name. For WR8_MountFolder C:\Mount, the check looks at
                            // C:\Mount\Windows\SysWOW64, and the arguments become /C DISM
                            // /Image:"C:\Mount" /Enable-Feature
                            // /featurename:Internet-Explorer-Optional-amd64. The quotes around the
                            // mount path keep a path with spaces as one argument.
                            Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:Internet-Explorer-Optional-amd64";
                            // Remove_Process is reused for every command in these methods. Only
                            // Arguments is changed here, so any other StartInfo settings made
                            // elsewhere carry over to each start.
                            Remove_Process.Start();
                            // WaitForExit blocks this thread until the command ends, so the next
                            // DISM call and the hive unload never run while this one is still
                            // working on the image. The exit code is never read, so a DISM failure
                            // raises nothing and is not reported.
                            Remove_Process.WaitForExit();
                            // Close frees the resources tied to the finished process but keeps the
                            // component and its StartInfo, which lets the same Remove_Process be
                            // started again for the hive step below.
                            Remove_Process.Close();
                        }
                        else
                        {
                            // With no SysWOW64 folder in the image, the x86 package name is used
                            // instead; the rest of the command is identical.
                            Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:Internet-Explorer-Optional-x86";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                        }
                    }

                    // The three checks are separate if statements, not else-if. A value can equal
                    // at most one of them, so at most one action runs, but the attribute is read
                    // again for each check and each read can throw.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                    {
                        // Teste si Architecture = x64
                        if (Directory.Exists("" + WR8_MountFolder + "\\Windows\\SysWOW64"))
                        {
                            // Disable keeps the feature's payload in the image, unlike the remove
                            // branch below, which passes /remove as well.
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

                    // Remove takes the same architecture test as the other two actions, so the
                    // feature name always matches the image's platform.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                    {
                        // Teste si Architecture = x64
                        if (Directory.Exists("" + WR8_MountFolder + "\\Windows\\SysWOW64"))
                        {
                            // Adding /remove to /disable-feature tells DISM to also drop the
                            // feature's payload from the image rather than only turning the
                            // feature off.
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


                    // Fermeture Hive
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();

                }
                catch (Exception exception)
                {
                    // The message is copied into a local, and RemoverApply_Error is called with no
                    // arguments. The exception is not rethrown, so execution continues to the
                    // progress report below.
                    var exc1 = "" + exception.Message + "";
                    RemoverApply_Error();
                }

                // Sits outside the try, so progress is reported after both success and failure.
                // The value passed is totalCompo as set by the caller; nothing is computed or
                // incremented here.
                bGW_RemoverApply.ReportProgress(totalCompo);
            }

            /// <summary>
            /// Applies the attribute-3 action to the NetFx3 feature with a single feature name and
            /// no architecture test, then unloads TEMP_Windows hives and reports progress in the
            /// same way as the Internet Explorer method.
            /// </summary>
            private void Features_NetFramework35()
            {
                try
                {
                    // Lecture / Enable / Disable
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                    {
                        // For action enable and WR8_MountFolder C:\Mount, this builds /C DISM
                        // /Image:"C:\Mount" /Enable-Feature /featurename:NetFx3.
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:NetFx3";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }

                    // An action that is not exactly one of the three lowercase words, such as
                    // "Disable", matches no branch here and leaves the feature untouched.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                    {
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:NetFx3";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                    {
                        // The same feature name as the disable branch, with /remove appended so
                        // the payload is dropped as well.
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:NetFx3 /remove";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }


                    // Fermeture Hive
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
                    // This is the same TEMP_Windows unload command used by every method here. It
                    // runs whichever action branch was taken.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();

                }
                catch (Exception exception)
                {
                    var exc1 = "" + exception.Message + "";
                    // Errors are routed to RemoverApply_Error and swallowed, so the caller never
                    // sees an exception from this method.
                    RemoverApply_Error();
                }

                // Progress is reported once per call, after the hive step or after the catch.
                bGW_RemoverApply.ReportProgress(totalCompo);
            }

            /// <summary>
            /// Handles ten features as one group: NetFx4-AdvSrvs, NetFx4Extended-ASPNET45 and eight
            /// WCF features. Enable runs them starting from NetFx4-AdvSrvs. Disable and remove run
            /// the exact reverse list, ending with NetFx4-AdvSrvs. All ten commands share one try,
            /// so an exception part way leaves the earlier features changed and the later ones
            /// untouched.
            /// </summary>
            private void Features_NetFramework45NetworkAdvancedServices()
            {
                try
                {
                    // Lecture / Enable / Disable
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                    {
                        // Each command is started and then waited on before the next one. A DISM
                        // failure on one feature does not stop the chain, because only an
                        // exception leaves this block.
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:NetFx4-AdvSrvs";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // The ten commands differ only in the feature name. Keep any new feature
                        // in the position that preserves the enable order and its reverse in the
                        // two branches below.
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-feature /featurename:NetFx4Extended-ASPNET45";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-feature /featurename:WCF-Services45";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-feature /featurename:WCF-NonHTTP-Activation";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-feature /featurename:WCF-HTTP-Activation";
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

                        // Close is called once, after all ten commands have exited; between
                        // commands the process is only started and waited on.
                        Remove_Process.Close();
                    }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                    {
                        // Disable begins with WCF-HTTP-Activation45 and ends with NetFx4-AdvSrvs,
                        // which is the enable list run backward.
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

                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WCF-HTTP-Activation";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WCF-NonHTTP-Activation";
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

                        // As in the enable branch, the process is closed once, after the last of
                        // the ten commands.
                        Remove_Process.Close();
                    }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                    {
                        // Remove uses the same reverse order as disable, with /remove added to
                        // every one of the ten commands.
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

                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WCF-HTTP-Activation /remove";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WCF-NonHTTP-Activation /remove";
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

                        // After this Close, the hive step below starts Remove_Process again with
                        // new arguments.
                        Remove_Process.Close();
                    }



                    // Fermeture Hive
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
                    // Unloads any HKLM keys matching TEMP_Windows once the ten-command chain, or a
                    // non-matching action, is finished.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();

                }
                catch (Exception exception)
                {
                    var exc1 = "" + exception.Message + "";
                    // An exception in any of the ten commands ends up here, and the remaining
                    // commands in that branch are skipped.
                    RemoverApply_Error();
                }

                // Progress is reported once for the whole group, not once per feature.
                bGW_RemoverApply.ReportProgress(totalCompo);
            }

            /// <summary>
            /// Applies the attribute-3 action to the single feature
            /// Printing-Foundation-LPRPortMonitor, with no architecture test, then unloads
            /// TEMP_Windows hives and reports progress.
            /// </summary>
            private void Features_PrintingLPR()
            {
                try
                {
                    // Lecture / Enable / Disable
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                    {
                        // For WR8_MountFolder C:\Mount, this builds /C DISM /Image:"C:\Mount"
                        // /Enable-Feature /featurename:Printing-Foundation-LPRPortMonitor.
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
                        // The /remove flag makes DISM drop the payload as well as disabling the
                        // feature.
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Printing-Foundation-LPRPortMonitor /remove";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }


                    // Fermeture Hive
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
                    // The hive unload runs whether or not an action branch matched.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();

                }
                catch (Exception exception)
                {
                    var exc1 = "" + exception.Message + "";
                    // The catch does not rethrow, so the progress report below still runs.
                    RemoverApply_Error();
                }

                bGW_RemoverApply.ReportProgress(totalCompo);
            }

            /// <summary>
            /// Applies the attribute-3 action to Printing-Foundation-LPDPrintService, using the
            /// same single-feature pattern as the LPR method.
            /// </summary>
            private void Features_PrintingLPD()
            {
                try
                {
                    // Lecture / Enable / Disable
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                    {
                        // Enable runs only when attribute 3 is exactly "enable"; the comparison is
                        // ordinal and case-sensitive.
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
                        // Disable with /remove, so the payload is removed from the mounted image.
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Printing-Foundation-LPDPrintService /remove";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }


                    // Fermeture Hive
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
                    // The TEMP_Windows hive unload follows whichever action ran.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();

                }
                catch (Exception exception)
                {
                    var exc1 = "" + exception.Message + "";
                    RemoverApply_Error();
                }

                // totalCompo is passed unchanged, as set by the caller.
                bGW_RemoverApply.ReportProgress(totalCompo);
            }

            /// <summary>
            /// Applies the attribute-3 action to Printing-Foundation-InternetPrinting-Client, one
            /// DISM command per action, followed by the hive unload and the progress report.
            /// </summary>
            private void Features_PrintingInternetPrinting()
            {
                try
                {
                    // Lecture / Enable / Disable
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                    {
                        // Builds the enable command for the mounted image path held in
                        // WR8_MountFolder.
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
                        // Drops the feature's payload as well, through /remove.
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:Printing-Foundation-InternetPrinting-Client /remove";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }


                    // Fermeture Hive
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
                    // The hive unload is skipped only when an exception occurred earlier in the
                    // try.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();

                }
                catch (Exception exception)
                {
                    var exc1 = "" + exception.Message + "";
                    // The error path calls RemoverApply_Error and then falls through to the
                    // progress report.
                    RemoverApply_Error();
                }

                bGW_RemoverApply.ReportProgress(totalCompo);
            }

            /// <summary>
            /// Applies the attribute-3 action to FaxServicesClientPackage with one DISM command per
            /// action. The remaining steps are the same as in the other single-feature methods.
            /// </summary>
            private void Features_PrintingFaxandScanServices()
            {
                try
                {
                    // Lecture / Enable / Disable
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                    {
                        // For WR8_MountFolder C:\Mount, this builds /C DISM /Image:"C:\Mount"
                        // /Enable-Feature /featurename:FaxServicesClientPackage.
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
                        // Disable plus /remove, so the payload leaves the image.
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:FaxServicesClientPackage /remove";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }


                    // Fermeture Hive
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
                    // Unloads the TEMP_Windows hives after the action step.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();

                }
                catch (Exception exception)
                {
                    var exc1 = "" + exception.Message + "";
                    RemoverApply_Error();
                }

                // Reports totalCompo once the action and the hive step have finished or failed.
                bGW_RemoverApply.ReportProgress(totalCompo);
            }

            /// <summary>
            /// Covers RasCMAK and RasRip. Enable runs RasCMAK and then RasRip, while disable and
            /// remove run RasRip first, which is the reverse order. Both commands in a branch run
            /// before the process is closed.
            /// </summary>
            private void Features_RemoteAccessConnection()
            {
                try
                {
                    // Lecture / Enable / Disable
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                    {
                        // The process is not closed between the two commands; it is only waited
                        // on, then restarted with the next arguments.
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:RasCMAK";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:RasRip";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        // A single Close after both commands in the branch have exited.
                        Remove_Process.Close();
                    }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                    {
                        // Disable starts with RasRip, the second feature in the enable order.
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
                        // Remove follows the disable order, adding /remove to both commands.
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:RasRip /remove";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:RasCMAK /remove";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }


                    // Fermeture Hive
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
                    // Unloads the TEMP_Windows hives after the two-feature branch.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();

                }
                catch (Exception exception)
                {
                    var exc1 = "" + exception.Message + "";
                    // An exception in the first command skips the second one, and both are left to
                    // the state DISM reached.
                    RemoverApply_Error();
                }

                bGW_RemoverApply.ReportProgress(totalCompo);
            }

            /// <summary>
            /// Applies the attribute-3 action to MSRDC-Infrastructure, one DISM command per action,
            /// then unloads TEMP_Windows hives and reports progress.
            /// </summary>
            private void Features_RemoteDifferentialCompressionAPI()
            {
                try
                {
                    // Lecture / Enable / Disable
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                    {
                        // For WR8_MountFolder C:\Mount, this builds /C DISM /Image:"C:\Mount"
                        // /Enable-Feature /featurename:MSRDC-Infrastructure.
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
                        // Disable with /remove, so the payload is dropped from the image.
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:MSRDC-Infrastructure /remove";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }


                    // Fermeture Hive
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
                    // The hive unload runs after whichever action branch was taken.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();

                }
                catch (Exception exception)
                {
                    var exc1 = "" + exception.Message + "";
                    RemoverApply_Error();
                }

                // Progress is reported after the try, whether it completed or failed.
                bGW_RemoverApply.ReportProgress(totalCompo);
            }

            /// <summary>
            /// Covers two features, SNMP and its child WMISnmpProvider. Every action runs SNMP first,
            /// as DISM enables a child feature only once its parent is on.
            /// </summary>
            private void Features_SNMP()
            {
                // All three branches use the same two features in the same order, unlike the
                // NetFx4 and remote access groups, which reverse the order when disabling.
                try
                {
                    // Lecture / Enable / Disable
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                    {
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:SNMP";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // The WMISnmpProvider command starts only after the SNMP command has
                        // exited.
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Enable-Feature /featurename:WMISnmpProvider";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "disable")
                    {
                        // Starts with SNMP, the parent feature.
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:SNMP";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // The second disable command targets WMISnmpProvider. The process is still
                        // open, and it is closed only after this command.
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WMISnmpProvider";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                    {
                        // Remove passes /remove to both commands and keeps SNMP first.
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:SNMP /remove";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:WMISnmpProvider /remove";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }


                    // Fermeture Hive
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
                    // Unloads TEMP_Windows hives after the SNMP pair, or directly when the action
                    // matched no branch.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();

                }
                catch (Exception exception)
                {
                    var exc1 = "" + exception.Message + "";
                    RemoverApply_Error();
                }

                // One progress report covers both SNMP features.
                bGW_RemoverApply.ReportProgress(totalCompo);
            }

            /// <summary>
            /// Applies the attribute-3 action to the SimpleTCP feature with one DISM command, then
            /// unloads TEMP_Windows hives and reports progress, in the same way as the other
            /// single-feature methods.
            /// </summary>
            private void Features_SimpleTCP()
            {
                try
                {
                    // Lecture / Enable / Disable
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "enable")
                    {
                        // For WR8_MountFolder C:\Mount, this builds /C DISM /Image:"C:\Mount"
                        // /Enable-Feature /featurename:SimpleTCP.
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
                        // The /remove flag drops the SimpleTCP payload from the mounted image.
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /disable-feature /featurename:SimpleTCP /remove";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }


                    // Fermeture Hive
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
                    // The hive unload runs after the action, as in every method in this region.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();

                }
                catch (Exception exception)
                {
                    var exc1 = "" + exception.Message + "";
                    // Swallows the exception after calling RemoverApply_Error, so the caller can
                    // go on to the next list item.
                    RemoverApply_Error();
                }

                // Reports totalCompo after success or failure, ending the call for this list item.
                bGW_RemoverApply.ReportProgress(totalCompo);
            }

        #endregion
    }
}
