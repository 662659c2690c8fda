/*
 * Lets the user pick a Windows install source, either an already extracted folder or an ISO image,
 * and checks that its sources folder holds an install.wim before handing off to ISO_Edition.
 * Open_File and Open_Open_Click follow nearly the same path, chosen by Mount_Detect.Text: "Folder"
 * asks for a directory, and "ISO" prepares an extraction folder under Mount_Extract.Text and asks
 * whether to rebuild it. A rebuild stores the chosen image in ISO_Name and starts bGW_ExtractISO.
 * Its DoWork runs 7z.exe into Folder_Extract, and its RunWorkerCompleted repeats the install.wim /
 * install.esd check. The localized messages come from the language XML at File_Language, picked
 * among OpenFolderISO elements by the name of their first attribute.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
namespace BelraTro
{
    public partial class Form_Open : Form
    {
        //DEFAULT BUTTON OPEN-------------------------------------------------------------------------------

        void Open_File()
        {
            // Stays 0 unless the extraction folder already exists, in which case it counts every
            // file below it. Only a count above 1 makes the rebuild delete and recreate the
            // folder, so a folder holding exactly one file is reused as it is.
            int ISO_Files = default(int);
            bool Yes = true;

            XmlNodeList Node;
            XmlDocument Language = null;
            OpenFileDialog ISO = null;
            FolderBrowserDialog Folder = null;

            Node = null;
            ISO = null;

            //LOAD LANGUAGE FILE

            Language = new XmlDocument();
            // The language file is reloaded on every call, so Load throws here if File_Language
            // points to a missing or malformed file, before any dialog appears.
            Language.Load("" + File_Language + "");

            //MSG FOLDER

            if (Mount_Detect.Text == "Folder")
            {
                Folder = new FolderBrowserDialog();
                // Starting the dialog at Folder_Extract offers the last chosen or extracted folder
                // again.
                Folder.SelectedPath = "" + Folder_Extract + "";

                if (Folder.ShowDialog() == DialogResult.OK)
                {
                    // Folder_Extract is only replaced when the user confirms; the later checks and
                    // ISO_Edition all work from this shared field.
                    Folder_Extract = "" + Folder.SelectedPath + "";

                    // Only an install.wim is accepted for editing. An install.esd gets its own
                    // Error07 message, and anything else is reported as an invalid image.
                    if (File.Exists("" + Folder_Extract + "\\sources\\install.wim") == Yes)
                    {
                        // A read-only install.wim is rejected like an invalid image, and the form
                        // closes without reaching ISO_Edition.
                        if ((File.GetAttributes("" + Folder_Extract + "\\Sources\\install.wim") &
                                FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            //MSG INVALID ISO 
                            Node = Language.GetElementsByTagName("OpenFolderISO");
                            // Scans every OpenFolderISO node and matches on the name of its first
                            // attribute. If several nodes carry that name, each one shows its own
                            // message box.
                            for (int a = 0; a < Node.Count; ++a)
                            {
                                if (Node.Item(a).Attributes.Item(0).Name == "Error01")
                                {
                                    // On this path the message text comes from the node's second
                                    // attribute.
                                    MessageBox.Show("" + Node.Item(a).Attributes.Item(1).InnerText + "",
                                    "", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                                }
                            }

                            //CLOSE
                            Close();
                        }
                        else
                        {

                            // The Open button is hidden before ISO_Edition runs, so it cannot be
                            // clicked again while the edition step is active.
                            Open_Open.Visible = false;
                            ISO_Edition();

                            Show();
                            // Forces the form fully opaque, whatever opacity it was shown with
                            // before.
                            Opacity = 1;
                        }
                    }
                    else if (File.Exists("" + Folder_Extract + "\\sources\\install.esd") == Yes)
                    {
                        //MSG ARCHIVE ESD 
                        Node = Language.GetElementsByTagName("OpenFolderISO");
                        for (int b = 0; b < Node.Count; ++b)
                        {
                            if (Node.Item(b).Attributes.Item(0).Name == "Error07")
                            {
                                MessageBox.Show("" + Node.Item(b).Attributes.Item(0).InnerText + "",
                                "", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                            }
                        }
                        //CLOSE

                        Close();
                    }
                    else
                    {
                        //MSG INVALID ISO 
                        Node = Language.GetElementsByTagName("OpenFolderISO");
                        for (int c = 0; c < Node.Count; ++c)
                        {
                            if (Node.Item(c).Attributes.Item(0).Name == "Error01")
                            {
                                MessageBox.Show("" + Node.Item(c).Attributes.Item(0).InnerText + "",
                                "", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                            }
                        }

                        //CLOSE

                        Close();
                    }
                }
                else
                {
                    // In Open_File, cancelling the folder dialog closes the form, whereas the
                    // button handler below leaves it open.
                    Close();
                }
            }

            //MSG VIRTUAL DRIVE

            else if (Mount_Detect.Text == "ISO")
            {
                ExtractISO_Check.Checked = false;
                // The extraction folder is always rebuilt from the mount path plus a fixed
                // subfolder name, which overwrites any folder chosen earlier in the Folder branch.
                Folder_Extract = "" + Mount_Extract.Text + "\\ExtractedByWinReducer";

                // Both branches leave ExtractISO_Check checked, so the rebuild question below is
                // always asked. A freshly created folder keeps ISO_Files at 0, so a later rebuild
                // skips the delete.
                if (Directory.Exists("" + Folder_Extract + "") == true)
                {
                    ExtractISO_Check.Checked = true;
                    ISO_Files = Directory.GetFiles("" + Folder_Extract + "", "*.*", SearchOption.AllDirectories).Length;

                }
                else
                {
                    Directory.CreateDirectory("" + Folder_Extract + "");

                    ExtractISO_Check.Checked = true;
                }
                if (ExtractISO_Check.Checked == Yes)
                {
                    //MSG REBUILD FOLDER
                    Node = Language.GetElementsByTagName("OpenFolderISO");
                    for (int d = 0; d < Node.Count; ++d)
                    {
                        if (Node.Item(d).Attributes.Item(0).Name == "Error01")
                        {
                            // Yes rebuilds by extracting a new ISO, No reuses whatever is already
                            // in the extraction folder, and Cancel closes. The question text is
                            // the third attribute of the Error01 node.
                            DialogResult Message = MessageBox.Show(""
                                + Node.Item(d).Attributes.Item(2).InnerText + "", "",
                                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);

                            //YES ENABLE REBUILD FOLDER

                            if (Message == System.Windows.Forms.DialogResult.Yes)
                            {
                                // The image dialog opens in Folder_ISO and only lists .iso files.
                                // Its result is kept in ISO_Name, which the background worker
                                // reads.
                                ISO = new OpenFileDialog();
                                ISO.InitialDirectory = "" + Folder_ISO + "";
                                ISO.Filter = "ISO|*.iso";
                                if (ISO.ShowDialog() == DialogResult.OK)
                                {
                                    ISO_Name = "" + ISO.FileName + "";

                                    // Example: a folder left with 2400 files from an earlier
                                    // extraction gives ISO_Files 2400, so it is deleted
                                    // recursively and recreated empty. If the delete fails, the
                                    // exception is ignored and CreateDirectory does nothing on an
                                    // existing folder, so 7-Zip extracts over what remains.
                                    if (ISO_Files > 1)
                                    {
                                        try
                                        {
                                            Directory.Delete("" + Folder_Extract + "", true);
                                        }
                                        catch (IOException)
                                        {
                                        }
                                        catch (UnauthorizedAccessException)
                                        {
                                        }

                                        Directory.CreateDirectory("" + Folder_Extract + "");
                                    }

                                    // Swaps the Open button for the progress display before the
                                    // long-running extraction starts.
                                    Open_Open.Visible = false;
                                    Updates_Download_Progress.Visible = true;

                                    Node = Language.GetElementsByTagName("OpenFolderISO");
                                    for (int e = 0; e < Node.Count; ++e)
                                    {
                                        if (Node.Item(e).Attributes.Item(0).Name == "Wait")
                                        {
                                            // The node named Wait supplies the status text, with "
                                            // ..." appended.
                                            ExtractISO_Text.Text = "" + Node.Item(e).Attributes.Item(0).InnerText + " ...";
                                        }
                                    }

                                    ExtractISO_Text.Visible = true;
                                    
                                    Show();
                                    Opacity = 1;
                                    // RunWorkerAsync returns at once and the extraction runs on a
                                    // worker thread. This method ends here, and RunWorkerCompleted
                                    // continues the flow on the UI thread. A second call while the
                                    // worker is still busy throws InvalidOperationException.
                                    bGW_ExtractISO.RunWorkerAsync();
                                }
                                else
                                {
                                    Close();
                                }
                            }

                            //No DON'T REBUILD FOLDER

                            if (Message == System.Windows.Forms.DialogResult.No)
                            {
                                // Answering No skips extraction and judges the existing folder by
                                // the same install.wim / install.esd rules as the Folder branch.
                                if (File.Exists("" + Folder_Extract + "\\sources\\install.wim") == Yes)
                                {
                                    Open_Open.Visible = false;
                                    ExtractISO_Check.Checked = false;

                                    // The form is hidden while ISO_Edition runs and shown again
                                    // afterwards at full opacity.
                                    Hide();
                                    ISO_Edition();

                                    Show();
                                    Opacity = 1;
                                }
                                else if (File.Exists("" + Folder_Extract + "\\sources\\install.esd") == Yes)
                                {
                                    //MSG ARCHIVE ESD 
                                    Node = Language.GetElementsByTagName("OpenFolderISO");
                                    for (int f = 0; f < Node.Count; ++f)
                                    {
                                        if (Node.Item(f).Attributes.Item(0).Name == "Error07")
                                        {
                                            MessageBox.Show("" + Node.Item(f).Attributes.Item(0).InnerText + "",
                                            "", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                                        }
                                    }
                                    //CLOSE

                                    Close();
                                }
                                else
                                {
                                    //MSG INVALID ISO 
                                    Node = Language.GetElementsByTagName("OpenFolderISO");
                                    for (int g = 0; g < Node.Count; ++g)
                                    {
                                        if (Node.Item(g).Attributes.Item(0).Name == "Error08")
                                        {
                                            MessageBox.Show("" + Node.Item(g).Attributes.Item(0).InnerText + "",
                                            "", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                                        }
                                    }

                                    //CLOSE

                                    Close();
                                }
                            }

                            //MSG Cancel

                            if (Message == System.Windows.Forms.DialogResult.Cancel)
                            {
                                // Cancel hides the progress display and closes the form without
                                // touching the extraction folder.
                                Updates_Download_Progress.Visible = false;

                                Close();

                            }
                        }
                    }
                }
            }
        }

        //--------------------------------------------------------------------------------------------------


        //OPEN BUTTON -------------------------------------------------------------------------------------


        void Open_Open_Click(object sender, EventArgs e)
        {
            // Message is declared outside the node loop so that the answer from the Error01 node
            // stays set for the Yes/No/Cancel checks and for the break at the end of that same
            // iteration.
            DialogResult Message = default(DialogResult);

            int ISO_Files = default(int);
            bool Yes = true;

            XmlNodeList Node;
            XmlDocument Language = null;
            OpenFileDialog ISO = null;
            FolderBrowserDialog Folder = null;

            Node = null;
            ISO = null;

            //LOAD LANGUAGE FILE

            Language = new XmlDocument();
            Language.Load("" + File_Language + "");

            //MSG FOLDER

            if (Mount_Detect.Text == "Folder")
            {
                Folder = new FolderBrowserDialog();
                Folder.SelectedPath = "" + Folder_Extract + "";

                // Cancelling here does nothing, so the form stays open for another attempt.
                if (Folder.ShowDialog() == DialogResult.OK)
                {
                    Folder_Extract = "" + Folder.SelectedPath + "";

                    if (File.Exists("" + Folder_Extract + "\\sources\\install.wim") == Yes)
                    {
                        // A read-only image is reported, but unlike Open_File the form is not
                        // closed.
                        if ((File.GetAttributes("" + Folder_Extract + "\\Sources\\install.wim") &
                                FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            //MSG INVALID ISO 
                            Node = Language.GetElementsByTagName("OpenFolderISO");
                            for (int h = 0; h < Node.Count; ++h)
                            {
                                if (Node.Item(h).Attributes.Item(0).Name == "Error01")
                                {
                                    MessageBox.Show("" + Node.Item(h).Attributes.Item(1).InnerText + "",
                                    "", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                                }
                            }
                        }
                        else
                        {
                            Open_Open.Visible = false;
                            Hide();
                            // ISO_Edition runs while the form is hidden, and the form is shown
                            // again only after it returns.
                            ISO_Edition();

                            Show();
                        }
                    }
                    else if (File.Exists("" + Folder_Extract + "\\sources\\install.esd") == Yes)
                    {
                        //MSG ARCHIVE ESD 
                        Node = Language.GetElementsByTagName("OpenFolderISO");
                        for (int i = 0; i < Node.Count; ++i)
                        {
                            if (Node.Item(i).Attributes.Item(0).Name == "Error07")
                            {
                                // The form stays open after this message, so the user can pick
                                // another source.
                                MessageBox.Show("" + Node.Item(i).Attributes.Item(0).InnerText + "",
                                "", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                            }
                        }
                    }
                    else
                    {
                        //MSG INVALID ISO 
                        Node = Language.GetElementsByTagName("OpenFolderISO");
                        for (int j = 0; j < Node.Count; ++j)
                        {
                            if (Node.Item(j).Attributes.Item(0).Name == "Error01")
                            {
                                MessageBox.Show("" + Node.Item(j).Attributes.Item(0).InnerText + "",
                                "", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                            }
                        }
                    }
                }
            }

            //MSG VIRTUAL DRIVE

            if (Mount_Detect.Text == "ISO")
            {
                ExtractISO_Check.Checked = false;
                // As in Open_File, the extraction path is recomputed from Mount_Extract.Text,
                // replacing any folder chosen earlier.
                Folder_Extract = "" + Mount_Extract.Text + "\\ExtractedByWinReducer";

                // Example: an existing folder with 5 files gives ISO_Files 5, while a missing
                // folder is created and leaves ISO_Files at 0. In both cases ExtractISO_Check ends
                // up checked.
                if (Directory.Exists("" + Folder_Extract + "") == true)
                {
                    ExtractISO_Check.Checked = true;
                    ISO_Files = Directory.GetFiles("" + Folder_Extract + "", "*.*", SearchOption.AllDirectories).Length;

                }
                else
                {
                    Directory.CreateDirectory("" + Folder_Extract + "");

                    ExtractISO_Check.Checked = true;
                }
                if (ExtractISO_Check.Checked == Yes)
                {
                    MessageBox.Show("0");
                    //MSG REBUILD FOLDER
                    Node = Language.GetElementsByTagName("OpenFolderISO");
                    // For nodes before the Error01 node, Message is still None, so none of the
                    // branches below fire and the loop moves on. At the Error01 node the question
                    // is asked, the chosen branch runs, and the break ends the loop.
                    for (int k = 0; k < Node.Count; ++k)
                    {
                        if (Node.Item(k).Attributes.Item(0).Name == "Error01")
                        {
                            Message = MessageBox.Show(""
                            + Node.Item(k).Attributes.Item(2).InnerText + "", "",
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Stop);

                        }

                        //YES ENABLE REBUILD FOLDER

                        if (Message == System.Windows.Forms.DialogResult.Yes)
                        {
                            // On Yes, the image dialog opens in Folder_ISO. Cancelling it leaves
                            // the form as it is, with the Open button still visible.
                            ISO = new OpenFileDialog();
                            ISO.InitialDirectory = "" + Folder_ISO + "";
                            ISO.Filter = "ISO|*.iso";
                            if (ISO.ShowDialog() == DialogResult.OK)
                            {
                                ISO_Name = "" + ISO.FileName + "";

                                // The folder is only cleared when it held more than one file;
                                // delete failures are ignored and the folder is recreated or
                                // reused.
                                if (ISO_Files > 1)
                                {
                                    try
                                    {
                                        Directory.Delete("" + Folder_Extract + "", true);
                                    }
                                    catch (IOException)
                                    {
                                    }
                                    catch (UnauthorizedAccessException)
                                    {
                                    }

                                    Directory.CreateDirectory("" + Folder_Extract + "");
                                }

                                // Hides the Open button and shows progress while 7z.exe runs in
                                // the background.
                                Open_Open.Visible = false;
                                Updates_Download_Progress.Visible = true;

                                Node = Language.GetElementsByTagName("OpenFolderISO");
                                for (int l = 0; l < Node.Count; ++l)
                                {
                                    if (Node.Item(l).Attributes.Item(0).Name == "Wait")
                                    {
                                        ExtractISO_Text.Text = "" + Node.Item(l).Attributes.Item(0).InnerText + " ...";
                                    }
                                }

                                ExtractISO_Text.Visible = true;
                                // The form is already on screen when its button is clicked, so the
                                // worker starts without calling Show.
                                bGW_ExtractISO.RunWorkerAsync();
                            }
                        }

                        //No DON'T REBUILD FOLDER

                        if (Message == System.Windows.Forms.DialogResult.No)
                        {
                            MessageBox.Show("1");
                            // The existing extraction is reused only if it holds an install.wim,
                            // and ExtractISO_Check is cleared before ISO_Edition takes over.
                            if (File.Exists("" + Folder_Extract + "\\sources\\install.wim") == Yes)
                            {
                                MessageBox.Show("2");
                                Open_Open.Visible = false;
                                ExtractISO_Check.Checked = false;

                                Hide();
                                ISO_Edition();

                                Show();
                            }
                            else if (File.Exists("" + Folder_Extract + "\\sources\\install.esd") == Yes)
                            {
                                MessageBox.Show("3");
                                //MSG ARCHIVE ESD 
                                Node = Language.GetElementsByTagName("OpenFolderISO");
                                // Reports an install.esd with the Error07 text and leaves the form
                                // open.
                                for (int m = 0; m < Node.Count; ++m)
                                {
                                    if (Node.Item(m).Attributes.Item(0).Name == "Error07")
                                    {
                                        MessageBox.Show("" + Node.Item(m).Attributes.Item(0).InnerText + "",
                                        "", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                                    }
                                }
                            }
                            else if (File.Exists("" + Folder_Extract + "\\sources\\install.wim") == false)
                            {
                                MessageBox.Show("4");
                                //MSG INVALID ISO 
                                Node = Language.GetElementsByTagName("OpenFolderISO");
                                for (int n = 0; n < Node.Count; ++n)
                                {
                                    // Neither image file was found, so the Error01 text is shown.
                                    if (Node.Item(n).Attributes.Item(0).Name == "Error01")
                                    {
                                        MessageBox.Show("" + Node.Item(n).Attributes.Item(0).InnerText + "",
                                        "", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                                    }
                                }
                            }
                        }

                        //MSG Cancel

                        if (Message == System.Windows.Forms.DialogResult.Cancel)
                        {
                            //ENABLE BUTTON
                            Open_Open.Visible = true;

                            // On Cancel the Open button comes back and the progress display is
                            // hidden, leaving the form ready for another try.
                            Updates_Download_Progress.Visible = false;
                        }

                        // Any answer from the question ends the scan, so later OpenFolderISO nodes
                        // cannot repeat the dialog.
                        if (Message != DialogResult.None)
                        {
                            break;
                        }
                    }
                }
            }
        }

        //--------------------------------------------------------------------------------------------------

        //EXTRACT PROCESS-----------------------------------------------------------------------------------

        void bGW_ExtractISO_DoWork(object sender, DoWorkEventArgs e)
        {
            Process Process_CMD = null;
            // BGW holds "1" while the extraction runs and is set back to "0" once 7z.exe has
            // exited.
            BGW = "1";

            Process_CMD = new Process();
            // 7z.exe is expected in the Folder_Apps folder. Start throws if it is not there.
            Process_CMD.StartInfo.FileName = "" + Folder_Apps + "\\7z.exe";
            // UseShellExecute must be false for CreateNoWindow to take effect, so the archiver
            // runs without a console window.
            Process_CMD.StartInfo.UseShellExecute = false;
            Process_CMD.StartInfo.CreateNoWindow = true;

            // The x command extracts with full paths, -o must be followed directly by the output
            // folder, and -r recurses. Both paths are quoted so that spaces survive. Example:
            // ISO_Name C:\img\a.iso and Folder_Extract D:\out give x "C:\img\a.iso" -o"D:\out" -r.
            Process_CMD.StartInfo.Arguments = "x \"" + ISO_Name + "\" -o\"" + Folder_Extract + "\" -r";
            Process_CMD.Start();
            // WaitForExit blocks only the worker thread. The exit code is not read here; the
            // result is judged by the files present afterwards.
            Process_CMD.WaitForExit();
            Process_CMD.Close();

            BGW = "0";
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns, and judges the extraction only by which
        /// image file now exists under Folder_Extract.
        /// </summary>
        void bGW_ExtractISO_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            XmlNodeList Node = null;
            int a, b;
            XmlDocument Language = null;

            Node = null;

            //LOAD LANGUAGE FILE

            Language = new XmlDocument();
            // The language file is loaded again here because the handler runs separately from the
            // method that started the worker.
            Language.Load("" + File_Language + "");
            //MSG FOLDER
            if (File.Exists("" + Folder_Extract + "\\sources\\install.wim"))
            {
                // The wait text is hidden, and the form is hidden while ISO_Edition works on the
                // extracted install.wim, then shown again.
                ExtractISO_Text.Visible = false;
                Hide();
                ISO_Edition();

                Show();
                
            }
            else if (File.Exists("" + Folder_Extract + "\\sources\\install.esd"))
            {
                //MSG ARCHIVE ESD 
                Node = Language.GetElementsByTagName("OpenFolderISO");
                for (a = 0; a < Node.Count; ++a)
                {
                    if (Node.Item(a).Attributes.Item(0).Name == "Error07")
                    {
                        // An extracted install.esd cannot be edited, so the Error07 text is shown
                        // and the form stays as it is.
                        MessageBox.Show("" + Node.Item(a).Attributes.Item(0).InnerText + "",
                        "", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    }
                }
            }
            else
            {
                //MSG INVALID ISO 
                Node = Language.GetElementsByTagName("OpenFolderISO");
                for (b = 0; b < Node.Count; ++b)
                {
                    if (Node.Item(b).Attributes.Item(0).Name == "Error01")
                    {
                        // No image file was produced, for example when the chosen ISO held no
                        // sources folder, so the Error01 text is shown.
                        MessageBox.Show("" + Node.Item(b).Attributes.Item(0).InnerText + "",
                        "", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    }
                }
            }
        }
    }
}
//--------------------------------------------------------------------------------------------------
