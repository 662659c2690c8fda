/*
 * Event handlers for an options form that record folder and external tool paths in WinReducer.xml
 * and draw checkboxes as ON/OFF images. The mount folder click lets the user pick a folder, writes
 * it into every Mount element and ticks its check. Each tool's CheckedChanged handler writes the
 * tool's path under Folder_Apps when the box is ticked and the file exists. Each tool's text click
 * either starts the bGW_VIP background worker with the form disabled when the tool is missing, or
 * records the path and ticks the box. The Paint handlers draw an image whose path is held in the
 * text of Options_Folders_ON or Options_Folders_OFF, and the folder ones untick themselves when
 * their folder is gone.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Media;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Options : Form
    {
        /// <summary>
        /// Lets the user choose the mount folder and saves it as the text of every Mount element in
        /// WinReducer.xml. There is no try block here, so an exception from loading or saving the
        /// XML leaves this click handler.
        /// </summary>
        private void Options_Folders_Mount_Text_Click(object sender, EventArgs e)
        {
            XmlDocument _xD; XmlNodeList _xNL; FolderBrowserDialog _fBd = null; _xD=null; _xNL=null;
            // Only acts while the check is unticked. Once a valid folder has been chosen and the
            // check ticked, further clicks do nothing until something else clears it.
            if (Options_Folders_Mount_Check.Checked == false)
            {
                // The dialog opens at the current working directory. WinReducer.xml is a relative
                // path, so it is resolved against that same directory.
                _fBd = new FolderBrowserDialog(); _fBd.SelectedPath = Directory.GetCurrentDirectory();
                if (_fBd.ShowDialog() == DialogResult.OK)
                {
                    _xD = new XmlDocument(); _xD.Load("WinReducer.xml");
                    _xNL = _xD.GetElementsByTagName("Mount");
                    for (int i = 0; i < _xNL.Count; i++)
                    {
                        // The file is saved once per Mount element, so two elements mean two
                        // saves. Folder_Mount ends up holding the last element's text, which is
                        // the selected path. If there are no Mount elements, neither the file nor
                        // Folder_Mount changes.
                        _xNL.Item(i).InnerText = "" + _fBd.SelectedPath + ""; _xD.Save("WinReducer.xml"); Folder_Mount = "" + _xNL.Item(i).InnerText + "";
                    }

                    // The check is ticked and enabled only when Folder_Mount names an existing
                    // directory. If no Mount element was found, this tests the previous value of
                    // Folder_Mount.
                    if (Directory.Exists("" + Folder_Mount + "") == true)
                    {
                        Options_Folders_Mount_Check.Checked = true; Options_Folders_Mount_Check.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when the box becomes ticked; unticking leaves the XML as it is. Either 7z.exe
        /// or 7z.dll being present is enough, but the stored path always ends in 7z.exe. For
        /// example, a Folder_Apps of C:\W\Apps is stored as C:\W\Apps\7z.exe in every _7zip
        /// element.
        /// </summary>
        private void Options_ExternalSoft_Zip_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Options_ExternalSoft_Zip_Check.Checked == true)
            {
                if (File.Exists("" + Folder_Apps + "\\7z.exe") == true || File.Exists("" + Folder_Apps + "\\7z.dll") == true)
                {
                    XmlDocument _xD = new XmlDocument(); _xD.Load("WinReducer.xml");
                    // WinReducer.xml is saved inside the loop, once for each matching element, and
                    // is not saved at all when there is no _7zip element.
                    XmlNodeList _xNL = _xD.GetElementsByTagName("_7zip");
                    for (int i = 0; i < _xNL.Count; i++)
                    {
                        _xNL.Item(i).InnerText = "" + Folder_Apps + "\\7z.exe";
                        _xD.Save("WinReducer.xml");
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for ImageX: on ticking, and only if Folder_Apps\ImageX.exe exists, that
        /// path is written to every ImageX element and the file is saved.
        /// </summary>
        private void Options_ExternalSoft_ImageX_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Options_ExternalSoft_ImageX_Check.Checked == true)
            {
                if (File.Exists("" + Folder_Apps + "\\ImageX.exe") == true)
                {
                    XmlDocument _xD = new XmlDocument(); _xD.Load("WinReducer.xml");
                    XmlNodeList _xNL = _xD.GetElementsByTagName("ImageX");
                    for (int i = 0; i < _xNL.Count; i++)
                    {
                        _xNL.Item(i).InnerText = "" + Folder_Apps + "\\ImageX.exe";
                        _xD.Save("WinReducer.xml");
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for oscdimg, writing Folder_Apps\oscdimg.exe into every oscdimg element
        /// when the box is ticked and the file exists.
        /// </summary>
        private void Options_ExternalSoft_oscdimg_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Options_ExternalSoft_oscdimg_Check.Checked == true)
            {
                if (File.Exists("" + Folder_Apps + "\\oscdimg.exe") == true)
                {
                    XmlDocument _xD = new XmlDocument(); _xD.Load("WinReducer.xml");
                    XmlNodeList _xNL = _xD.GetElementsByTagName("oscdimg");
                    for (int i = 0; i < _xNL.Count; i++)
                    {
                        _xNL.Item(i).InnerText = "" + Folder_Apps + "\\oscdimg.exe";
                        _xD.Save("WinReducer.xml");
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for SetACL, writing Folder_Apps\SetACL.exe into every SetACL element when
        /// the box is ticked and the file exists.
        /// </summary>
        private void Options_ExternalSoft_Setacl_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Options_ExternalSoft_Setacl_Check.Checked == true)
            {
                if (File.Exists("" + Folder_Apps + "\\SetACL.exe") == true)
                {
                    XmlDocument _xD = new XmlDocument(); _xD.Load("WinReducer.xml");
                    XmlNodeList _xNL = _xD.GetElementsByTagName("SetACL");
                    for (int i = 0; i < _xNL.Count; i++)
                    {
                        _xNL.Item(i).InnerText = "" + Folder_Apps + "\\SetACL.exe";
                        _xD.Save("WinReducer.xml");
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for ResHacker, writing Folder_Apps\ResHacker.exe into every ResHacker
        /// element when the box is ticked and the file exists.
        /// </summary>
        private void Options_ExternalSoft_Reshacker_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Options_ExternalSoft_Reshacker_Check.Checked == true)
            {
                if (File.Exists("" + Folder_Apps + "\\ResHacker.exe") == true)
                {
                    XmlDocument _xD = new XmlDocument(); _xD.Load("WinReducer.xml");
                    XmlNodeList _xNL = _xD.GetElementsByTagName("ResHacker");
                    for (int i = 0; i < _xNL.Count; i++)
                    {
                        _xNL.Item(i).InnerText = "" + Folder_Apps + "\\ResHacker.exe";
                        _xD.Save("WinReducer.xml");
                    }
                }
            }
        }

        /// <summary>
        /// Clicking the 7-Zip text while the box is unticked either starts the background worker or
        /// records the path and ticks the box.
        /// </summary>
        private void Options_ExternalSoft_Zip_Text_Click(object sender, EventArgs e)
        {
            XmlDocument _xD; XmlNodeList _xNL; _xNL = null;
            if (Options_ExternalSoft_Zip_Check.Checked == false)
            {
                // The worker branch is taken when either file is missing. Only 7z.exe present goes
                // here, and so does only 7z.dll present. The else branch runs only when both files
                // exist.
                if (File.Exists("" + Folder_Apps + "\\7z.exe") == false || File.Exists("" + Folder_Apps + "\\7z.dll") == false)
                {
                    try
                    {
                        // BGW is set to "1" before the worker starts. The ImageX, oscdimg, SetACL
                        // and ResHacker handlers set the same value, so BGW alone does not tell
                        // which tool was clicked.
                        BGW = "1"; _xD = new XmlDocument(); _xD.Load("" + File_Language + ""); _xNL = _xD.GetElementsByTagName("Folders");
                        for (int i = 0; i < _xNL.Count; i++)
                        {
                            // Only the first attribute of each Folders element is examined. If an
                            // element has no attributes, Item(0) gives null, and the resulting
                            // exception is caught below. When several elements match, the last
                            // one's text wins.
                            if (_xNL.Item(i).Attributes.Item(0).Name == "Wait")
                            {
                                // Shows the language file's Wait text in the tool's label while
                                // the worker runs.
                                Options_ExternalSoft_Zip_Text.Text = "" + _xNL.Item(i).Attributes.Item(0).InnerText + "";
                            }
                        }

                        // The form is disabled before the worker starts, which stops further
                        // clicks. This handler does not re-enable it. RunWorkerAsync throws if the
                        // worker is already busy, and that exception lands in the catch below.
                        this.Enabled = false; bGW_VIP.RunWorkerAsync();
                    }
                    catch (Exception _e)
                    {
                        string _emsg = ""; _emsg = "" + _e.Message + "";
                        // File.AppendText creates BelraTro.log in the current directory if it does
                        // not exist. Any exception in the try block produces the same fixed line,
                        // including a failure to load the language file.
                        StreamWriter sw = File.AppendText("BelraTro.log");
                        sw.WriteLine("ERROR : Software Detection ==> Unable to download necessary files to install \"7zip\", try again later or let me know ...");
                        sw.Flush();
                        sw.Close();
                    }
                }
                else
                {
                    // Both 7-Zip files exist here, so the path is recorded without the worker.
                    // Setting Checked afterwards raises CheckedChanged, so any handler attached to
                    // it runs too and may write the same value again.
                    XmlDocument _xDFax = new XmlDocument();
                    _xDFax.Load("WinReducer.xml");
                    XmlNodeList _xNLFax = _xDFax.GetElementsByTagName("_7zip");
                    for (int i = 0; i < _xNLFax.Count; i++)
                    {
                        _xNLFax.Item(i).InnerText = "" + Folder_Apps + "\\7z.exe";
                        _xDFax.Save("WinReducer.xml");
                    }
                    Options_ExternalSoft_Zip_Check.Checked = true;
                }
            }
        }

        /// <summary>
        /// Same flow as the 7-Zip text click, but it tests only ImageX.exe and writes into the
        /// ImageX elements.
        /// </summary>
        private void Options_ExternalSoft_ImageX_Text_Click(object sender, EventArgs e)
        {
            XmlDocument _xD; XmlNodeList _xNL; _xNL = null;
            if (Options_ExternalSoft_ImageX_Check.Checked == false)
            {
                if (File.Exists("" + Folder_Apps + "\\ImageX.exe") == false)
                {
                    try
                    {
                        // Sets the same shared BGW value and loads the Wait text from
                        // File_Language, as the other tool clicks do.
                        BGW = "1"; _xD = new XmlDocument(); _xD.Load("" + File_Language + ""); _xNL = _xD.GetElementsByTagName("Folders");
                        for (int i = 0; i < _xNL.Count; i++)
                        {
                            if (_xNL.Item(i).Attributes.Item(0).Name == "Wait")
                            {
                                Options_ExternalSoft_ImageX_Text.Text = "" + _xNL.Item(i).Attributes.Item(0).InnerText + "";
                            }
                        }

                        // Disables the form and starts the same bGW_VIP worker that every tool
                        // click uses.
                        this.Enabled = false; bGW_VIP.RunWorkerAsync();
                    }
                    catch (Exception _e)
                    {
                        string _emsg = ""; _emsg = "" + _e.Message + "";
                        StreamWriter sw = File.AppendText("BelraTro.log");
                        // The logged line names GetWaikTools, not ImageX.
                        sw.WriteLine("ERROR : Software Detection ==> Unable to download necessary files to install \"GetWaikTools\", try again later or let me know ...");
                        sw.Flush();
                        sw.Close();
                    }
                }
                else
                {
                    // ImageX.exe exists, so its path goes into every ImageX element and the box is
                    // ticked.
                    XmlDocument _xDFax = new XmlDocument();
                    _xDFax.Load("WinReducer.xml");
                    XmlNodeList _xNLFax = _xDFax.GetElementsByTagName("ImageX");
                    for (int i = 0; i < _xNLFax.Count; i++)
                    {
                        _xNLFax.Item(i).InnerText = "" + Folder_Apps + "\\ImageX.exe";
                        _xDFax.Save("WinReducer.xml");
                    }
                    Options_ExternalSoft_ImageX_Check.Checked = true;
                }
            }
        }

        /// <summary>
        /// Same flow for oscdimg, testing only oscdimg.exe.
        /// </summary>
        private void Options_ExternalSoft_oscdimg_Text_Click(object sender, EventArgs e)
        {
            XmlDocument _xD; XmlNodeList _xNL; _xNL = null;
            if (Options_ExternalSoft_oscdimg_Check.Checked == false)
            {
                if (File.Exists("" + Folder_Apps + "\\oscdimg.exe") == false)
                {
                    try
                    {
                        // Sets the shared BGW value and shows the Wait text, as the other tool
                        // clicks do.
                        BGW = "1"; _xD = new XmlDocument(); _xD.Load("" + File_Language + ""); _xNL = _xD.GetElementsByTagName("Folders");
                        for (int i = 0; i < _xNL.Count; i++)
                        {
                            if (_xNL.Item(i).Attributes.Item(0).Name == "Wait")
                            {
                                Options_ExternalSoft_oscdimg_Text.Text = "" + _xNL.Item(i).Attributes.Item(0).InnerText + "";
                            }
                        }

                        // Disables the form and starts the same bGW_VIP worker.
                        this.Enabled = false; bGW_VIP.RunWorkerAsync();
                    }
                    catch (Exception _e)
                    {
                        string _emsg = ""; _emsg = "" + _e.Message + "";
                        StreamWriter sw = File.AppendText("BelraTro.log");
                        // The logged line is the same GetWaikTools text that the ImageX handler
                        // writes, so the log does not tell the two apart.
                        sw.WriteLine("ERROR : Software Detection ==> Unable to download necessary files to install \"GetWaikTools\", try again later or let me know ...");
                        sw.Flush();
                        sw.Close();
                    }
                }
                else
                {
                    // oscdimg.exe exists, so its path goes into every oscdimg element and the box
                    // is ticked.
                    XmlDocument _xDFax = new XmlDocument();
                    _xDFax.Load("WinReducer.xml");
                    XmlNodeList _xNLFax = _xDFax.GetElementsByTagName("oscdimg");
                    for (int i = 0; i < _xNLFax.Count; i++)
                    {
                        _xNLFax.Item(i).InnerText = "" + Folder_Apps + "\\oscdimg.exe";
                        _xDFax.Save("WinReducer.xml");
                    }
                    Options_ExternalSoft_oscdimg_Check.Checked = true;
                }
            }
        }

        /// <summary>
        /// Same flow for SetACL, testing only SetACL.exe.
        /// </summary>
        private void Options_ExternalSoft_Setacl_Text_Click(object sender, EventArgs e)
        {
            XmlDocument _xD; XmlNodeList _xNL; _xNL = null;
            if (Options_ExternalSoft_Setacl_Check.Checked == false)
            {
                if (File.Exists("" + Folder_Apps + "\\SetACL.exe") == false)
                {
                    try
                    {
                        // Sets the shared BGW value and shows the Wait text, as the other tool
                        // clicks do.
                        BGW = "1"; _xD = new XmlDocument(); _xD.Load("" + File_Language + ""); _xNL = _xD.GetElementsByTagName("Folders");
                        for (int i = 0; i < _xNL.Count; i++)
                        {
                            if (_xNL.Item(i).Attributes.Item(0).Name == "Wait")
                            {
                                Options_ExternalSoft_Setacl_Text.Text = "" + _xNL.Item(i).Attributes.Item(0).InnerText + "";
                            }
                        }

                        // Disables the form and starts the same bGW_VIP worker.
                        this.Enabled = false; bGW_VIP.RunWorkerAsync();
                    }
                    catch (Exception _e)
                    {
                        string _emsg = ""; _emsg = "" + _e.Message + "";
                        StreamWriter sw = File.AppendText("BelraTro.log");
                        // The fixed log line names SetACL whatever the caught exception was.
                        sw.WriteLine("ERROR : Software Detection ==> Unable to download necessary files to install \"SetACL\", try again later or let me know ...");
                        sw.Flush();
                        sw.Close();
                    }
                }
                else
                {
                    // SetACL.exe exists, so its path goes into every SetACL element and the box is
                    // ticked.
                    XmlDocument _xDFax = new XmlDocument();
                    _xDFax.Load("WinReducer.xml");
                    XmlNodeList _xNLFax = _xDFax.GetElementsByTagName("SetACL");
                    for (int i = 0; i < _xNLFax.Count; i++)
                    {
                        _xNLFax.Item(i).InnerText = "" + Folder_Apps + "\\SetACL.exe";
                        _xDFax.Save("WinReducer.xml");
                    }
                    Options_ExternalSoft_Setacl_Check.Checked = true;
                }
            }
        }

        /// <summary>
        /// Same flow for ResHacker, testing only ResHacker.exe.
        /// </summary>
        private void Options_ExternalSoft_Reshacker_Text_Click(object sender, EventArgs e)
        {
            XmlDocument _xD; XmlNodeList _xNL; _xNL = null;
            if (Options_ExternalSoft_Reshacker_Check.Checked == false)
            {
                if (File.Exists("" + Folder_Apps + "\\ResHacker.exe") == false)
                {
                    try
                    {
                        // Sets the shared BGW value and shows the Wait text, as the other tool
                        // clicks do.
                        BGW = "1"; _xD = new XmlDocument(); _xD.Load("" + File_Language + ""); _xNL = _xD.GetElementsByTagName("Folders");
                        for (int i = 0; i < _xNL.Count; i++)
                        {
                            if (_xNL.Item(i).Attributes.Item(0).Name == "Wait")
                            {
                                Options_ExternalSoft_Reshacker_Text.Text = "" + _xNL.Item(i).Attributes.Item(0).InnerText + "";
                            }
                        }

                        // Disables the form and starts the same bGW_VIP worker.
                        this.Enabled = false; bGW_VIP.RunWorkerAsync();
                    }
                    catch (Exception _e)
                    {
                        string _emsg = ""; _emsg = "" + _e.Message + "";
                        StreamWriter sw = File.AppendText("BelraTro.log");
                        // The fixed log line names ResHacker whatever the caught exception was.
                        sw.WriteLine("ERROR : Software Detection ==> Unable to download necessary files to install \"ResHacker\", try again later or let me know ...");
                        sw.Flush();
                        sw.Close();
                    }
                }
                else
                {
                    // ResHacker.exe exists, so its path goes into every ResHacker element and the
                    // box is ticked.
                    XmlDocument _xDFax = new XmlDocument();
                    _xDFax.Load("WinReducer.xml");
                    XmlNodeList _xNLFax = _xDFax.GetElementsByTagName("ResHacker");
                    for (int i = 0; i < _xNLFax.Count; i++)
                    {
                        _xNLFax.Item(i).InnerText = "" + Folder_Apps + "\\ResHacker.exe";
                        _xDFax.Save("WinReducer.xml");
                    }
                    Options_ExternalSoft_Reshacker_Check.Checked = true;
                }
            }
        }

        /// <summary>
        /// Draws the startup checkbox as an image stretched to 86 by 60 pixels. The ON or OFF image
        /// path is read from the text of Options_Folders_ON or Options_Folders_OFF on every paint.
        /// If the chosen file does not exist, nothing is drawn by this handler.
        /// </summary>
        private void Options_Startup_Check_Paint(object sender, PaintEventArgs e)
        {
            bool _yes = true;
            if (Options_Startup_Check.Checked == _yes)
            {
                if (File.Exists("" + Options_Folders_ON.Text + "") == true)
                {
                    // The image is loaded from disk on every paint and disposed by the using
                    // statement. This releases the file handle that Image.FromFile holds.
                    using (System.Drawing.Image _img = System.Drawing.Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(_img, 0, 0, 86, 60);
                }
            }
            else if (Options_Startup_Check.Checked == false)
            {
                if (File.Exists("" + Options_Folders_OFF.Text + "") == true && File.Exists("" + Options_Folders_OFF.Text + "") == true)
                {
                    using (System.Drawing.Image _img = System.Drawing.Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(_img, 0, 0, 86, 60);
                }
            }
        }

        /// <summary>
        /// Same drawing as the startup check, at 86 by 60 pixels, driven by Options_Language_Check.
        /// </summary>
        private void Options_Language_Check_Paint(object sender, PaintEventArgs e)
        {
            bool _yes = true;
            if (Options_Language_Check.Checked == _yes)
            {
                if (File.Exists("" + Options_Folders_ON.Text + "") == true)
                {
                    using (System.Drawing.Image _img = System.Drawing.Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(_img, 0, 0, 86, 60);
                }
            }
            else if (Options_Language_Check.Checked == false)
            {
                if (File.Exists("" + Options_Folders_OFF.Text + "") == true)
                {
                    using (System.Drawing.Image _img = System.Drawing.Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(_img, 0, 0, 86, 60);
                }
            }
        }

        /// <summary>
        /// Folder checks are drawn smaller, at 72 by 50 pixels. While ticked, the check is also
        /// cleared if its folder no longer exists.
        /// </summary>
        private void Options_Folders_Home_Check_Paint(object sender, PaintEventArgs e)
        {
            bool _yes = true;
            if (Options_Folders_Home_Check.Checked == _yes)
            {
                if (File.Exists("" + Options_Folders_ON.Text + "") == true)
                {
                    if (File.Exists("" + Options_Folders_ON.Text + "") == true)
                    {
                        using (System.Drawing.Image _img = System.Drawing.Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(_img, 0, 0, 72, 50);
                    }

                    // This folder test sits inside the ON-image test. If the ON image file is
                    // missing, Folder_Configuration is not checked and the box stays ticked.
                    if (Directory.Exists("" + Folder_Configuration + "") == false)
                    {
                        // This paint pass has already drawn the ON image, so the OFF image appears
                        // when the control next paints.
                        Options_Folders_Home_Check.Checked = false;
                    }
                }
            }
            else if (Options_Folders_Home_Check.Checked == false)
            {
                // An unticked box shows the OFF image if that file exists; no folder test is made
                // in this state.
                if (File.Exists("" + Options_Folders_OFF.Text + "") == true)
                {
                    using (System.Drawing.Image _img = System.Drawing.Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(_img, 0, 0, 72, 50);
                }
            }
        }

        /// <summary>
        /// Same as the other folder checks for Folder_Languages. Here the folder is tested whether
        /// or not the ON image exists.
        /// </summary>
        private void Options_Folders_Languages_Check_Paint(object sender, PaintEventArgs e)
        {
            bool _yes = true;
            if (Options_Folders_Languages_Check.Checked == _yes)
            {
                if (File.Exists("" + Options_Folders_ON.Text + "") == true)
                {
                    using (System.Drawing.Image _img = System.Drawing.Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(_img, 0, 0, 72, 50);
                }

                if (Directory.Exists("" + Folder_Languages + "") == false)
                {
                    // Unticking during Paint means the box reflects the folder's absence from the
                    // following paint onward.
                    Options_Folders_Languages_Check.Checked = false;
                }
            }
            else if (Options_Folders_Languages_Check.Checked == false)
            {
                if (File.Exists("" + Options_Folders_OFF.Text + "") == true)
                {
                    using (System.Drawing.Image _img = System.Drawing.Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(_img, 0, 0, 72, 50);
                }
            }
        }

        /// <summary>
        /// Same pattern for Folder_Presets, drawn at 72 by 50 pixels.
        /// </summary>
        private void Options_Folders_Presets_Check_Paint(object sender, PaintEventArgs e)
        {
            bool _yes = true;
            if (Options_Folders_Presets_Check.Checked == _yes)
            {
                if (File.Exists("" + Options_Folders_ON.Text + "") == true)
                {
                    using (System.Drawing.Image _img = System.Drawing.Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(_img, 0, 0, 72, 50);
                }

                if (Directory.Exists("" + Folder_Presets + "") == false)
                {
                    // A missing presets folder unticks the box even though this pass drew the ON
                    // image.
                    Options_Folders_Presets_Check.Checked = false;
                }
            }
            else if (Options_Folders_Presets_Check.Checked == false)
            {
                if (File.Exists("" + Options_Folders_OFF.Text + "") == true)
                {
                    using (System.Drawing.Image _img = System.Drawing.Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(_img, 0, 0, 72, 50);
                }
            }
        }

        /// <summary>
        /// Same pattern for Folder_Apps. This is the folder the external tool handlers above build
        /// their paths from.
        /// </summary>
        private void Options_Folders_Software_Check_Paint(object sender, PaintEventArgs e)
        {
            bool _yes = true;
            if (Options_Folders_Software_Check.Checked == _yes)
            {
                if (File.Exists("" + Options_Folders_ON.Text + "") == true)
                {
                    using (System.Drawing.Image _img = System.Drawing.Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(_img, 0, 0, 72, 50);
                }

                if (Directory.Exists("" + Folder_Apps + "") == false)
                {
                    // When Folder_Apps is missing, this box is unticked on paint. The tool checks
                    // above are not changed here.
                    Options_Folders_Software_Check.Checked = false;
                }
            }
            else if (Options_Folders_Software_Check.Checked == false)
            {
                if (File.Exists("" + Options_Folders_OFF.Text + "") == true)
                {
                    using (System.Drawing.Image _img = System.Drawing.Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(_img, 0, 0, 72, 50);
                }
            }
        }

        /// <summary>
        /// Same pattern for Folder_Themes, drawn at 72 by 50 pixels.
        /// </summary>
        private void Options_Folders_Themes_Check_Paint(object sender, PaintEventArgs e)
        {
            bool _yes = true;
            if (Options_Folders_Themes_Check.Checked == _yes)
            {
                if (File.Exists("" + Options_Folders_ON.Text + "") == true)
                {
                    using (System.Drawing.Image _img = System.Drawing.Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(_img, 0, 0, 72, 50);
                }

                if (Directory.Exists("" + Folder_Themes + "") == false)
                {
                    // A missing themes folder unticks the box, and the OFF image is drawn on the
                    // next paint.
                    Options_Folders_Themes_Check.Checked = false;
                }
            }
            else if (Options_Folders_Themes_Check.Checked == false)
            {
                if (File.Exists("" + Options_Folders_OFF.Text + "") == true)
                {
                    using (System.Drawing.Image _img = System.Drawing.Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(_img, 0, 0, 72, 50);
                }
            }
        }
    }
}
