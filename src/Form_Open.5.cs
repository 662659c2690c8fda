/*
 * Handles the open/mount click. It finds the first of twenty edition radio buttons that is both
 * enabled and checked. ImageX.exe from Folder_Apps then writes that image index's information from
 * install.wim as XML into a temporary Edition.xml. From it, the Number, Edition, Language and
 * Extract attributes of every Open element in WinReducer.xml are rewritten. The temporary file is
 * then deleted and ISO_Mount is called. The twenty branches differ only in the index, the radio
 * button read and the caption prefix stripped; if no button qualifies, an error text from the
 * File_Language document is shown and nothing is mounted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;


namespace BelraTro
{
    public partial class Form_Open : Form
    {
		
		/// <summary>
		/// The if/else-if chain tests Edition_RB_1 through Edition_RB_20 in that order, so only the
		/// first button that is both enabled and checked is acted on, even if a later one also
		/// qualifies.
		/// </summary>
		private void Open_Mount_Click(object sender, EventArgs e)
        {
            // Always true and never reassigned, so comparing Enabled and Checked against it is the
            // same as requiring both to be true.
            bool mounted_ok = true;
            // Shared by every branch: Nodes holds the Open elements (or the OpenFolderISO elements
            // in the error branch), while Xml_Doc and Lang_Nodes hold the parsed ImageX output.
            XmlNodeList Nodes = null;
            XmlNodeList Lang_Nodes = null;
            XmlDocument Xml_Doc = null;
			
			// create Xml document
			XmlDocument xmlDoc = new XmlDocument();
			// The relative path resolves against the process's current directory. The file is
			// loaded before any radio button is checked, so a missing or malformed WinReducer.xml
			// throws even when the error-message branch would have run.
			xmlDoc.Load("WinReducer.xml");
			
			// check if radiobutton 1 is selected and enabled
			if (Edition_RB_1.Enabled == mounted_ok && Edition_RB_1.Checked == mounted_ok)
			{
		    	// ImageX runs with no window and its standard output redirected; UseShellExecute
		    	// has to be false, otherwise Process refuses RedirectStandardOutput.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// Produces /xml /info "<Folder_Extract>\sources\install.wim" 1, asking for image
		    	// index 1; the quotes keep a Folder_Extract containing spaces as one argument.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 1";
		    	Pros.Start();
		    	// File.Create overwrites any Edition.xml left over from an earlier run, so the
		    	// parse below only ever sees this run's output.
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		// Copies the raw output bytes until ImageX closes its stream, so Edition.xml
		    		// holds exactly what was printed, with no text re-encoding in between.
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	// Waiting comes after the output has been drained; waiting first could stall both
		    	// processes once the pipe buffer fills.
		    	Pros.WaitForExit();
		    	
		    	// Every Open element anywhere in WinReducer.xml is collected, and each one is
		    	// rewritten in turn, not only the first.
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Records image index 1. The whole document is saved after each single
				    	// change, so the file on disk follows every step of the loop.
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"1";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Strips the nine-character prefix (digit, four spaces, dash, three
				    	// spaces) from the caption, e.g. "1    -   X" becomes "X"; Replace removes
				    	// every occurrence, and a caption without the prefix is stored unchanged.
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_1.Text.Replace("1    -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        // Edition.xml is parsed afresh for each Open element that reaches this
				        // check, which is why it must still exist until the loop finishes.
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	// The tag match is case-sensitive and covers the whole ImageX output, so
				    	// LANGUAGE elements at any depth are counted.
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Each pass overwrites the same attribute, so the text of the last
				    		// LANGUAGE element is what remains; with zero matches the previous
				    		// value is left as it was.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	// Stores the folder whose sources\install.wim was queried, so the saved
				    	// entry matches the image just read.
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				// Releases the Process object; ImageX has already exited because WaitForExit
				// returned above.
				Pros.Close();
				// The temporary output is removed only after all Open elements are written, and
				// ISO_Mount runs only after WinReducer.xml has been fully saved; an exception
				// before this point leaves Edition.xml on disk.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else if (Edition_RB_2.Enabled == mounted_ok && Edition_RB_2.Checked == mounted_ok)
			{
		    	// Same sequence as the index 1 branch, now driven by Edition_RB_2 and image index
		    	// 2.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// The trailing 2 selects the second image in install.wim.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 2";
		    	Pros.Start();
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		// Output is drained to Edition.xml before waiting, for the same pipe-buffer
		    		// reason as in the first branch.
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	Pros.WaitForExit();
		    	
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Number is stored as the text "2", matching the index passed to ImageX.
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"2";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Prefix "2    -   " is removed, e.g. "2    -   X" saves "X".
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_2.Text.Replace("2    -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Last LANGUAGE element's text is what stays in the attribute.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				Pros.Close();
				// Edition.xml is deleted before mounting, once all Open elements have been
				// updated.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else if (Edition_RB_3.Enabled == mounted_ok && Edition_RB_3.Checked == mounted_ok)
			{
		    	// Edition_RB_3 branch: ImageX is asked about image index 3.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// Index 3 is the last argument; the quoted path is identical in every branch.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 3";
		    	Pros.Start();
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	// Returns once ImageX exits; its output has already been copied in full.
		    	Pros.WaitForExit();
		    	
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Number is set to "3".
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"3";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Strips "3    -   " from the caption of Edition_RB_3.
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_3.Text.Replace("3    -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Overwritten on each pass; a file with three LANGUAGE elements leaves
				    		// the third one's text.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				Pros.Close();
				// Temporary file removed; ISO_Mount follows with WinReducer.xml already saved.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else if (Edition_RB_4.Enabled == mounted_ok && Edition_RB_4.Checked == mounted_ok)
			{
		    	// Edition_RB_4 branch, image index 4.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// The trailing 4 picks the fourth image.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 4";
		    	Pros.Start();
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	Pros.WaitForExit();
		    	
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Number becomes "4".
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"4";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Strips "4    -   ".
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_4.Text.Replace("4    -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Only the final LANGUAGE text survives the loop.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				Pros.Close();
				// Cleanup happens before mounting.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else if (Edition_RB_5.Enabled == mounted_ok && Edition_RB_5.Checked == mounted_ok)
			{
		    	// Edition_RB_5 branch, image index 5.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// Index 5 requested from install.wim.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 5";
		    	Pros.Start();
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	Pros.WaitForExit();
		    	
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Number becomes "5".
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"5";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Strips "5    -   ".
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_5.Text.Replace("5    -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Last LANGUAGE value wins.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				Pros.Close();
				// Edition.xml is deleted; ISO_Mount then runs.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else if (Edition_RB_6.Enabled == mounted_ok && Edition_RB_6.Checked == mounted_ok)
			{
		    	// Edition_RB_6 branch, image index 6.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// Index 6 requested.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 6";
		    	Pros.Start();
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	Pros.WaitForExit();
		    	
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Number becomes "6".
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"6";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Strips "6    -   ".
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_6.Text.Replace("6    -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Last LANGUAGE value wins.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				Pros.Close();
				// Temporary output removed before mounting.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else if (Edition_RB_7.Enabled == mounted_ok && Edition_RB_7.Checked == mounted_ok)
			{
		    	// Edition_RB_7 branch, image index 7.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// Index 7 requested.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 7";
		    	Pros.Start();
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	Pros.WaitForExit();
		    	
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Number becomes "7".
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"7";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Strips "7    -   ".
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_7.Text.Replace("7    -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Last LANGUAGE value wins.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				Pros.Close();
				// Temporary output removed before mounting.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else if (Edition_RB_8.Enabled == mounted_ok && Edition_RB_8.Checked == mounted_ok)
			{
		    	// Edition_RB_8 branch, image index 8.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// Index 8 requested.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 8";
		    	Pros.Start();
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	Pros.WaitForExit();
		    	
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Number becomes "8".
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"8";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Strips "8    -   ".
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_8.Text.Replace("8    -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Last LANGUAGE value wins.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				Pros.Close();
				// Temporary output removed before mounting.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else if (Edition_RB_9.Enabled == mounted_ok && Edition_RB_9.Checked == mounted_ok)
			{
		    	// Edition_RB_9 branch, image index 9.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// Index 9 requested.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 9";
		    	Pros.Start();
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	Pros.WaitForExit();
		    	
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Number becomes "9".
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"9";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Strips "9    -   ".
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_9.Text.Replace("9    -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Last LANGUAGE value wins.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				Pros.Close();
				// Temporary output removed before mounting.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else if (Edition_RB_10.Enabled == mounted_ok && Edition_RB_10.Checked == mounted_ok)
			{
		    	// Edition_RB_10 branch, the first with a two-digit image index.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// Index 10 requested; the argument text only grows by one character.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 10";
		    	Pros.Start();
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	Pros.WaitForExit();
		    	
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Number becomes "10".
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"10";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Two-digit prefixes use three spaces after the number, "10   -   ", so
				    	// the prefix stays nine characters wide like the single-digit ones; "10
				    	// -   X" saves "X".
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_10.Text.Replace("10   -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Last LANGUAGE value wins.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				Pros.Close();
				// Temporary output removed before mounting.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else if (Edition_RB_11.Enabled == mounted_ok && Edition_RB_11.Checked == mounted_ok)
			{
		    	// Edition_RB_11 branch, image index 11.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// Index 11 requested.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 11";
		    	Pros.Start();
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	Pros.WaitForExit();
		    	
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Number becomes "11".
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"11";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Strips "11   -   " (three spaces before the dash).
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_11.Text.Replace("11   -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Last LANGUAGE value wins.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				Pros.Close();
				// Temporary output removed before mounting.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else if (Edition_RB_12.Enabled == mounted_ok && Edition_RB_12.Checked == mounted_ok)
			{
		    	// Edition_RB_12 branch, image index 12.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// Index 12 requested.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 12";
		    	Pros.Start();
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	Pros.WaitForExit();
		    	
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Number becomes "12".
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"12";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Strips "12   -   ".
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_12.Text.Replace("12   -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Last LANGUAGE value wins.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				Pros.Close();
				// Temporary output removed before mounting.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else if (Edition_RB_13.Enabled == mounted_ok && Edition_RB_13.Checked == mounted_ok)
			{
		    	// Edition_RB_13 branch, image index 13.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// Index 13 requested.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 13";
		    	Pros.Start();
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	Pros.WaitForExit();
		    	
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Number becomes "13".
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"13";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Strips "13   -   ".
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_13.Text.Replace("13   -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Last LANGUAGE value wins.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				Pros.Close();
				// Temporary output removed before mounting.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else if (Edition_RB_14.Enabled == mounted_ok && Edition_RB_14.Checked == mounted_ok)
			{
		    	// Edition_RB_14 branch, image index 14.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// Index 14 requested.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 14";
		    	Pros.Start();
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	Pros.WaitForExit();
		    	
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Number becomes "14".
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"14";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Strips "14   -   ".
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_14.Text.Replace("14   -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Last LANGUAGE value wins.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				Pros.Close();
				// Temporary output removed before mounting.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else if (Edition_RB_15.Enabled == mounted_ok && Edition_RB_15.Checked == mounted_ok)
			{
		    	// Edition_RB_15 branch, image index 15.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// Index 15 requested.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 15";
		    	Pros.Start();
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	Pros.WaitForExit();
		    	
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Number becomes "15".
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"15";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Strips "15   -   ".
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_15.Text.Replace("15   -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Last LANGUAGE value wins.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				Pros.Close();
				// Temporary output removed before mounting.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else if (Edition_RB_16.Enabled == mounted_ok && Edition_RB_16.Checked == mounted_ok)
			{
		    	// Edition_RB_16 branch, image index 16.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// Index 16 requested.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 16";
		    	Pros.Start();
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	Pros.WaitForExit();
		    	
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Number becomes "16".
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"16";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Strips "16   -   ".
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_16.Text.Replace("16   -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Last LANGUAGE value wins.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				Pros.Close();
				// Temporary output removed before mounting.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else if (Edition_RB_17.Enabled == mounted_ok && Edition_RB_17.Checked == mounted_ok)
			{
		    	// Edition_RB_17 branch, image index 17.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// Index 17 requested.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 17";
		    	Pros.Start();
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	Pros.WaitForExit();
		    	
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Number becomes "17".
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"17";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Strips "17   -   ".
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_17.Text.Replace("17   -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Last LANGUAGE value wins.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				Pros.Close();
				// Temporary output removed before mounting.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else if (Edition_RB_18.Enabled == mounted_ok && Edition_RB_18.Checked == mounted_ok)
			{
		    	// Edition_RB_18 branch, image index 18.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// Index 18 requested.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 18";
		    	Pros.Start();
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	Pros.WaitForExit();
		    	
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Number becomes "18".
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"18";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Strips "18   -   ".
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_18.Text.Replace("18   -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Last LANGUAGE value wins.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				Pros.Close();
				// Temporary output removed before mounting.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else if (Edition_RB_19.Enabled == mounted_ok && Edition_RB_19.Checked == mounted_ok)
			{
		    	// Edition_RB_19 branch, image index 19.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// Index 19 requested.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 19";
		    	Pros.Start();
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	Pros.WaitForExit();
		    	
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Number becomes "19".
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"19";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Strips "19   -   ".
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_19.Text.Replace("19   -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Last LANGUAGE value wins.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				Pros.Close();
				// Temporary output removed before mounting.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else if (Edition_RB_20.Enabled == mounted_ok && Edition_RB_20.Checked == mounted_ok)
			{
		    	// Edition_RB_20 branch, the last and highest index handled; it runs only if
		    	// buttons 1 to 19 all failed the enabled-and-checked test.
		    	Process Pros = new Process();
		    	Pros.StartInfo.FileName = Folder_Apps + "\\ImageX.exe";
		    	Pros.StartInfo.UseShellExecute = false;
		    	Pros.StartInfo.CreateNoWindow = true;
		    	Pros.StartInfo.RedirectStandardOutput = true;
		    	// Index 20 requested.
		    	Pros.StartInfo.Arguments = "/xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 20";
		    	Pros.Start();
		    	using (FileStream Edition_File = File.Create(Folder_Apps + "\\Edition.xml"))
		    	{
		    		Pros.StandardOutput.BaseStream.CopyTo(Edition_File);
		    	}
		    	Pros.WaitForExit();
		    	
		    	Nodes = xmlDoc.GetElementsByTagName("Open");
				
				for (int i = 0; i < Nodes.Count; i++)
				{
				    // change number
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Number")
				    {
				    	// Number becomes "20".
				    	Nodes.Item(i).Attributes.Item(0).InnerText = @"20";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change Edition
				    if (Nodes.Item(i).Attributes.Item(1).Name == "Edition")
				    {
				    	// Strips "20   -   ".
				    	Nodes.Item(i).Attributes.Item(1).InnerText = "" + Edition_RB_20.Text.Replace("20   -   ", "") + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }

				    // change language
				    if (Nodes.Item(i).Attributes.Item(2).Name == "Language")
				    {
				        Xml_Doc = new XmlDocument();
				    	Xml_Doc.Load(@"" + Folder_Apps + "\\Edition.xml");
				    	Lang_Nodes = Xml_Doc.GetElementsByTagName("LANGUAGE");
				    	
				    	for (int j = 0; j < Lang_Nodes.Count; j++)
                        {
				    		// Last LANGUAGE value wins.
				    		Nodes.Item(i).Attributes.Item(2).InnerText = "" + Lang_Nodes.Item(j).InnerText + "";
				    		xmlDoc.Save("WinReducer.xml");
                        }
				    }

				    // change path extraction
				    if (Nodes.Item(i).Attributes.Item(3).Name == "Extract")
				    {
				    	Nodes.Item(i).Attributes.Item(3).InnerText = "" + Folder_Extract + "";
				    	xmlDoc.Save("WinReducer.xml");
				    }
				}

				Pros.Close();
				// Temporary output removed before mounting.
				File.Delete(@"" + Folder_Apps + "\\Edition.xml");
				
				// mount ISO
				ISO_Mount();
			}
			else
			{
				// Create XmlDocument
				XmlDocument xmlDoc5 = new XmlDocument();
				// Reached when no radio button is both enabled and checked. ImageX is not started
				// and WinReducer.xml is not saved; only the message document named by
				// File_Language is read.
				xmlDoc5.Load(@"" + File_Language + "");
				// Collects every OpenFolderISO element; the one whose first attribute is named
				// Error01 supplies the message.
				Nodes = xmlDoc5.GetElementsByTagName("OpenFolderISO");

				for (int i = 0; i < Nodes.Count; i++)
				{
				    // show error message
				    if (Nodes.Item(i).Attributes.Item(0).Name == "Error01")
				    {
				    	// The fifth attribute (index 4) is the text shown, with an empty caption
				    	// and the Hand (error) icon, so that element needs at least five
				    	// attributes. Each element whose first attribute is Error01 shows its own
				    	// box.
				    	MessageBox.Show("" + Nodes.Item(i).Attributes.Item(4).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				    }
				}
			}
		}
	}
}
