/*
 * Reads the optional-feature table of an offline Windows image with a single DISM run, then
 * searches that table with findstr once per feature and writes each feature's state into
 * writer_Xml. The table exists only as a temporary file in Folder_Apps: the DISM command creates
 * it, every search reads it, and it is deleted at the end or when DISM fails. One Process object
 * is reused throughout, with only its Arguments replaced, so each run has to finish before the
 * next one starts. The words found in a search result become a Selected/Value pair: a removed
 * payload or a pending disable gives OK/remove, Disabled gives false/disable, Enabled or a pending
 * enable gives false/enable, and no matching row also gives OK/remove. The same Category, Name,
 * search and classify sequence repeats for 24 features, and only Windows Defender adds a check on
 * the image's own file system.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.XPath;


namespace BelraTro
{
    public partial class Form_Open : Form
    {
        #region App
        /// <summary>
        /// Lists the optional features of the image mounted under Folder_Mount\TEMP_Windows and
        /// writes one Element per feature from a fixed list into writer_Xml, in the order shown
        /// below, or none at all if DISM fails. writer_Xml must already be open and positioned where these elements belong; this
        /// method neither starts nor ends the document. Folder_Apps must be writable, because the
        /// DISM table is kept there as Features.wr81 while the searches run. Each feature costs one
        /// findstr process, and they run one after another with WaitForExit, so the calling thread
        /// is blocked until all of them have finished.
        /// </summary>
        private void Composants_Features()
        {
            // Holds the complete text findstr printed for the current feature. Each search
            // overwrites it, so each classification sees only its own feature's lines.
            string findstrOutput;
            Process cmdProcess = null;
            StreamReader readDism_stream;
            // The literal text handed to findstr. It is kept apart from the Name attribute, so
            // changing a displayed Name does not change what is searched, and the reverse.
            string term_to_search = null;

            // Stays null until the first search reads StandardOutput. This is why the DISM failure
            // branch closes only the process and never touches this reader.
            readDism_stream = null;
            findstrOutput = null;

            //Lancement DISM
            cmdProcess = new Process();

            // The shell is launched rather than DISM itself because the > redirection in the
            // arguments is a cmd operator. Run without cmd, DISM would receive ">" and the file
            // path as ordinary arguments.
            cmdProcess.StartInfo.FileName = "cmd.exe";
            // RedirectStandardOutput is only allowed when UseShellExecute is false. Both settings
            // carry over to every later findstr run, because StartInfo is never rebuilt.
            cmdProcess.StartInfo.UseShellExecute = false;
            cmdProcess.StartInfo.CreateNoWindow = true;
            // The DISM run sends its table into the file, so nothing useful reaches this pipe for
            // that run. The redirection serves the findstr runs, whose matching lines are read
            // back through StandardOutput.
            cmdProcess.StartInfo.RedirectStandardOutput = true;
            // Example: with Folder_Mount set to C:\M and Folder_Apps set to C:\A, cmd receives /C
            // DISM /Image:"C:\M\TEMP_Windows" /get-features /English /Format:Table >
            // "C:\A\Features.wr81". /English keeps the state words in English whatever the host
            // language, and the Contains checks below depend on that. The table format puts a
            // feature's name and state on one line, so one findstr hit carries both. The >
            // operator replaces any earlier file with this name.
            cmdProcess.StartInfo.Arguments = "/C DISM /Image:\"" + Folder_Mount + @"\TEMP_Windows" + "\" /get-features /English /Format:Table > \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            // findstr reads Features.wr81 next, so DISM has to have finished writing it before the
            // first search starts. If DISM reports a failure, its output is not a feature table, so
            // no entry is written and the file is removed.
            cmdProcess.WaitForExit();
            // With /C, cmd exits with the exit code of the command it ran, so a nonzero value here
            // is DISM's own failure code.
            if (cmdProcess.ExitCode != 0)
            {
                // readDism_stream is still null on this path, so only the process is closed.
                cmdProcess.Close();
                // cmd creates the redirection target before DISM starts, so the file can exist
                // even though DISM failed. That is why its existence is checked before it is
                // deleted.
                if (File.Exists(Folder_Apps + "\\Features.wr81"))
                {
                    File.Delete(Folder_Apps + "\\Features.wr81");
                }
                // Returning here leaves writer_Xml exactly as the caller handed it over, with no
                // Element started.
                return;
            }

            // Each feature element is built in the same order: start the element, write Category
            // and Name, write at most one Selected/Value pair, then end it. All attributes have to
            // be written before WriteEndElement closes the element.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Direct Play");
            term_to_search = "DirectPlay";
            // Example: with Folder_Apps set to C:\A this becomes /C findstr.exe /C:"DirectPlay"
            // "C:\A\Features.wr81". /C: makes findstr treat the text as one literal string rather
            // than a list of words. It prints every table line that contains that string anywhere,
            // so the result can hold more than one line.
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            // Start reuses the Process object from the previous run. The earlier exit code and
            // output belong to that run and are not looked at again.
            cmdProcess.Start();
            // The output is read only after findstr has exited, so ReadToEnd collects everything
            // it printed at once.
            cmdProcess.WaitForExit();
            // StandardOutput is fetched again after every Start, so the reader always belongs to
            // the run that just finished.
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            // An empty string means no table line contains the term. The feature is then treated
            // like one whose payload was removed and gets OK/remove.
            if (findstrOutput != "")
            {
                // The branch order matters because "Disabled with Payload Removed" also contains
                // "Disabled", so testing it after the plain Disabled check would report such a
                // feature as disable. "Disable Pending" does not contain "Disabled", so it needs
                // its own test.
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    // Reached when the text contains Disabled but neither the payload-removed nor
                    // the disable-pending marker.
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    // "Enable Pending" does not contain "Enabled", so it is tested separately. If
                    // the output holds none of the tested words, no branch runs and the element
                    // ends with only Category and Name.
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }
            else
            {
                // findstr printed nothing here. Its exit code is never read, so the empty output
                // alone decides this case.
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            // Closes the Direct Play element before the next one starts. Without this call the
            // next Element would be written inside it.
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Hyper-V");
            // Hyper-V is judged only by lines containing Microsoft-Hyper-V-All. Table rows whose
            // names do not contain this exact text play no part in this element.
            term_to_search = "Microsoft-Hyper-V-All";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Internet Explorer 11");
            // The term is matched as a substring, so every line containing
            // Internet-Explorer-Optional ends up in the output. The first branch below that
            // matches decides for all of those lines together.
            term_to_search = "Internet-Explorer-Optional";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Net Framework 3.5");
            // NetFx3 is short, so any row whose name contains it is printed as well. The state
            // tests then run over the combined text of all such rows.
            term_to_search = "NetFx3";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Net Framework 4.5 Network Advanced Services");
            // findstr compares case-sensitively unless /I is given, and it is not given here.
            // NetFx4-AdvSrvs, like every term in this method, must therefore match the table's
            // capitalisation exactly, or the feature falls to OK/remove.
            term_to_search = "NetFx4-AdvSrvs";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Printing - LPR Port Monitor");
            // The three printing entries share the Printing-Foundation- prefix. Each one searches
            // its full name, so each element reflects only the rows containing that name.
            term_to_search = "Printing-Foundation-LPRPortMonitor";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }

            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Printing - LPD Print Service");
            // This entry follows the same sequence as the LPR entry above. If no table row
            // contains Printing-Foundation-LPDPrintService, the element still gets OK/remove.
            term_to_search = "Printing-Foundation-LPDPrintService";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }

            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Printing - Internet Printing");
            // Internet Printing is judged from rows containing
            // Printing-Foundation-InternetPrinting-Client. This is the last of the three printing
            // lookups.
            term_to_search = "Printing-Foundation-InternetPrinting-Client";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }

            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Printing - Fax and Scan Services");
            // The displayed Name and the searched term differ here. Only rows containing
            // FaxServicesClientPackage affect the Fax and Scan element.
            term_to_search = "FaxServicesClientPackage";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }

            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Remote Access Connection");
            // Remote Access Connection is looked up by RasRip. As with every entry, a table
            // without that text produces an OK/remove element rather than no element, so the
            // number of elements written stays at 24.
            term_to_search = "RasRip";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }

            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Remote Differential Compression API");
            // The Remote Differential Compression element takes its state from rows containing
            // MSRDC-Infrastructure.
            term_to_search = "MSRDC-Infrastructure";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }

            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Simple Network Management Protocol (SNMP)");
            // SNMP is a short term, so any row whose name contains it is printed too. Example: if
            // findstr returns two lines, one ending in Enabled and one ending in Disabled, the
            // Disabled test runs first and the element gets false/disable.
            term_to_search = "SNMP";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }

            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Simple TCP");
            // Simple TCP is looked up by the single word SimpleTCP. The same branch order decides
            // if more than one line matches.
            term_to_search = "SimpleTCP";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }

            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "SMB1 Protocol");
            // Any row containing SMB1Protocol counts toward this element, and its state words are
            // classified with the same three tests.
            term_to_search = "SMB1Protocol";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }

            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Tagged Image File Format IFilter (TIFF iFilter)");
            // The TIFF iFilter element takes its state from rows containing TIFFIFilter. The long
            // display Name is written only as an attribute and is never searched.
            term_to_search = "TIFFIFilter";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }

            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Telnet Client and Server");
            // The Name mentions both client and server, but only rows containing TelnetClient are
            // searched. The element therefore carries the state of those rows alone.
            term_to_search = "TelnetClient";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }

            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Trivial File Transfer Protocol (TFTP)");
            // TFTP is another short term. Every row containing these four letters is printed, and
            // the combined lines are classified as in the SNMP example.
            term_to_search = "TFTP";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }

            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Windows Defender");
            // The table lookup for Windows Defender uses Windows-Defender-Default-Definitions, and
            // the result is then combined with a folder check inside the image.
            term_to_search = "Windows-Defender-Default-Definitions";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                // When findstr found a row, the Windows Defender folder under Program Files in the
                // mounted image is checked first. If the folder is missing, the feature gets
                // OK/remove even if the row reads Enabled. With empty output, the else branch
                // below also gives OK/remove, so a missing row and a missing folder lead to the
                // same pair.
                if (Directory.Exists(@"" + Folder_Mount + @"\TEMP_Windows" + @"\Program Files\Windows Defender") == false)
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }

            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Windows Media Player");
            // The Windows Media Player element uses the term WindowsMediaPlayer and the standard
            // three-way classification. Its else branch writes the same remove value as the other
            // entries.
            term_to_search = "WindowsMediaPlayer";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }

            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", @"remove");
            }
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Windows Mobile PC");
            // Windows Mobile PC is looked up by Microsoft-Windows-MobilePC-LocationProvider-INF.
            // Only rows containing that full text decide this element.
            term_to_search = "Microsoft-Windows-MobilePC-LocationProvider-INF";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }

            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Windows PowerShell");
            // The element named Windows PowerShell takes its state from rows containing
            // MicrosoftWindowsPowerShellV2Root.
            term_to_search = "MicrosoftWindowsPowerShellV2Root";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }

            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Windows Search");
            // Windows Search is looked up by SearchEngine-Client-Package. Because the match is a
            // substring match, the test words may come from any row containing that text.
            term_to_search = "SearchEngine-Client-Package";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }

            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "Work Folders");
            // Work Folders uses WorkFolders-Client. Like the others, it still produces an element
            // when the row is absent.
            term_to_search = "WorkFolders-Client";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }

            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Features");
            writer_Xml.WriteAttributeString("Name", "XPS Viewer and Printer");
            // XPS is the last lookup. The reader filled here is the one closed after the loop of
            // entries.
            term_to_search = "Xps-Foundation-Xps-Viewer";
            cmdProcess.StartInfo.Arguments = "/C findstr.exe /C:\"" + term_to_search + "\" \"" + Folder_Apps + "\\Features.wr81\"";
            cmdProcess.Start();
            cmdProcess.WaitForExit();
            readDism_stream = cmdProcess.StandardOutput;
            findstrOutput = readDism_stream.ReadToEnd();

            if (findstrOutput != "")
            {
                if (findstrOutput.Contains("Disabled with Payload Removed") || findstrOutput.Contains("Disable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"OK");
                    writer_Xml.WriteAttributeString("Value", @"remove");
                }
                else if (findstrOutput.Contains("Disabled"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"disable");
                }
                else if (findstrOutput.Contains("Enabled") || findstrOutput.Contains("Enable Pending"))
                {
                    writer_Xml.WriteAttributeString("Selected", @"false");
                    writer_Xml.WriteAttributeString("Value", @"enable");
                }
            }

            else
            {
                writer_Xml.WriteAttributeString("Selected", @"OK");
                writer_Xml.WriteAttributeString("Value", "remove");
            }

            // This closes the 24th and last element. The writer is left positioned after it, still
            // inside whatever element the caller had open.
            writer_Xml.WriteEndElement();
            // At this point readDism_stream is the output reader of the final findstr run. It is
            // closed, and then the process, before the table file is removed.
            readDism_stream.Close();
            cmdProcess.Close();

            // The file is removed only after the last search, because every findstr run reopens
            // it. The next call recreates it through the DISM redirection.
            if (File.Exists(Folder_Apps + "\\Features.wr81"))
            {
                File.Delete(Folder_Apps + "\\Features.wr81");
            }
        }
        #endregion
    }
}
