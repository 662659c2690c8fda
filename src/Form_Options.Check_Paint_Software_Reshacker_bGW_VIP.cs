/*
 * Draws the options form's custom on/off switches and runs the background download of external
 * tools. Each Paint handler draws an ON or OFF picture over its check box, taking the picture
 * paths from two text boxes. While a box is checked, its handler also unchecks it when the folder
 * or tool files it stands for are missing from disk. bGW_VIP_DoWork downloads into Folder_Apps
 * each tool whose text box does not yet hold its marker word and logs each failure.
 * bGW_VIP_RunWorkerCompleted then checks which files arrived, records their paths in BelraTro.xml,
 * writes the marker word into every requested text box and re-enables the form; both handlers test
 * the same text boxes, so the completion step matches the download step only while those boxes
 * stay unchanged in between.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Net;

namespace BelraTro
{
	public partial class Form_Options : Form
	{
        #region Folders

        /// <summary>
        /// Draws the switch picture at 72 by 50 pixels from the control's top-left corner, using
        /// the ON image path when checked and the OFF image path otherwise. If the chosen picture
        /// file does not exist, nothing is drawn over the control. While checked, it also tests
        /// that Folder_Apps exists and unchecks the box if not, so the switch cannot stay on for a
        /// missing folder. The ON picture has already been drawn for this paint, so the unchecked
        /// look only appears on a later paint.
        /// </summary>
        private void Options_Folders_Software_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Options_Folders_Software_Check.Checked == true)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    // The using block disposes the Image right after drawing. Image.FromFile keeps
                    // the file open until disposal, so this releases the picture file and its
                    // memory on every paint instead of holding them.
                    using (Image img = Image.FromFile("" + Options_Folders_ON.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }

                // The test runs on every paint, so a folder deleted while the form is open turns
                // the switch off the next time the control is redrawn.
                if (!Directory.Exists("" + Folder_Apps + ""))
                {
                    Options_Folders_Software_Check.Checked = false;
                }
            }
            else
            {
                // An unchecked box is never re-checked here, even if the folder reappears; only
                // other code can turn the switch back on.
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_OFF.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }
            }
        }

        /// <summary>
        /// Works like the software folder switch, but checks that Folder_Themes exists before
        /// letting the box stay checked.
        /// </summary>
        private void Options_Folders_Themes_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Options_Folders_Themes_Check.Checked == true)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_ON.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }

                if (!Directory.Exists("" + Folder_Themes + ""))
                {
                    Options_Folders_Themes_Check.Checked = false;
                }
            }
            else
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_OFF.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }
            }
        }

        /// <summary>
        /// Works like the software folder switch, but checks that Folder_Work exists before letting
        /// the box stay checked.
        /// </summary>
        private void Options_Folders_Work_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Options_Folders_Work_Check.Checked == true)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_ON.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }

                if (!Directory.Exists("" + Folder_Work + ""))
                {
                    Options_Folders_Work_Check.Checked = false;
                }
            }
            else
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_OFF.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }
            }
        }

        /// <summary>
        /// Works like the software folder switch, but checks that Folder_Extract exists before
        /// letting the box stay checked.
        /// </summary>
        private void Options_Folders_Extract_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Options_Folders_Extract_Check.Checked == true)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_ON.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }

                if (!Directory.Exists("" + Folder_Extract + ""))
                {
                    Options_Folders_Extract_Check.Checked = false;
                }
            }
            else
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_OFF.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }
            }
        }

        /// <summary>
        /// Works like the software folder switch, but checks that Folder_Integrate exists before
        /// letting the box stay checked.
        /// </summary>
        private void Options_Folders_Integrate_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Options_Folders_Integrate_Check.Checked == true)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_ON.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }

                if (!Directory.Exists("" + Folder_Integrate + ""))
                {
                    Options_Folders_Integrate_Check.Checked = false;
                }
            }
            else
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_OFF.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }
            }
        }

        /// <summary>
        /// Works like the software folder switch, but checks that Folder_ISO exists before letting
        /// the box stay checked.
        /// </summary>
        private void Options_Folders_ISO_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Options_Folders_ISO_Check.Checked == true)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_ON.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }

                if (!Directory.Exists("" + Folder_ISO + ""))
                {
                    Options_Folders_ISO_Check.Checked = false;
                }
            }
            else
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_OFF.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }
            }
        }

        /// <summary>
        /// Works like the software folder switch, but checks that Folder_Mount exists before
        /// letting the box stay checked.
        /// </summary>
        private void Options_Folders_Mount_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Options_Folders_Mount_Check.Checked == true)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_ON.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }

                if (!Directory.Exists("" + Folder_Mount + ""))
                {
                    Options_Folders_Mount_Check.Checked = false;
                }
            }
            else
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_OFF.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }
            }
        }
        #endregion

        #region External_Soft
        
        /// <summary>
        /// Uses the same ON/OFF pictures as the folder switches, but tests for files inside
        /// Folder_Apps instead of a folder.
        /// </summary>
        private void Options_ExternalSoft_Zip_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Options_ExternalSoft_Zip_Check.Checked == true)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_ON.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }

                // Both 7z.exe and 7z.dll must be present; if either is missing the switch is
                // unchecked, so a folder holding only the executable still ends up OFF.
                if (!File.Exists("" + Folder_Apps + "\\7z.exe") || !File.Exists("" + Folder_Apps + "\\7z.dll"))
                {
                    Options_ExternalSoft_Zip_Check.Checked = false;
                }
            }
            else
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_OFF.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }
            }
        }

        /// <summary>
        /// Stays checked only while ImageX.exe exists in Folder_Apps; the name is built with a
        /// backslash, so Folder_Apps is expected without a trailing one.
        /// </summary>
        private void Options_ExternalSoft_ImageX_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Options_ExternalSoft_ImageX_Check.Checked == true)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_ON.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }

                if (!File.Exists("" + Folder_Apps + "\\ImageX.exe") )
                {
                    Options_ExternalSoft_ImageX_Check.Checked = false;
                }
            }
            else
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_OFF.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }
            }
        }

        /// <summary>
        /// Stays checked only while oscdimg.exe exists in Folder_Apps.
        /// </summary>
        private void Options_ExternalSoft_oscdimg_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Options_ExternalSoft_oscdimg_Check.Checked == true)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_ON.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }

                if (!File.Exists("" + Folder_Apps + "\\oscdimg.exe"))
                {
                    Options_ExternalSoft_oscdimg_Check.Checked = false;
                }
            }
            else
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_OFF.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }
            }
        }

        /// <summary>
        /// Stays checked only while SetACL.exe exists in Folder_Apps.
        /// </summary>
        private void Options_ExternalSoft_Setacl_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Options_ExternalSoft_Setacl_Check.Checked == true)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_ON.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }

                if (!File.Exists("" + Folder_Apps + "\\SetACL.exe"))
                {
                    Options_ExternalSoft_Setacl_Check.Checked = false;
                }
            }
            else
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_OFF.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }
            }
        }
        
        /// <summary>
        /// Stays checked only while ResHacker.exe exists in Folder_Apps.
        /// </summary>
        private void Options_ExternalSoft_Reshacker_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Options_ExternalSoft_Reshacker_Check.Checked == true)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_ON.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }

                if (!File.Exists("" + Folder_Apps + "\\ResHacker.exe"))
                {
                    Options_ExternalSoft_Reshacker_Check.Checked = false;
                }
            }
            else
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile("" + Options_Folders_OFF.Text + "")) { e.Graphics.DrawImage(img, 0, 0, 72, 50); }
                }
            }
        }
        #endregion
        




        #region BackgroundW_VIP



        /// <summary>
        /// Runs on the background worker and downloads, one at a time, every tool whose text box
        /// does not hold its marker word, in the order 7z, ImageX, oscdimg, ResHacker, SetACL. A
        /// box that already holds the marker counts as done and is skipped. Each tool has its own
        /// try block, so one failed download does not stop the next. Nothing is placed in e.Result;
        /// the completion handler judges success only by looking for the files on disk.
        /// </summary>
        private void bGW_VIP_DoWork(object sender, DoWorkEventArgs e)
        {
            // One WebClient serves every download in this method. DownloadFile blocks until the
            // file is written or an exception is thrown, so the tools are fetched strictly one
            // after another.
            WebClient client = new WebClient();

            #region 1 ==> Download the softwares

            #region 7z (7-Zip)
            // The comparison is exact and case-sensitive, so any other text, including an empty
            // box or "7Zip", starts the download.
            if (Options_ExternalSoft_Zip_Text.Text != "7zip")
            {
                try
                {
                    // Both files are written into Folder_Apps, replacing any file of the same
                    // name. If this first call throws, the DLL call below is never made and the
                    // single catch handles both.
                    client.DownloadFile("http://www.toolhost.example/uploads/7z_x32.exe", "" + Folder_Apps + "\\7z.exe");
                    client.DownloadFile("http://www.toolhost.example/uploads/7z_x32.dll", "" + Folder_Apps + "\\7z.dll");
                }
                catch (Exception f)
                {
                    string Error = "" + f.Message + "";

                    XmlDocument xmlFile_Errors = new XmlDocument();
                    // On failure, the language file is loaded again to find the error text to
                    // show.
                    xmlFile_Errors.Load("" + File_Language + "");
                    XmlNodeList nodeList_Errors = xmlFile_Errors.GetElementsByTagName("Update");

                    // Only the first attribute of each Update element is examined. Each element
                    // whose first attribute is named Error gets its own message box with that
                    // attribute's text. If none match, no box appears and only the log line is
                    // written.
                    for (int i = 0; i < nodeList_Errors.Count; i++)
                    {
                        if (nodeList_Errors.Item(i).Attributes.Item(0).Name.ToString() == "Error")
                        {
                            MessageBox.Show("" + nodeList_Errors.Item(i).Attributes.Item(0).InnerText.ToString() + "", "Lifetime VIP Edition", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    
                    // File.AppendText creates BelraTro.log if it is missing and adds to its end.
                    // The path is relative, so the log lands in the process's current working
                    // directory.
                    using (StreamWriter log = File.AppendText("BelraTro.log"))
                    {
                        log.WriteLine("ERROR : Lifetime VIP Edition ==> Unable to Download \"7z.exe\" or \"7z.dll\" from server, try again later ...");
                        log.Flush();
                        log.Close();
                    }
                }
            }
            #endregion

            #region ImageX
            // Same download-and-report pattern as 7z, for the single file ImageX.exe; it is
            // skipped when the box holds exactly "ImageX".
            if (Options_ExternalSoft_ImageX_Text.Text != "ImageX")
            {
                try
                {
                    client.DownloadFile("http://www.toolhost.example/uploads/ImageX_x32.exe", "" + Folder_Apps + "\\ImageX.exe");
                }
                catch (Exception f)
                {
                    string Error = "" + f.Message + "";

                    XmlDocument xmlFile_Errors = new XmlDocument();
                    xmlFile_Errors.Load("" + File_Language + "");
                    XmlNodeList nodeList_Errors = xmlFile_Errors.GetElementsByTagName("Update");

                    for (int i = 0; i < nodeList_Errors.Count; i++)
                    {
                        if (nodeList_Errors.Item(i).Attributes.Item(0).Name.ToString() == "Error")
                        {
                            MessageBox.Show("" + nodeList_Errors.Item(i).Attributes.Item(0).InnerText.ToString() + "", "Lifetime VIP Edition", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    using (StreamWriter log = File.AppendText("BelraTro.log"))
                    {
                        log.WriteLine("ERROR : Lifetime VIP Edition ==> Unable to Download \"ImageX.exe\" from server, try again later ...");
                        log.Flush();
                        log.Close();
                    }
                }
            }
            #endregion

            #region Oscdimg
            // Same pattern for oscdimg.exe; it is skipped when the box holds exactly "oscdimg".
            if (Options_ExternalSoft_oscdimg_Text.Text != "oscdimg")
            {
                try
                {
                    client.DownloadFile("http://www.toolhost.example/uploads/oscdimg_x32.exe", "" + Folder_Apps + "\\oscdimg.exe");
                }
                catch (Exception f)
                {
                    string Error = "" + f.Message + "";

                    XmlDocument xmlFile_Errors = new XmlDocument();
                    xmlFile_Errors.Load("" + File_Language + "");
                    XmlNodeList nodeList_Errors = xmlFile_Errors.GetElementsByTagName("Update");

                    for (int i = 0; i < nodeList_Errors.Count; i++)
                    {
                        if (nodeList_Errors.Item(i).Attributes.Item(0).Name.ToString() == "Error")
                        {
                            MessageBox.Show("" + nodeList_Errors.Item(i).Attributes.Item(0).InnerText.ToString() + "", "Lifetime VIP Edition", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    using (StreamWriter log = File.AppendText("BelraTro.log"))
                    {
                        log.WriteLine("ERROR : Lifetime VIP Edition ==> Unable to Download \"oscdimg.exe\" from server, try again later ...");
                        log.Flush();
                        log.Close();
                    }
                }
            }
            #endregion

            #region ResHacker
            // Same pattern for ResHacker.exe; it is skipped when the box holds exactly
            // "ResHacker".
            if (Options_ExternalSoft_Reshacker_Text.Text != "ResHacker")
            {
                try
                {
                    client.DownloadFile("http://www.toolhost.example/uploads/reshacker.exe", "" + Folder_Apps + "\\ResHacker.exe");
                }
                catch (Exception f)
                {
                    string Error = "" + f.Message + "";

                    XmlDocument xmlFile_Errors = new XmlDocument();
                    xmlFile_Errors.Load("" + File_Language + "");
                    XmlNodeList nodeList_Errors = xmlFile_Errors.GetElementsByTagName("Update");

                    for (int i = 0; i < nodeList_Errors.Count; i++)
                    {
                        if (nodeList_Errors.Item(i).Attributes.Item(0).Name.ToString() == "Error")
                        {
                            MessageBox.Show("" + nodeList_Errors.Item(i).Attributes.Item(0).InnerText.ToString() + "", "Lifetime VIP Edition", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    using (StreamWriter log = File.AppendText("BelraTro.log"))
                    {
                        log.WriteLine("ERROR : Lifetime VIP Edition ==> Unable to Download \"ResHacker.exe\" from server, try again later ...");
                        log.Flush();
                        log.Close();
                    }
                }
            }
            #endregion

            #region SetACL
            // Same pattern for SetACL.exe, the last tool tried; it is skipped when the box holds
            // exactly "SetACL".
            if (Options_ExternalSoft_Setacl_Text.Text != "SetACL")
            {
                try
                {
                    client.DownloadFile("http://www.toolhost.example/uploads/setacl_x32.exe", "" + Folder_Apps + "\\SetACL.exe");
                }
                catch (Exception f)
                {
                    string Error = "" + f.Message + "";

                    XmlDocument xmlFile_Errors = new XmlDocument();
                    xmlFile_Errors.Load("" + File_Language + "");
                    XmlNodeList nodeList_Errors = xmlFile_Errors.GetElementsByTagName("Update");

                    for (int i = 0; i < nodeList_Errors.Count; i++)
                    {
                        if (nodeList_Errors.Item(i).Attributes.Item(0).Name.ToString() == "Error")
                        {
                            MessageBox.Show("" + nodeList_Errors.Item(i).Attributes.Item(0).InnerText.ToString() + "", "Lifetime VIP Edition", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    using (StreamWriter log = File.AppendText("BelraTro.log"))
                    {
                        log.WriteLine("ERROR : Lifetime VIP Edition ==> Unable to Download \"SetACL.exe\" from server, try again later ...");
                        log.Flush();
                        log.Close();
                    }
                }
            }
            #endregion
            #endregion

        }
        






        /// <summary>
        /// Runs after the worker finishes. It re-tests the same text boxes as the download step, so
        /// it handles the same tools. For each one it decides success only by whether the files now
        /// exist in Folder_Apps, so a copy left there from before also counts as downloaded. Tools
        /// are handled in the order 7z, ImageX, oscdimg, SetACL, ResHacker.
        /// </summary>
        private void bGW_VIP_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            #region 2 ==> Update the settings

            XmlDocument xmlFile = new XmlDocument();
            // The language file is loaded once here and shared by all five completion-message
            // lookups below.
            xmlFile.Load("" + File_Language + "");

            XmlNodeList nodeList;
            
            #region 1 ==> 7-Zip
            if (Options_ExternalSoft_Zip_Text.Text != "7zip")
            {
                // Both files must exist, matching the 7z switch's Paint check, before the path is
                // recorded and the box checked.
                if (File.Exists("" + Folder_Apps + "\\7z.exe") && File.Exists("" + Folder_Apps + "\\7z.dll"))
                {
                    nodeList = xmlFile.GetElementsByTagName("Update");

                    // Shows one information box for each Update element whose first attribute is
                    // named Complete. Three successful tools therefore show this message three
                    // times, once per tool.
                    for (int i = 0; i < nodeList.Count; i++)
                    {
                        if (nodeList.Item(i).Attributes.Item(0).Name.ToString() == "Complete")
                        {
                            MessageBox.Show("" + nodeList.Item(i).Attributes.Item(0).InnerText.ToString() + "", "Lifetime VIP Edition", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                
                    XmlDocument xmlFile_XMLoptions = new XmlDocument();
                    // BelraTro.xml is reloaded from disk for each tool, so the paths saved by
                    // earlier blocks in this method are kept when this block saves.
                    xmlFile_XMLoptions.Load("BelraTro.xml");

                    XmlNodeList nodeList_XMLoptions;

                    nodeList_XMLoptions = xmlFile_XMLoptions.GetElementsByTagName("_7zip");

                    // Every _7zip element receives the full path of 7z.exe. If the file has no
                    // such element, nothing is changed or saved.
                    for (int i = 0; i < nodeList_XMLoptions.Count; i++)
                    {
                        nodeList_XMLoptions.Item(i).InnerText = "" + Folder_Apps + "\\7z.exe";
                        xmlFile_XMLoptions.Save("BelraTro.xml");
                    }

                    // Writing the marker word makes later worker runs skip this tool, and checking
                    // the box turns its switch ON.
                    Options_ExternalSoft_Zip_Text.Text = "7zip";

                    Options_ExternalSoft_Zip_Check.Checked = true;
                }
                else
                {
                    // The marker word is written even when the files are missing, so the next run
                    // does not retry this tool; only the unchecked switch shows the failure.
                    Options_ExternalSoft_Zip_Text.Text = "7zip";

                    Options_ExternalSoft_Zip_Check.Checked = false;
                }
            }
            #endregion

            #region 2 ==> ImageX
            // Same completion steps as 7z, recording the ImageX.exe path in every ImageX element
            // of BelraTro.xml.
            if (Options_ExternalSoft_ImageX_Text.Text != "ImageX")
            {
                if (File.Exists("" + Folder_Apps + "\\ImageX.exe"))
                {
                    nodeList = xmlFile.GetElementsByTagName("Update");

                    for (int i = 0; i < nodeList.Count; i++)
                    {
                        if (nodeList.Item(i).Attributes.Item(0).Name.ToString() == "Complete")
                        {
                            MessageBox.Show("" + nodeList.Item(i).Attributes.Item(0).InnerText.ToString() + "", "Lifetime VIP Edition", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                    XmlDocument xmlFile_XMLoptions = new XmlDocument();
                    xmlFile_XMLoptions.Load("BelraTro.xml");

                    XmlNodeList nodeList_XMLoptions;

                    nodeList_XMLoptions = xmlFile_XMLoptions.GetElementsByTagName("ImageX");

                    for (int i = 0; i < nodeList_XMLoptions.Count; i++)
                    {
                        nodeList_XMLoptions.Item(i).InnerText = "" + Folder_Apps + "\\ImageX.exe";
                        xmlFile_XMLoptions.Save("BelraTro.xml");
                    }

                    Options_ExternalSoft_ImageX_Text.Text = "ImageX";

                    Options_ExternalSoft_ImageX_Check.Checked = true;
                }
                else
                {
                    Options_ExternalSoft_ImageX_Text.Text = "ImageX";

                    Options_ExternalSoft_ImageX_Check.Checked = false;
                }
            }
            #endregion

            #region 3 ==> oscdimg
            // Same completion steps, recording the oscdimg.exe path in every oscdimg element.
            if (Options_ExternalSoft_oscdimg_Text.Text != "oscdimg")
            {
                if (File.Exists("" + Folder_Apps + "\\oscdimg.exe"))
                {
                    nodeList = xmlFile.GetElementsByTagName("Update");

                    for (int i = 0; i < nodeList.Count; i++)
                    {
                        if (nodeList.Item(i).Attributes.Item(0).Name.ToString() == "Complete")
                        {
                            MessageBox.Show("" + nodeList.Item(i).Attributes.Item(0).InnerText.ToString() + "", "Lifetime VIP Edition", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    

                    XmlDocument xmlFile_XMLoptions = new XmlDocument();
                    xmlFile_XMLoptions.Load("BelraTro.xml");

                    XmlNodeList nodeList_XMLoptions;

                    nodeList_XMLoptions = xmlFile_XMLoptions.GetElementsByTagName("oscdimg");

                    for (int i = 0; i < nodeList_XMLoptions.Count; i++)
                    {
                        nodeList_XMLoptions.Item(i).InnerText = "" + Folder_Apps + "\\oscdimg.exe";
                        xmlFile_XMLoptions.Save("BelraTro.xml");
                    }

                    Options_ExternalSoft_oscdimg_Text.Text = "oscdimg";

                    Options_ExternalSoft_oscdimg_Check.Checked = true;
                }
                else
                {
                    Options_ExternalSoft_oscdimg_Text.Text = "oscdimg";

                    Options_ExternalSoft_oscdimg_Check.Checked = false;
                }
            }
            #endregion

            #region 4 ==> Setacl
            // Same completion steps, recording the SetACL.exe path in every SetACL element.
            if (Options_ExternalSoft_Setacl_Text.Text != "SetACL")
            {
                if (File.Exists("" + Folder_Apps + "\\SetACL.exe"))
                {
                    nodeList = xmlFile.GetElementsByTagName("Update");

                    for (int i = 0; i < nodeList.Count; i++)
                    {
                        if (nodeList.Item(i).Attributes.Item(0).Name.ToString() == "Complete")
                        {
                            MessageBox.Show("" + nodeList.Item(i).Attributes.Item(0).InnerText.ToString() + "", "Lifetime VIP Edition", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                    XmlDocument xmlFile_XMLoptions = new XmlDocument();
                    xmlFile_XMLoptions.Load("BelraTro.xml");

                    XmlNodeList nodeList_XMLoptions;

                    nodeList_XMLoptions = xmlFile_XMLoptions.GetElementsByTagName("SetACL");

                    for (int i = 0; i < nodeList_XMLoptions.Count; i++)
                    {
                        nodeList_XMLoptions.Item(i).InnerText = "" + Folder_Apps + "\\SetACL.exe";
                        xmlFile_XMLoptions.Save("BelraTro.xml");
                    }

                    Options_ExternalSoft_Setacl_Text.Text = "SetACL";

                    Options_ExternalSoft_Setacl_Check.Checked = true;
                }
                else
                {
                    Options_ExternalSoft_Setacl_Text.Text = "SetACL";

                    Options_ExternalSoft_Setacl_Check.Checked = false;
                }
            }
            #endregion

            #region 5 ==> Reshacker
            // Same completion steps, recording the ResHacker.exe path in every ResHacker element.
            if (Options_ExternalSoft_Reshacker_Text.Text != "ResHacker")
            {
                if (File.Exists("" + Folder_Apps + "\\ResHacker.exe"))
                {
                    nodeList = xmlFile.GetElementsByTagName("Update");

                    for (int i = 0; i < nodeList.Count; i++)
                    {
                        if (nodeList.Item(i).Attributes.Item(0).Name.ToString() == "Complete")
                        {
                            MessageBox.Show("" + nodeList.Item(i).Attributes.Item(0).InnerText.ToString() + "", "Lifetime VIP Edition", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                    XmlDocument xmlFile_XMLoptions = new XmlDocument();
                    xmlFile_XMLoptions.Load("BelraTro.xml");

                    XmlNodeList nodeList_XMLoptions;

                    nodeList_XMLoptions = xmlFile_XMLoptions.GetElementsByTagName("ResHacker");

                    for (int i = 0; i < nodeList_XMLoptions.Count; i++)
                    {
                        nodeList_XMLoptions.Item(i).InnerText = "" + Folder_Apps + "\\ResHacker.exe";
                        xmlFile_XMLoptions.Save("BelraTro.xml");
                    }

                    Options_ExternalSoft_Reshacker_Text.Text = "ResHacker";

                    Options_ExternalSoft_Reshacker_Check.Checked = true;
                }
                else
                {
                    Options_ExternalSoft_Reshacker_Text.Text = "ResHacker";

                    Options_ExternalSoft_Reshacker_Check.Checked = false;
                }
            }
            #endregion

            #endregion
            

            // Runs only after all five tool blocks, so BGW goes back to "0" and the form accepts
            // input again only once every text box and switch has been updated.
            BGW = "0";

            Enabled = true;
        }
        #endregion


        // FUNCTIONS
        #region 
        private void Themes()
        {

        }
        #endregion

    }
}
