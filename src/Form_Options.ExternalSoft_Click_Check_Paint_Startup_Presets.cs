/*
 * Lets the options form choose a mount folder and the paths of five external tools, and draws the
 * on/off pictures of its option check controls. Each click handler acts only while its check
 * control is unchecked: it picks a folder, copies a tool into Folder_Apps, or starts bGW_VIP. It
 * then writes the resulting path into every matching element of BelraTro.xml in the working
 * directory and ticks the control. The CheckedChanged handlers write the same path again whenever
 * their control becomes checked and the tool file is present. The Paint handlers read the on/off
 * image paths from the text of Options_Folders_ON and Options_Folders_OFF, and three of them
 * untick their control when its folder no longer exists.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Options : Form
    {
		/// <summary>
		/// Picks a mount folder, stores it in every Mount element of BelraTro.xml and in
		/// Folder_Mount, then ticks and enables the mount check control if that folder exists.
		/// </summary>
		void Options_Folders_Mount_Text_Click(object sender, EventArgs e)
		{
			int i;
			XmlDocument xml = null;
			XmlNodeList mountNodes = null;
			FolderBrowserDialog mountFolderDialog = null;
			
			// Does nothing once the mount option is ticked, so a folder already chosen is not
			// replaced by a later click.
			if (Options_Folders_Mount_Check.Checked == false)
			{

                mountFolderDialog = new FolderBrowserDialog();
                // The dialog opens at the process's current directory, the same directory that the
                // relative name BelraTro.xml resolves against.
                mountFolderDialog.SelectedPath = Directory.GetCurrentDirectory();
                if (mountFolderDialog.ShowDialog() == DialogResult.OK)
				{

                    xml = new XmlDocument();
                    xml.Load("BelraTro.xml");
                    // GetElementsByTagName searches the whole document, so every Mount element at
                    // any depth gets the same path, not just the first one.
                    mountNodes = xml.GetElementsByTagName("Mount");
					for( i = 0; i < mountNodes.Count ; i++)
					{

                        // The document is saved after each element is updated, so an exception
                        // part way through still leaves the elements already handled on disk.
                        mountNodes.Item(i).InnerText = "" + mountFolderDialog.SelectedPath + "";
                        xml.Save("BelraTro.xml");
                        // Folder_Mount ends up holding the text of the last Mount element. With no
                        // Mount elements the loop never runs and Folder_Mount keeps its earlier
                        // value.
                        Folder_Mount = mountNodes.Item(i).InnerText;
                        
					}
                    // Choosing C:\Work writes C:\Work into each Mount element and ticks the
                    // control only if Directory.Exists finds it. Otherwise the control stays
                    // unticked and the next click opens the dialog again.
                    if (Directory.Exists("" + Folder_Mount + ""))
					{

                        Options_Folders_Mount_Check.Checked = true;
                        Options_Folders_Mount_Check.Enabled = true;
					}
				}
			}
		}
		
		/// <summary>
		/// Makes 7z.exe and 7z.dll available in Folder_Apps, records the executable path in every
		/// _7zip element of BelraTro.xml, and ticks the zip check control. How the files are
		/// obtained depends on whether they are already present and on the value of Lifetime_VIP.
		/// </summary>
		void Options_ExternalSoft_Zip_Text_Click(object sender, EventArgs e)
		{
			OpenFileDialog op;
			int i;
			int j;
			StreamWriter sw;
			int k;
			XmlDocument xml;
			XmlDocument xml2;
			XmlNodeList xxn;
			XmlNodeList xxn2;
			XmlNodeList xxn3;
			XmlDocument xml3 = null;
			xxn = null;
			
			string e2 = null;
			
			sw = null;
			op = null;
			xml2 = null;
			xxn3 = null;
			xml = null;
			xxn2 = null;
			
			// When the control is already ticked, a click changes nothing.
			if (Options_ExternalSoft_Zip_Check.Checked == false)
			{
                // Takes the fetch path when either file is missing. Only when both exist does the
                // else branch further down record the path directly.
                if (!File.Exists("" + Folder_Apps + "\\7z.exe") || !File.Exists("" + Folder_Apps + "\\7z.dll"))
				{

                    // Only the strings "1" and "0" are handled. Any other value of Lifetime_VIP
                    // leaves this click with no effect at all.
                    if (Lifetime_VIP == "1")
					{

                        // BGW is set to "1" before the try block, so it stays "1" even if the
                        // worker is never started.
                        BGW = "1";
						try
						{

                            xml3 = new XmlDocument();
                            xml3.Load("" + File_Language + "");
                            xxn = xml3.GetElementsByTagName("Folders");
							// Searches the language file for a Folders element whose first
							// attribute is named Wait and shows that attribute's text in the zip
							// text control. If several match, the last one wins.
							for( i = 0; i < xxn.Count ; i++)
							{
                                if (xxn.Item(i).Attributes.Item(0).Name == "Wait")
								{
                                    Options_ExternalSoft_Zip_Text.Text = "" + xxn.Item(i).Attributes.Item(0).InnerText + "";
								}
							}
                            // The whole form is disabled before bGW_VIP starts. Nothing in this
                            // method enables it again.
                            this.Enabled = false;
                            bGW_VIP.RunWorkerAsync();
						}
						catch (Exception ex)
						{
							
							e2 = "" + ex.Message + "";
							sw = File.AppendText("BelraTro.log");
							sw.WriteLine("ERROR : Lifetime VIP Edition ==> Unable to Download \"7z.exe\" or \"7z.dll\" from server, try again later ...");
							sw.Flush();
							sw.Close();
							
						}
					}
                    else if (Lifetime_VIP == "0")
					{
						
						// Two separate dialogs run in turn: first for the executable, then for the
						// library. Cancelling either one skips only that copy.
						op = new OpenFileDialog();
                        op.InitialDirectory = Directory.GetCurrentDirectory();
                        op.Filter = "7zip File|7z.exe;7z_x32.exe";
                        if (op.ShowDialog() == DialogResult.OK)
						{
                            // The chosen file is copied under the fixed name 7z.exe, overwriting
                            // any existing copy. A selected 7z_x32.exe therefore lands as
                            // Folder_Apps\7z.exe.
                            File.Copy("" + op.FileName + "", "" + Folder_Apps + "\\7z.exe", true);
						}
						
						op = new OpenFileDialog();
                        op.InitialDirectory = Directory.GetCurrentDirectory();
                        op.Filter = "7zip File|7z.dll";
                        if (op.ShowDialog() == DialogResult.OK)
						{
                            File.Copy("" + op.FileName + "", "" + Folder_Apps + "\\7z.dll", true);
						}
						
                        // Both files must now exist before the path is recorded. Having only one
                        // of them sends the click to the else branch, which unticks the control
                        // and logs an error.
                        if (File.Exists("" + Folder_Apps + "\\7z.exe") && File.Exists("" + Folder_Apps + "\\7z.dll"))
						{

                            xml2 = new XmlDocument();
                            xml2.Load("BelraTro.xml");
                            xxn3 = xml2.GetElementsByTagName("_7zip");
							for( j = 0; j < xxn3.Count ; j++)
							{

                                // Every _7zip element receives the same string, Folder_Apps
                                // followed by \7z.exe, whichever file name the user picked.
                                xxn3.Item(j).InnerText = "" + Folder_Apps + "\\7z.exe";
                                xml2.Save("BelraTro.xml");
                                
							}
                            // Ticking the control here also stops further clicks from reopening
                            // the dialogs.
                            Options_ExternalSoft_Zip_Check.Checked = true;
						}
						else
						{
                            Options_ExternalSoft_Zip_Check.Checked = false;
                            sw = File.AppendText("BelraTro.log");
                            sw.WriteLine("ERROR : Lifetime VIP Edition ==> Unable to locate \"7z.exe\" or \"7z.dll\"");
                            sw.Flush();
                            sw.Close();
						}
					}
				}
				else
				{

                    // Both files are already present, so the path is written without any dialog
                    // and the control is ticked straight away.
                    xml = new XmlDocument();
                    xml.Load("BelraTro.xml");
                    xxn2 = xml.GetElementsByTagName("_7zip");
					for( k = 0; k < xxn2.Count ; k++)
					{

                        xxn2.Item(k).InnerText = "" + Folder_Apps + "\\7z.exe";
                        xml.Save("BelraTro.xml");
                        
					}
                    Options_ExternalSoft_Zip_Check.Checked = true;
				}
			}
		}
		
		/// <summary>
		/// Whenever the zip control becomes checked, rewrites every _7zip element with the 7z.exe
		/// path in Folder_Apps. Unticking writes nothing and leaves the stored path as it was.
		/// </summary>
		void Options_ExternalSoft_Zip_Check_CheckedChanged(object sender, EventArgs e)
		{
			int i;
			XmlDocument xml = null;
			XmlNodeList pathNodes = null;
			
            if (Options_ExternalSoft_Zip_Check.Checked)
			{
				
                // Either file is enough here, whereas the click handler needs both before it ticks
                // the control.
                if (File.Exists("" + Folder_Apps + "\\7z.exe") || File.Exists("" + Folder_Apps + "\\7z.dll"))
				{

                    xml = new XmlDocument();
                    xml.Load("BelraTro.xml");
                    pathNodes = xml.GetElementsByTagName("_7zip");
					for( i = 0; i < pathNodes.Count ; i++)
					{

                        pathNodes.Item(i).InnerText = "" + Folder_Apps + "\\7z.exe";
                        xml.Save("BelraTro.xml");
                        
					}
				}
			}
		}
		
		/// <summary>
		/// Follows the same steps as the zip click handler for the single file ImageX.exe and the
		/// ImageX elements of BelraTro.xml.
		/// </summary>
		void Options_ExternalSoft_ImageX_Text_Click(object sender, EventArgs e)
		{
			int i;
			OpenFileDialog op;
			StreamWriter sw;
			int j;
			int k;
			XmlDocument xml;
			XmlDocument xml2;
			XmlNodeList xxn;
			XmlNodeList xxn2;
			XmlNodeList xxn3;
			XmlDocument xml3 = null;
			xxn = null;
			
			string e2 = null;
			
			sw = null;
			op = null;
			xml2 = null;
			xxn3 = null;
			xml = null;
			xxn2 = null;
			
			if (Options_ExternalSoft_ImageX_Check.Checked == false)
			{
                // Only a missing ImageX.exe leads to the fetch or pick branch. An existing file is
                // recorded directly in the else branch.
                if (!File.Exists("" + Folder_Apps + "\\ImageX.exe"))
				{

                    if (Lifetime_VIP == "1")
					{

                        BGW = "1";
						try
						{

                            xml3 = new XmlDocument();
                            xml3.Load("" + File_Language + "");
                            xxn = xml3.GetElementsByTagName("Folders");
							for( i = 0; i < xxn.Count ; i++)
							{
                                if (xxn.Item(i).Attributes.Item(0).Name == "Wait")
								{
                                    Options_ExternalSoft_ImageX_Text.Text = "" + xxn.Item(i).Attributes.Item(0).InnerText + "";
								}
							}
                            this.Enabled = false;
                            bGW_VIP.RunWorkerAsync();
						}
						catch (Exception ex)
						{
							
							// The log entry names ImageX.exe, but like the zip handler it does not
							// include the exception message.
							e2 = "" + ex.Message + "";
							sw = File.AppendText("BelraTro.log");
							sw.WriteLine("ERROR : Lifetime VIP Edition ==> Unable to Download \"ImageX.exe\" from server, try again later ...");
							sw.Flush();
							sw.Close();
							
						}
					}
                    else if (Lifetime_VIP == "0")
					{
						
						op = new OpenFileDialog();
                        op.InitialDirectory = Directory.GetCurrentDirectory();
                        // The filter also accepts ImageX_x32.exe, which the copy below renames to
                        // ImageX.exe.
                        op.Filter = "ImageX File|ImageX.exe;ImageX_x32.exe";
                        if (op.ShowDialog() == DialogResult.OK)
						{
                            File.Copy("" + op.FileName + "", "" + Folder_Apps + "\\ImageX.exe", true);
						}
						
                        // There is no else here. If the user cancels, the control stays unticked
                        // and nothing is logged, unlike the zip handler.
                        if (File.Exists("" + Folder_Apps + "\\ImageX.exe"))
						{

                            xml2 = new XmlDocument();
                            xml2.Load("BelraTro.xml");
                            xxn3 = xml2.GetElementsByTagName("ImageX");
							for( j = 0; j < xxn3.Count ; j++)
							{

                                xxn3.Item(j).InnerText = "" + Folder_Apps + "\\ImageX.exe";
                                xml2.Save("BelraTro.xml");
                                
							}
                            Options_ExternalSoft_ImageX_Check.Checked = true;
						}
					}
				}
				else
				{
					
                    xml = new XmlDocument();
                    xml.Load("BelraTro.xml");
                    xxn2 = xml.GetElementsByTagName("ImageX");
					for( k = 0; k < xxn2.Count ; k++)
					{

                        xxn2.Item(k).InnerText = "" + Folder_Apps + "\\ImageX.exe";
                        xml.Save("BelraTro.xml");
                        
					}
                    // Ticking the control after recording the path blocks later clicks until it is
                    // unticked.
                    Options_ExternalSoft_ImageX_Check.Checked = true;
				}
			}
		}
		
		/// <summary>
		/// Rewrites the ImageX elements with the ImageX.exe path in Folder_Apps each time the
		/// control becomes checked and that file exists.
		/// </summary>
		void Options_ExternalSoft_ImageX_Check_CheckedChanged(object sender, EventArgs e)
		{
			int i;
			XmlDocument xml = null;
			XmlNodeList pathNodes = null;
			
			if (Options_ExternalSoft_ImageX_Check.Checked)
			{
				
                if (File.Exists("" + Folder_Apps + "\\ImageX.exe"))
				{

                    xml = new XmlDocument();
                    xml.Load("BelraTro.xml");
                    pathNodes = xml.GetElementsByTagName("ImageX");
					for( i = 0; i < pathNodes.Count ; i++)
					{

                        pathNodes.Item(i).InnerText = "" + Folder_Apps + "\\ImageX.exe";
                        xml.Save("BelraTro.xml");
                        
					}
				}
			}
		}
		
		/// <summary>
		/// Handles oscdimg.exe the same way the ImageX handler handles its file, updating every
		/// oscdimg element of BelraTro.xml.
		/// </summary>
		void Options_ExternalSoft_oscdimg_Text_Click(object sender, EventArgs e)
		{
			int i;
			OpenFileDialog op;
			StreamWriter sw;
			int j;
			int k;
			XmlDocument xml;
			XmlDocument xml2;
			XmlNodeList xxn;
			XmlNodeList xxn2;
			XmlNodeList xxn3;
			XmlDocument xml3 = null;
			xxn = null;
			
			string e2 = null;
			
			sw = null;
			op = null;
			xml2 = null;
			xxn3 = null;
			xml = null;
			xxn2 = null;
			
			if (Options_ExternalSoft_oscdimg_Check.Checked == false)
			{
                if (!File.Exists("" + Folder_Apps + "\\oscdimg.exe"))
				{

                    // Lifetime_VIP "1" takes the worker path and "0" the file dialog. Any other
                    // value returns without touching files or settings.
                    if (Lifetime_VIP == "1")
					{

                        BGW = "1";
						try
						{

                            xml3 = new XmlDocument();
                            xml3.Load("" + File_Language + "");
                            xxn = xml3.GetElementsByTagName("Folders");
							for( i = 0; i < xxn.Count ; i++)
							{
                                if (xxn.Item(i).Attributes.Item(0).Name == "Wait")
								{
                                    Options_ExternalSoft_oscdimg_Text.Text = "" + xxn.Item(i).Attributes.Item(0).InnerText + "";
								}
							}
                            // The form is disabled while the worker is started, matching the other
                            // tool handlers.
                            this.Enabled = false;
                            bGW_VIP.RunWorkerAsync();
						}
						catch (Exception ex)
						{
							
							e2 = "" + ex.Message + "";
							sw = File.AppendText("BelraTro.log");
							sw.WriteLine("ERROR : Lifetime VIP Edition ==> Unable to Download \"oscdimg.exe\" from server, try again later ...");
							sw.Flush();
							sw.Close();
							
						}
					}
                    else if (Lifetime_VIP == "0")
					{
						
						op = new OpenFileDialog();
                        op.InitialDirectory = Directory.GetCurrentDirectory();
                        // Either oscdimg.exe or oscdimg_x32.exe can be chosen. The copy below
                        // always stores the file as oscdimg.exe.
                        op.Filter = "oscdimg File|oscdimg.exe;oscdimg_x32.exe";
                        if (op.ShowDialog() == DialogResult.OK)
						{
                            File.Copy("" + op.FileName + "", "" + Folder_Apps + "\\oscdimg.exe", true);
						}
						
                        // Checks the target file rather than the dialog result, so a file already
                        // copied earlier also gets recorded and ticked.
                        if (File.Exists("" + Folder_Apps + "\\oscdimg.exe"))
						{

                            xml2 = new XmlDocument();
                            xml2.Load("BelraTro.xml");
                            xxn3 = xml2.GetElementsByTagName("oscdimg");
							for( j = 0; j < xxn3.Count ; j++)
							{

                                xxn3.Item(j).InnerText = "" + Folder_Apps + "\\oscdimg.exe";
                                xml2.Save("BelraTro.xml");
                                
							}
                            Options_ExternalSoft_oscdimg_Check.Checked = true;
						}
					}
				}
				else
				{
					
                    // The file already exists, so its path is written into every oscdimg element
                    // with no dialog shown.
                    xml = new XmlDocument();
                    xml.Load("BelraTro.xml");
                    xxn2 = xml.GetElementsByTagName("oscdimg");
					for( k = 0; k < xxn2.Count ; k++)
					{

                        xxn2.Item(k).InnerText = "" + Folder_Apps + "\\oscdimg.exe";
                        xml.Save("BelraTro.xml");
                        
					}
                    Options_ExternalSoft_oscdimg_Check.Checked = true;
				}
			}
		}
		
		/// <summary>
		/// Whenever the oscdimg control becomes checked and the file exists, updates every oscdimg
		/// element with the oscdimg.exe path in Folder_Apps.
		/// </summary>
		void Options_ExternalSoft_oscdimg_Check_CheckedChanged(object sender, EventArgs e)
		{
			int i;
			XmlDocument xml = null;
			XmlNodeList pathNodes = null;
			
            if (Options_ExternalSoft_oscdimg_Check.Checked)
			{
				
                if (File.Exists("" + Folder_Apps + "\\oscdimg.exe"))
				{

                    xml = new XmlDocument();
                    xml.Load("BelraTro.xml");
                    pathNodes = xml.GetElementsByTagName("oscdimg");
					for( i = 0; i < pathNodes.Count ; i++)
					{

                        pathNodes.Item(i).InnerText = "" + Folder_Apps + "\\oscdimg.exe";
                        xml.Save("BelraTro.xml");
                        
					}
				}
			}
		}
		
		/// <summary>
		/// Handles SetACL.exe on the same pattern as the other single-file tools, updating every
		/// SetACL element of BelraTro.xml.
		/// </summary>
		void Options_ExternalSoft_Setacl_Text_Click(object sender, EventArgs e)
		{
			int i;
			OpenFileDialog op;
			StreamWriter sw;
			int j;
			int k;
			XmlDocument xml;
			XmlDocument xml2;
			XmlNodeList xxn;
			XmlNodeList xxn2;
			XmlNodeList xxn3;
			XmlDocument xml3 = null;
			xxn = null;
			
			string e2 = null;
			
			sw = null;
			op = null;
			xml2 = null;
			xxn3 = null;
			xml = null;
			xxn2 = null;
			
			if (Options_ExternalSoft_Setacl_Check.Checked == false)
			{
                // The file name check matches the exact name SetACL.exe that the copy below
                // produces.
                if (!File.Exists("" + Folder_Apps + "\\SetACL.exe"))
				{

                    if (Lifetime_VIP == "1")
					{

                        // BGW is set to "1" even if the language file then fails to load.
                        BGW = "1";
						try
						{

                            xml3 = new XmlDocument();
                            xml3.Load("" + File_Language + "");
                            xxn = xml3.GetElementsByTagName("Folders");
							for( i = 0; i < xxn.Count ; i++)
							{
                                if (xxn.Item(i).Attributes.Item(0).Name == "Wait")
								{
                                    Options_ExternalSoft_Setacl_Text.Text = "" + xxn.Item(i).Attributes.Item(0).InnerText + "";
								}
							}
                            this.Enabled = false;
                            bGW_VIP.RunWorkerAsync();
						}
						catch (Exception ex)
						{
							
							e2 = "" + ex.Message + "";
							sw = File.AppendText("BelraTro.log");
							sw.WriteLine("ERROR : Lifetime VIP Edition ==> Unable to Download \"SetACL.exe\" from server, try again later ...");
							sw.Flush();
							sw.Close();
							
						}
					}
                    else if (Lifetime_VIP == "0")
					{
						
						op = new OpenFileDialog();
                        op.InitialDirectory = Directory.GetCurrentDirectory();
                        // Either SetACL.exe or SetACL_x32.exe can be chosen. The copy stores it as
                        // SetACL.exe.
                        op.Filter = "SetACL File|SetACL.exe;SetACL_x32.exe";
                        if (op.ShowDialog() == DialogResult.OK)
						{
                            File.Copy("" + op.FileName + "", "" + Folder_Apps + "\\SetACL.exe", true);
						}
						
                        // A cancelled dialog with no earlier copy leaves the control unticked and
                        // nothing logged.
                        if (File.Exists("" + Folder_Apps + "\\SetACL.exe"))
						{

                            xml2 = new XmlDocument();
                            xml2.Load("BelraTro.xml");
                            xxn3 = xml2.GetElementsByTagName("SetACL");
							for( j = 0; j < xxn3.Count ; j++)
							{

                                xxn3.Item(j).InnerText = "" + Folder_Apps + "\\SetACL.exe";
                                xml2.Save("BelraTro.xml");
                                
							}
                            Options_ExternalSoft_Setacl_Check.Checked = true;
						}
					}
				}
				else
				{
					
                    // SetACL.exe is already present, so the path is written and the control ticked
                    // without asking.
                    xml = new XmlDocument();
                    xml.Load("BelraTro.xml");
                    xxn2 = xml.GetElementsByTagName("SetACL");
					for( k = 0; k < xxn2.Count ; k++)
					{

                        xxn2.Item(k).InnerText = "" + Folder_Apps + "\\SetACL.exe";
                        xml.Save("BelraTro.xml");
                        
					}
                    Options_ExternalSoft_Setacl_Check.Checked = true;
				}
			}
		}
		
		/// <summary>
		/// Whenever the SetACL control becomes checked and SetACL.exe exists, rewrites every SetACL
		/// element with the SetACL.exe path in Folder_Apps.
		/// </summary>
		void Options_ExternalSoft_Setacl_Check_CheckedChanged(object sender, EventArgs e)
		{
			int i;
			XmlDocument xml = null;
			XmlNodeList pathNodes = null;
			
            if (Options_ExternalSoft_Setacl_Check.Checked)
			{
				
                if (File.Exists("" + Folder_Apps + "\\SetACL.exe"))
				{

                    xml = new XmlDocument();
                    xml.Load("BelraTro.xml");
                    pathNodes = xml.GetElementsByTagName("SetACL");
					for( i = 0; i < pathNodes.Count ; i++)
					{

                        pathNodes.Item(i).InnerText = "" + Folder_Apps + "\\SetACL.exe";
                        xml.Save("BelraTro.xml");
                        
					}
				}
			}
		}
		
		/// <summary>
		/// Handles ResHacker.exe on the same pattern, updating every ResHacker element of
		/// BelraTro.xml.
		/// </summary>
		void Options_ExternalSoft_Reshacker_Text_Click(object sender, EventArgs e)
		{
			int i;
			OpenFileDialog op;
			StreamWriter sw;
			int j;
			int k;
			XmlDocument xml;
			XmlDocument xml2;
			XmlNodeList xxn;
			XmlNodeList xxn2;
			XmlNodeList xxn3;
			XmlDocument xml3 = null;
			xxn = null;
			
			string e2 = null;
			
			sw = null;
			op = null;
			xml2 = null;
			xxn3 = null;
			xml = null;
			xxn2 = null;
			
			if (Options_ExternalSoft_Reshacker_Check.Checked == false)
			{
                // A missing ResHacker.exe sends the click to the worker or the dialog, depending
                // on Lifetime_VIP.
                if (!File.Exists("" + Folder_Apps + "\\ResHacker.exe"))
				{

                    if (Lifetime_VIP == "1")
					{

                        BGW = "1";
						try
						{

                            xml3 = new XmlDocument();
                            xml3.Load("" + File_Language + "");
                            xxn = xml3.GetElementsByTagName("Folders");
							for( i = 0; i < xxn.Count ; i++)
							{
                                if (xxn.Item(i).Attributes.Item(0).Name == "Wait")
								{
                                    Options_ExternalSoft_Reshacker_Text.Text = "" + xxn.Item(i).Attributes.Item(0).InnerText + "";
								}
							}
                            // The form is disabled before the worker starts, as in the other tool
                            // handlers.
                            this.Enabled = false;
                            bGW_VIP.RunWorkerAsync();
						}
						catch (Exception ex)
						{
							
							e2 = "" + ex.Message + "";
							sw = File.AppendText("BelraTro.log");
							sw.WriteLine("ERROR : Lifetime VIP Edition ==> Unable to Download \"ResHacker.exe\" from server, try again later ...");
							sw.Flush();
							sw.Close();
							
						}
					}
                    else if (Lifetime_VIP == "0")
					{
						
						op = new OpenFileDialog();
                        op.InitialDirectory = Directory.GetCurrentDirectory();
                        // Unlike the other tools, the filter accepts only the exact name
                        // ResHacker.exe, with no _x32 variant.
                        op.Filter = "ResHacker File|ResHacker.exe";
                        if (op.ShowDialog() == DialogResult.OK)
						{
                            File.Copy("" + op.FileName + "", "" + Folder_Apps + "\\ResHacker.exe", true);
						}
						
                        // Records the path only when the copy succeeded or the file was already
                        // present.
                        if (File.Exists("" + Folder_Apps + "\\ResHacker.exe"))
						{

                            xml2 = new XmlDocument();
                            xml2.Load("BelraTro.xml");
                            xxn3 = xml2.GetElementsByTagName("ResHacker");
							for( j = 0; j < xxn3.Count ; j++)
							{

                                xxn3.Item(j).InnerText = "" + Folder_Apps + "\\ResHacker.exe";
                                xml2.Save("BelraTro.xml");
                                
							}
                            Options_ExternalSoft_Reshacker_Check.Checked = true;
						}
					}
				}
				else
				{
					
                    // The file is present, so every ResHacker element is set to its path and the
                    // control is ticked.
                    xml = new XmlDocument();
                    xml.Load("BelraTro.xml");
                    xxn2 = xml.GetElementsByTagName("ResHacker");
					for( k = 0; k < xxn2.Count ; k++)
					{

                        xxn2.Item(k).InnerText = "" + Folder_Apps + "\\ResHacker.exe";
                        xml.Save("BelraTro.xml");
                        
					}
                    Options_ExternalSoft_Reshacker_Check.Checked = true;
				}
			}
		}
		
		/// <summary>
		/// Whenever the ResHacker control becomes checked and ResHacker.exe exists, rewrites every
		/// ResHacker element with the ResHacker.exe path in Folder_Apps.
		/// </summary>
		void Options_ExternalSoft_Reshacker_Check_CheckedChanged(object sender, EventArgs e)
		{
			int i;
			XmlDocument xml = null;
			XmlNodeList pathNodes = null;
			
            if (Options_ExternalSoft_Reshacker_Check.Checked)
			{
				
                if (File.Exists("" + Folder_Apps + "\\ResHacker.exe"))
				{

                    xml = new XmlDocument();
                    xml.Load("BelraTro.xml");
                    pathNodes = xml.GetElementsByTagName("ResHacker");
					for( i = 0; i < pathNodes.Count ; i++)
					{

                        pathNodes.Item(i).InnerText = "" + Folder_Apps + "\\ResHacker.exe";
                        xml.Save("BelraTro.xml");
                        
					}
				}
			}
		}
		
		/// <summary>
		/// Draws the on or off picture over the startup check control at 86 by 60 pixels from its
		/// top-left corner. Nothing is drawn when the picture file is missing.
		/// </summary>
		void Options_Startup_Check_Paint(object sender, PaintEventArgs e)
		{
			
            if (Options_Startup_Check.Checked)
			{
				
                if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
                    // The image is loaded for this paint only and released right after drawing.
                    using (Image img = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 86, 60);
				}
			}
            else if (Options_Startup_Check.Checked == false)
			{

                // In the unchecked state, the picture path comes from the text of
                // Options_Folders_OFF.
                if (File.Exists("" + Options_Folders_OFF.Text + "") && File.Exists("" + Options_Folders_OFF.Text + ""))
				{
                    using (Image img = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 86, 60);
				}
			}
		}
		
		/// <summary>
		/// Draws the on or off picture for the home folder control at 72 by 50 pixels, and unticks
		/// the control when Folder_Configuration no longer exists.
		/// </summary>
		void Options_Folders_Home_Check_Paint(object sender, PaintEventArgs e)
		{
			
            if (Options_Folders_Home_Check.Checked)
			{
				
                if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
				
                    if (File.Exists("" + Options_Folders_ON.Text + ""))
					{
                        using (Image img = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
					}
					
                    // This check sits inside the test for the on picture, so the control is
                    // unticked only when that picture file exists. Changing Checked during a paint
                    // means the off picture is drawn on a later paint.
                    if (!Directory.Exists("" + Folder_Configuration + ""))
                        Options_Folders_Home_Check.Checked = false;
				}
			}
            else if (Options_Folders_Home_Check.Checked == false)
			{

                if (File.Exists("" + Options_Folders_OFF.Text + ""))
				{
                    using (Image img = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
			}
		}
		
		/// <summary>
		/// Uses the same 86 by 60 size as the startup control, and only draws: it never changes the
		/// control's state.
		/// </summary>
		void Options_Language_Check_Paint(object sender, PaintEventArgs e)
		{
			
            if (Options_Language_Check.Checked)
			{
				
                if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
                    using (Image img = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 86, 60);
				}
			}
            else if (Options_Language_Check.Checked == false)
			{

                if (File.Exists("" + Options_Folders_OFF.Text + ""))
				{
                    using (Image img = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 86, 60);
				}
			}
		}
		
		/// <summary>
		/// Draws the on or off picture for the languages folder control at 72 by 50 pixels.
		/// </summary>
		void Options_Folders_Languages_Check_Paint(object sender, PaintEventArgs e)
		{
			
            if (Options_Folders_Languages_Check.Checked)
			{
				
                if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
                    using (Image img = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
				
                // Here the folder check runs even when the on picture is missing, so a vanished
                // Folder_Languages unticks the control regardless of the picture.
                if (!Directory.Exists("" + Folder_Languages + ""))
                    Options_Folders_Languages_Check.Checked = false;
				
			}
            else if (Options_Folders_Languages_Check.Checked == false)
			{

                if (File.Exists("" + Options_Folders_OFF.Text + ""))
				{
                    using (Image img = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
			}
		}
		
		/// <summary>
		/// Draws the on or off picture for the presets folder control at 72 by 50 pixels, using the
		/// same ON and OFF paths as the other controls.
		/// </summary>
		void Options_Folders_Presets_Check_Paint(object sender, PaintEventArgs e)
		{
			
            if (Options_Folders_Presets_Check.Checked)
			{
				
                if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
                    using (Image img = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
				
                // A missing Folder_Presets unticks the control on the next paint while it is
                // checked. It is not ticked again automatically if the folder reappears.
                if (!Directory.Exists("" + Folder_Presets + ""))
                    Options_Folders_Presets_Check.Checked = false;
			}
            else if (Options_Folders_Presets_Check.Checked == false)
			{

                if (File.Exists("" + Options_Folders_OFF.Text + ""))
				{
                    using (Image img = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
			}
		}
    }
}
