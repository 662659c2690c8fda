/*
 * Fills the form's twenty edition radio buttons from the install.wim under Folder_Extract, one
 * image number at a time from 1 to 20. For each number a cmd.exe process runs ImageX with /xml
 * /info and sends its XML into Edition.xml under Folder_Apps. The method waits for that run, loads
 * the file, reads PKEYCONFIGVERSION, then sets the label, Enabled and Visible state of the
 * matching Edition_RB control, and deletes the file before the next number. Images whose version
 * begins 6.3. are labelled with their NAME, or for numbers 1 and 2 with a DISPLAYNAME when one is
 * present; 6.2., 6.1. and any other version get a disabled button showing the Error04 text from
 * the File_Language XML. The window grows taller after number 5 and again after number 10, and any
 * exception not caught inside a block ends the scan in the outer catch.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;

namespace BelraTro
{
	public partial class Form_Open: Form
	{
		
		/// <summary>
		/// Takes no arguments and returns nothing; its results are the Text, Enabled and Visible
		/// states of Edition_RB_1 through Edition_RB_20 and the form's ClientSize. The blocks run
		/// strictly in order, from 1 to 20, and each one finishes its ImageX run, its parse and its
		/// file delete before the next begins. Each WaitForExit blocks the caller until that run
		/// ends, so the method takes as long as all the runs it reaches put together. Buttons for
		/// numbers the scan never reaches keep the state they had before the call.
		/// </summary>
		private void ISO_Edition()
		{
			// Reassigned in turn to the PKEYCONFIGVERSION, IMAGE, NAME and DISPLAYNAME lists; each
			// GetElementsByTagName call returns a new list built from editionXml.
			XmlNodeList editionNodes;
			// One document serves all twenty numbers; each Load discards what the previous Load
			// read, so nodes from an earlier image are never mixed into a later one.
			XmlDocument editionXml;
			// A single Process instance is started up to twenty times. Only StartInfo.Arguments
			// changes between runs, so the settings made below apply to every run.
			Process imageXProcess;
			editionNodes = null;
			
			// Holds whichever exception was caught last, whether by an inner DISPLAYNAME catch or
			// by the outer catch.
			Exception error;
			// Filled only inside catch blocks: errorMessage by the outer catch, and the two
			// display-name strings by the inner catches of numbers 1 and 2.
			string errorMessage, edition1DisplayNameError, edition2DisplayNameError;
			
			// Selects the first edition button before anything is scanned, so a default choice is
			// set even when the scan later disables button 1 or fails part way.
			Edition_RB_1.Checked = true;
			// Hides the download progress control and shows Open_Mount for the edition list; this
			// method does not change either of them again.
			Updates_Download_Progress.Visible = false;
			Open_Mount.Visible = true;
			
			editionXml = new XmlDocument();
			imageXProcess = new Process();
			// ImageX runs through cmd.exe rather than directly because the command line uses the >
			// redirection operator. The command interpreter handles that operator and
			// Process.Start does not, so this is how ImageX's XML ends up in Edition.xml.
			imageXProcess.StartInfo.FileName = "cmd.exe";
			// UseShellExecute has to be false for RedirectStandardOutput to be allowed; if it were
			// true, Start would throw an InvalidOperationException.
			imageXProcess.StartInfo.UseShellExecute = false;
			// Keeps a console window from appearing for each of the ImageX runs.
			imageXProcess.StartInfo.CreateNoWindow = true;
			// Sends cmd.exe's own standard output to a pipe. ImageX's output does not go into this
			// pipe, because the > in the arguments sends it to Edition.xml first.
			imageXProcess.StartInfo.RedirectStandardOutput = true;
			
			/* Try / Tentar */
				
			try
			{			
				/* Version 1 / Versão 1 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 1 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// After /C the arguments wrap the whole command in one extra pair of quotes.
				// cmd.exe strips the first and last quote of such a string, which leaves the
				// quoted ImageX path, the quoted install.wim path and the quoted Edition.xml path
				// whole even when Folder_Apps or Folder_Extract contains spaces. For this block
				// the command asks ImageX for the XML description of image 1 in install.wim.
				imageXProcess.Start();
				// Blocks until cmd.exe has exited, and with it the ImageX run it started, so
				// Edition.xml has been fully written before Load reads it.
				imageXProcess.WaitForExit();
				// Throws if Edition.xml is missing, empty or not well-formed XML. That exception
				// skips every remaining number and lands in the outer catch at the end of the
				// method.
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				// Collects every PKEYCONFIGVERSION element at any depth. If the image XML has
				// none, the list is empty, the loop below never runs, and Edition_RB_1 keeps its
				// earlier text and state.
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					// Only a version text starting with 6.3. can make the button selectable. The
					// trailing dot is part of the test, so a text such as 6.30 does not match: its
					// fourth character is 0 and not a dot.
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						// For a 6.3. image, the IMAGE elements are searched for the one whose
						// number equals this block's number.
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// Compares the text of the element's first attribute with the string 1
							// using exact, ordinal string equality, so a value written 01, or the
							// 10 of image ten, does not match here.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "1")
							{
								// On a match, the NAME elements of the same document supply the
								// label text.
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								// Every NAME element rewrites the label. When the document holds
								// more than one, the NAME that comes last in document order is the
								// one that stays.
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// The label is the number, a dash and the name. For a name X
									// it reads 1, four spaces, a dash, three spaces, then X.
									// Blocks with one-digit numbers put four spaces after the
									// number and blocks with two digits put three, so the dash
									// stays in the same column for every button from 1 to 20.
									Edition_RB_1.Text = "1    -   " + editionNodes.Item(C_3).InnerText + "";
									// Enabled and Visible are set inside the loop, so when there
									// is no NAME element the loop does not run and the button
									// keeps its earlier text and state.
									Edition_RB_1.Enabled = true;
									Edition_RB_1.Visible = true;
								}
								
								// DISPLAYNAME is read after NAME, so that when one is present it
								// replaces the NAME label. This has its own try, so a failure here
								// does not end the whole scan, unlike a failure anywhere else in
								// the block.
								try
								{
									// With no DISPLAYNAME element in the document this returns an
									// empty list, not null; the loop then does nothing and the
									// NAME label stays.
									editionNodes = editionXml.GetElementsByTagName("DISPLAYNAME");
									
									for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
									{
										// Same label layout as the NAME case, with the DISPLAYNAME
										// text in place of the name; the last DISPLAYNAME element
										// in the document wins.
										Edition_RB_1.Text = "1    -   " + editionNodes.Item(C_3).InnerText + "";
										Edition_RB_1.Enabled = true;
										Edition_RB_1.Visible = true;
									}
								}
								catch (Exception ex)
								{
									// The exception is absorbed here. Its message goes into a
									// local, and the scan carries on with the File.Delete below
									// and then image 2.
									error = ex;
									
									edition1DisplayNameError = "" + error.Message + "";
								}
							}
							else
							{
								// An IMAGE whose first attribute is anything other than exactly 1
								// hides and disables Edition_RB_1.
								Edition_RB_1.Enabled = false;
								Edition_RB_1.Visible = false;
							}
						}
					}
					else
					{
						// A version that does not start with 6.3. never enables the button. The
						// version text only decides which suffix is added to the language-file
						// message.
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							// The file named by File_Language is loaded again each time this
							// branch runs. A missing or malformed file throws, and the scan ends
							// in the outer catch.
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							// Searches the language document for OpenFolderISO elements at any
							// depth; if there are none, the button's text and state stay as they
							// were.
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								// Picks the fourth attribute of each OpenFolderISO element by
								// position, so the attribute order in the language file matters.
								// On an element with fewer than four attributes, Item(3) returns
								// null and reading Name throws, which ends the scan in the outer
								// catch.
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// For a 6.2. image the label is the number, the dash, the
									// Error04 attribute's text and then the suffix : Windows 8.
									Edition_RB_1.Text = "1    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									// Disabled but left visible, so the number and its message
									// stay listed while the button cannot be chosen.
									Edition_RB_1.Enabled = false;
									Edition_RB_1.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							// Same language-file lookup for a version starting with 6.1.; the only
							// difference is the : Windows 7 suffix.
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									Edition_RB_1.Text = "1    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_1.Enabled = false;
									Edition_RB_1.Visible = true;
								}
							}
						}
						else
						{
							// Any version text that matches none of the three prefixes, for
							// example one beginning 6.0., ends up here.
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// No suffix is added, because the version matched none of the
									// known prefixes; the label is the number, the dash and the
									// Error04 text alone.
									Edition_RB_1.Text = "1    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_1.Enabled = false;
									Edition_RB_1.Visible = true;
								}
							}
						}
					}
				}
				
				// Removes the temporary XML once image 1 is handled. The next run's > would
				// overwrite the file anyway, but this delete means no Edition.xml is left in
				// Folder_Apps after a scan that ends normally.
				File.Delete(Folder_Apps + "\\Edition.xml");
				
				/* Version 2 / Versão 2 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 2 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// Image 2 repeats the sequence of image 1 on the same Process object. Start can be
				// called again because the previous run has exited, and it launches a new cmd.exe
				// with the arguments just set for image 2.
				imageXProcess.Start();
				imageXProcess.WaitForExit();
				// The same editionXml is loaded again, so everything it held for image 1 is
				// replaced by image 2's document.
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					// Version test for image 2; as for image 1, only a text starting 6.3. leads to
					// an enabled button.
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// Matches an IMAGE whose first attribute is exactly 2; every result of
							// this block goes to Edition_RB_2.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "2")
							{
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// Same label layout as button 1: a one-digit number followed
									// by four spaces, the dash, three spaces and the name.
									Edition_RB_2.Text = "2    -   " + editionNodes.Item(C_3).InnerText + "";
									Edition_RB_2.Enabled = true;
									Edition_RB_2.Visible = true;
								}
								
								try
								{
									// Numbers 1 and 2 are the only ones that try DISPLAYNAME; from
									// image 3 on, the label comes from NAME alone.
									editionNodes = editionXml.GetElementsByTagName("DISPLAYNAME");
									
									for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
									{
										Edition_RB_2.Text = "2    -   " + editionNodes.Item(C_3).InnerText + "";
										Edition_RB_2.Enabled = true;
										Edition_RB_2.Visible = true;
									}
								}
								catch (Exception ex)
								{
									error = ex;
									
									// As for image 1, a DISPLAYNAME failure is kept in a local of
									// its own and does not stop the scan.
									edition2DisplayNameError = "" + error.Message + "";
								}
							}
							else
							{
								// A non-matching IMAGE hides Edition_RB_2, as the image 1 block
								// does for its own button.
								Edition_RB_2.Enabled = false;
								Edition_RB_2.Visible = false;
							}
						}
					}
					else
					{
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							// The language document is rebuilt here for image 2; nothing loaded
							// for image 1 is reused.
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Error04 text with the : Windows 8 suffix for image 2.
									Edition_RB_2.Text = "2    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									Edition_RB_2.Enabled = false;
									Edition_RB_2.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Error04 text with the : Windows 7 suffix for image 2.
									Edition_RB_2.Text = "2    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_2.Enabled = false;
									Edition_RB_2.Visible = true;
								}
							}
						}
						else
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Error04 text with no suffix for any other version of image
									// 2.
									Edition_RB_2.Text = "2    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_2.Enabled = false;
									Edition_RB_2.Visible = true;
								}
							}
						}
					}
				}
				
				// Cleans up after image 2, before image 3's run writes the file again.
				File.Delete(Folder_Apps + "\\Edition.xml");
				
				/* Version 3 / Versão 3 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 3 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// From image 3 on, the blocks read only NAME and have no inner try, so any
				// exception inside them ends the whole scan in the outer catch.
				imageXProcess.Start();
				imageXProcess.WaitForExit();
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					// Version test for image 3; the three non-6.3. branches below differ only in
					// their suffix.
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// Exact text match on 3, so the 13 of image thirteen does not satisfy
							// this test.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "3")
							{
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// Label for image 3. Only NAME is read, so a DISPLAYNAME in
									// the XML does not change this button.
									Edition_RB_3.Text = "3    -   " + editionNodes.Item(C_3).InnerText + "";
									Edition_RB_3.Enabled = true;
									Edition_RB_3.Visible = true;
								}
							}
							else
							{
								// A non-matching IMAGE leaves Edition_RB_3 hidden and disabled.
								Edition_RB_3.Enabled = false;
								Edition_RB_3.Visible = false;
							}
						}
					}
					else
					{
						// Image 3's version starts with 6.2., so the button is only labelled,
						// never enabled.
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Label for image 3 with the Error04 text and : Windows 8.
									Edition_RB_3.Text = "3    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									Edition_RB_3.Enabled = false;
									Edition_RB_3.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Label for image 3 with the Error04 text and : Windows 7.
									Edition_RB_3.Text = "3    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_3.Enabled = false;
									Edition_RB_3.Visible = true;
								}
							}
						}
						else
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Label for image 3 with the Error04 text alone.
									Edition_RB_3.Text = "3    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_3.Enabled = false;
									Edition_RB_3.Visible = true;
								}
							}
						}
					}
				}
				
				// Temporary file removed after image 3.
				File.Delete(Folder_Apps + "\\Edition.xml");
				
				/* Version 4 / Versão 4 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 4 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// Image 4. From here on the blocks differ from block 3 only in the number passed
				// to ImageX, the number compared with the IMAGE attribute, the label prefix and
				// the button they write.
				imageXProcess.Start();
				imageXProcess.WaitForExit();
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// Exact match on 4 for the IMAGE's first attribute.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "4")
							{
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// Label for image 4: the digit 4, four spaces, dash, three
									// spaces, then the last NAME found.
									Edition_RB_4.Text = "4    -   " + editionNodes.Item(C_3).InnerText + "";
									Edition_RB_4.Enabled = true;
									Edition_RB_4.Visible = true;
								}
							}
							else
							{
								// Hides and disables Edition_RB_4 for an IMAGE that is not number
								// 4.
								Edition_RB_4.Enabled = false;
								Edition_RB_4.Visible = false;
							}
						}
					}
					else
					{
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// The 6.2. message for image 4; the button is disabled but
									// stays visible.
									Edition_RB_4.Text = "4    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									Edition_RB_4.Enabled = false;
									Edition_RB_4.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// The 6.1. message for image 4.
									Edition_RB_4.Text = "4    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_4.Enabled = false;
									Edition_RB_4.Visible = true;
								}
							}
						}
						else
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// The message without a suffix for other versions of image 4.
									Edition_RB_4.Text = "4    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_4.Enabled = false;
									Edition_RB_4.Visible = true;
								}
							}
						}
					}
				}
				
				// Cleans up after image 4.
				File.Delete(Folder_Apps + "\\Edition.xml");
				
				/* Version 5 / Versão 5 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 5 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// Image 5 is the last one handled at the form's starting size; once this block
				// finishes without an exception, the form is resized before image 6.
				imageXProcess.Start();
				imageXProcess.WaitForExit();
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// Exact match on 5.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "5")
							{
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// Label for image 5 from NAME.
									Edition_RB_5.Text = "5    -   " + editionNodes.Item(C_3).InnerText + "";
									Edition_RB_5.Enabled = true;
									Edition_RB_5.Visible = true;
								}
							}
							else
							{
								// Edition_RB_5 is hidden when the IMAGE number differs.
								Edition_RB_5.Enabled = false;
								Edition_RB_5.Visible = false;
							}
						}
					}
					else
					{
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.2. label for image 5.
									Edition_RB_5.Text = "5    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									Edition_RB_5.Enabled = false;
									Edition_RB_5.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.1. label for image 5.
									Edition_RB_5.Text = "5    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_5.Enabled = false;
									Edition_RB_5.Visible = true;
								}
							}
						}
						else
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Label for image 5 with no suffix.
									Edition_RB_5.Text = "5    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_5.Enabled = false;
									Edition_RB_5.Visible = true;
								}
							}
						}
					}
				}
				
				// After this delete, ClientSize is set to 628 by 380 so that the buttons of the
				// next block have room. A failure in any of images 1 to 5 skips that resize, since
				// the exception jumps straight to the outer catch.
				File.Delete(Folder_Apps + "\\Edition.xml");
				
				// Note: We resize the window depending on the number of editions.
				// Nota: Redimensionar a janela consoante o número de edições.
				
				ClientSize = new Size(628, 380);
				
				/* Version 6 / Versão 6 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 6 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// Reached only when images 1 to 5 all finished without an exception, so the client
				// area is already 628 by 380 when image 6 is queried.
				imageXProcess.Start();
				imageXProcess.WaitForExit();
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// Exact match on 6.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "6")
							{
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// Label for image 6 from NAME.
									Edition_RB_6.Text = "6    -   " + editionNodes.Item(C_3).InnerText + "";
									Edition_RB_6.Enabled = true;
									Edition_RB_6.Visible = true;
								}
							}
							else
							{
								// Hides Edition_RB_6 when the IMAGE number is not 6.
								Edition_RB_6.Enabled = false;
								Edition_RB_6.Visible = false;
							}
						}
					}
					else
					{
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.2. label for image 6; Enabled false keeps it from being
									// selected.
									Edition_RB_6.Text = "6    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									Edition_RB_6.Enabled = false;
									Edition_RB_6.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.1. label for image 6.
									Edition_RB_6.Text = "6    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_6.Enabled = false;
									Edition_RB_6.Visible = true;
								}
							}
						}
						else
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Label with no suffix for other versions of image 6.
									Edition_RB_6.Text = "6    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_6.Enabled = false;
									Edition_RB_6.Visible = true;
								}
							}
						}
					}
				}
				
				// Cleans up after image 6.
				File.Delete(Folder_Apps + "\\Edition.xml");
				
				/* Version 7 / Versão 7 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 7 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// Image 7 follows the same sequence: run, wait, load, version test, button update,
				// delete.
				imageXProcess.Start();
				imageXProcess.WaitForExit();
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// Exact match on 7.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "7")
							{
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// Label for image 7 from NAME.
									Edition_RB_7.Text = "7    -   " + editionNodes.Item(C_3).InnerText + "";
									Edition_RB_7.Enabled = true;
									Edition_RB_7.Visible = true;
								}
							}
							else
							{
								// Edition_RB_7 is hidden and disabled for any other IMAGE number.
								Edition_RB_7.Enabled = false;
								Edition_RB_7.Visible = false;
							}
						}
					}
					else
					{
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.2. label for image 7.
									Edition_RB_7.Text = "7    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									Edition_RB_7.Enabled = false;
									Edition_RB_7.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.1. label for image 7.
									Edition_RB_7.Text = "7    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_7.Enabled = false;
									Edition_RB_7.Visible = true;
								}
							}
						}
						else
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Label with no suffix for image 7.
									Edition_RB_7.Text = "7    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_7.Enabled = false;
									Edition_RB_7.Visible = true;
								}
							}
						}
					}
				}
				
				// Cleans up after image 7.
				File.Delete(Folder_Apps + "\\Edition.xml");
				
				/* Version 8 / Versão 8 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 8 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// Image 8; a Load failure here leaves buttons 8 to 20 as they were before the
				// call.
				imageXProcess.Start();
				imageXProcess.WaitForExit();
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// Exact match on 8.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "8")
							{
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// Label for image 8 from NAME.
									Edition_RB_8.Text = "8    -   " + editionNodes.Item(C_3).InnerText + "";
									Edition_RB_8.Enabled = true;
									Edition_RB_8.Visible = true;
								}
							}
							else
							{
								// Hides Edition_RB_8 when the IMAGE number differs.
								Edition_RB_8.Enabled = false;
								Edition_RB_8.Visible = false;
							}
						}
					}
					else
					{
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.2. label for image 8.
									Edition_RB_8.Text = "8    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									Edition_RB_8.Enabled = false;
									Edition_RB_8.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.1. label for image 8.
									Edition_RB_8.Text = "8    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_8.Enabled = false;
									Edition_RB_8.Visible = true;
								}
							}
						}
						else
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Label with no suffix for image 8.
									Edition_RB_8.Text = "8    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_8.Enabled = false;
									Edition_RB_8.Visible = true;
								}
							}
						}
					}
				}
				
				// Cleans up after image 8.
				File.Delete(Folder_Apps + "\\Edition.xml");
				
				/* Version 9 / Versão 9 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 9 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// Image 9, the last one-digit number; its label prefix still uses four spaces.
				imageXProcess.Start();
				imageXProcess.WaitForExit();
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// Exact match on 9.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "9")
							{
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// Label for image 9 from NAME.
									Edition_RB_9.Text = "9    -   " + editionNodes.Item(C_3).InnerText + "";
									Edition_RB_9.Enabled = true;
									Edition_RB_9.Visible = true;
								}
							}
							else
							{
								// Edition_RB_9 is hidden for a different IMAGE number.
								Edition_RB_9.Enabled = false;
								Edition_RB_9.Visible = false;
							}
						}
					}
					else
					{
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.2. label for image 9.
									Edition_RB_9.Text = "9    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									Edition_RB_9.Enabled = false;
									Edition_RB_9.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.1. label for image 9.
									Edition_RB_9.Text = "9    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_9.Enabled = false;
									Edition_RB_9.Visible = true;
								}
							}
						}
						else
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Label with no suffix for image 9.
									Edition_RB_9.Text = "9    -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_9.Enabled = false;
									Edition_RB_9.Visible = true;
								}
							}
						}
					}
				}
				
				// Cleans up after image 9.
				File.Delete(Folder_Apps + "\\Edition.xml");
				
				/* Version 10 / Versão 10 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 10 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// Image 10 is the last one handled at the 628 by 380 size; the next resize follows
				// this block.
				imageXProcess.Start();
				imageXProcess.WaitForExit();
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// The comparison is with the whole text 10. Since == on strings is
							// exact, an attribute reading 1 or 100 does not match, even though
							// both share leading characters with 10.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "10")
							{
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// Two-digit prefix: 10, three spaces, dash, three spaces. With
									// one space fewer than the one-digit prefixes, every label
									// keeps the dash in the same column.
									Edition_RB_10.Text = "10   -   " + editionNodes.Item(C_3).InnerText + "";
									Edition_RB_10.Enabled = true;
									Edition_RB_10.Visible = true;
								}
							}
							else
							{
								// Hides Edition_RB_10 for a different IMAGE number.
								Edition_RB_10.Enabled = false;
								Edition_RB_10.Visible = false;
							}
						}
					}
					else
					{
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.2. label for image 10, using the same three-space prefix.
									Edition_RB_10.Text = "10   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									Edition_RB_10.Enabled = false;
									Edition_RB_10.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.1. label for image 10.
									Edition_RB_10.Text = "10   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_10.Enabled = false;
									Edition_RB_10.Visible = true;
								}
							}
						}
						else
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Label with no suffix for image 10.
									Edition_RB_10.Text = "10   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_10.Enabled = false;
									Edition_RB_10.Visible = true;
								}
							}
						}
					}
				}
				
				// After this delete, ClientSize becomes 628 by 620 to make room for the buttons of
				// images 11 to 20. Like the first resize, this one happens only if every earlier
				// block finished without an exception.
				File.Delete(Folder_Apps + "\\Edition.xml");
				
				// Note: We resize the window depending on the number of editions.
				// Nota: Redimensionar a janela consoante o número de edições.
				
				ClientSize = new Size(628, 620);
				
				/* Version 11 / Versão 11 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 11 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// Reached only after both resizes, so the form is at its 628 by 620 size for
				// images 11 to 20.
				imageXProcess.Start();
				imageXProcess.WaitForExit();
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// Exact match on 11.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "11")
							{
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// Label for image 11 from NAME.
									Edition_RB_11.Text = "11   -   " + editionNodes.Item(C_3).InnerText + "";
									Edition_RB_11.Enabled = true;
									Edition_RB_11.Visible = true;
								}
							}
							else
							{
								// Edition_RB_11 is hidden and disabled when the IMAGE number
								// differs.
								Edition_RB_11.Enabled = false;
								Edition_RB_11.Visible = false;
							}
						}
					}
					else
					{
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.2. label for image 11.
									Edition_RB_11.Text = "11   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									Edition_RB_11.Enabled = false;
									Edition_RB_11.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.1. label for image 11.
									Edition_RB_11.Text = "11   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_11.Enabled = false;
									Edition_RB_11.Visible = true;
								}
							}
						}
						else
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Label with no suffix for image 11.
									Edition_RB_11.Text = "11   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_11.Enabled = false;
									Edition_RB_11.Visible = true;
								}
							}
						}
					}
				}
				
				// Cleans up after image 11.
				File.Delete(Folder_Apps + "\\Edition.xml");
				
				/* Version 12 / Versão 12 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 12 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// Image 12; no size change follows this block or any later one.
				imageXProcess.Start();
				imageXProcess.WaitForExit();
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// Exact match on 12.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "12")
							{
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// Label for image 12 from NAME.
									Edition_RB_12.Text = "12   -   " + editionNodes.Item(C_3).InnerText + "";
									Edition_RB_12.Enabled = true;
									Edition_RB_12.Visible = true;
								}
							}
							else
							{
								// Hides Edition_RB_12 for any other IMAGE number.
								Edition_RB_12.Enabled = false;
								Edition_RB_12.Visible = false;
							}
						}
					}
					else
					{
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.2. label for image 12.
									Edition_RB_12.Text = "12   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									Edition_RB_12.Enabled = false;
									Edition_RB_12.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.1. label for image 12.
									Edition_RB_12.Text = "12   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_12.Enabled = false;
									Edition_RB_12.Visible = true;
								}
							}
						}
						else
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Label with no suffix for image 12.
									Edition_RB_12.Text = "12   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_12.Enabled = false;
									Edition_RB_12.Visible = true;
								}
							}
						}
					}
				}
				
				// Cleans up after image 12.
				File.Delete(Folder_Apps + "\\Edition.xml");
				
				/* Version 13 / Versão 13 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 13 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// Image 13; the language file is read again only if this image's version is not
				// 6.3.
				imageXProcess.Start();
				imageXProcess.WaitForExit();
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// Exact match on 13.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "13")
							{
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// Label for image 13 from NAME.
									Edition_RB_13.Text = "13   -   " + editionNodes.Item(C_3).InnerText + "";
									Edition_RB_13.Enabled = true;
									Edition_RB_13.Visible = true;
								}
							}
							else
							{
								// Edition_RB_13 is hidden for a different IMAGE number.
								Edition_RB_13.Enabled = false;
								Edition_RB_13.Visible = false;
							}
						}
					}
					else
					{
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.2. label for image 13.
									Edition_RB_13.Text = "13   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									Edition_RB_13.Enabled = false;
									Edition_RB_13.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.1. label for image 13.
									Edition_RB_13.Text = "13   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_13.Enabled = false;
									Edition_RB_13.Visible = true;
								}
							}
						}
						else
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Label with no suffix for image 13.
									Edition_RB_13.Text = "13   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_13.Enabled = false;
									Edition_RB_13.Visible = true;
								}
							}
						}
					}
				}
				
				// Cleans up after image 13.
				File.Delete(Folder_Apps + "\\Edition.xml");
				
				/* Version 14 / Versão 14 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 14 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// Image 14, on the same reused Process and XmlDocument as every earlier block.
				imageXProcess.Start();
				imageXProcess.WaitForExit();
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// Exact match on 14.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "14")
							{
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// Label for image 14 from NAME.
									Edition_RB_14.Text = "14   -   " + editionNodes.Item(C_3).InnerText + "";
									Edition_RB_14.Enabled = true;
									Edition_RB_14.Visible = true;
								}
							}
							else
							{
								// Hides Edition_RB_14 when the IMAGE number differs.
								Edition_RB_14.Enabled = false;
								Edition_RB_14.Visible = false;
							}
						}
					}
					else
					{
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.2. label for image 14.
									Edition_RB_14.Text = "14   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									Edition_RB_14.Enabled = false;
									Edition_RB_14.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.1. label for image 14.
									Edition_RB_14.Text = "14   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_14.Enabled = false;
									Edition_RB_14.Visible = true;
								}
							}
						}
						else
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Label with no suffix for image 14.
									Edition_RB_14.Text = "14   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_14.Enabled = false;
									Edition_RB_14.Visible = true;
								}
							}
						}
					}
				}
				
				// Cleans up after image 14.
				File.Delete(Folder_Apps + "\\Edition.xml");
				
				/* Version 15 / Versão 15 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 15 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// Image 15; WaitForExit again makes sure ImageX has finished writing before the
				// load.
				imageXProcess.Start();
				imageXProcess.WaitForExit();
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// Exact match on 15.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "15")
							{
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// Label for image 15 from NAME.
									Edition_RB_15.Text = "15   -   " + editionNodes.Item(C_3).InnerText + "";
									Edition_RB_15.Enabled = true;
									Edition_RB_15.Visible = true;
								}
							}
							else
							{
								// Edition_RB_15 is hidden and disabled for any other IMAGE number.
								Edition_RB_15.Enabled = false;
								Edition_RB_15.Visible = false;
							}
						}
					}
					else
					{
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.2. label for image 15.
									Edition_RB_15.Text = "15   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									Edition_RB_15.Enabled = false;
									Edition_RB_15.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.1. label for image 15.
									Edition_RB_15.Text = "15   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_15.Enabled = false;
									Edition_RB_15.Visible = true;
								}
							}
						}
						else
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Label with no suffix for image 15.
									Edition_RB_15.Text = "15   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_15.Enabled = false;
									Edition_RB_15.Visible = true;
								}
							}
						}
					}
				}
				
				// Cleans up after image 15.
				File.Delete(Folder_Apps + "\\Edition.xml");
				
				/* Version 16 / Versão 16 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 16 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// Image 16; an exception here leaves buttons 16 to 20 untouched.
				imageXProcess.Start();
				imageXProcess.WaitForExit();
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// Exact match on 16.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "16")
							{
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// Label for image 16 from NAME.
									Edition_RB_16.Text = "16   -   " + editionNodes.Item(C_3).InnerText + "";
									Edition_RB_16.Enabled = true;
									Edition_RB_16.Visible = true;
								}
							}
							else
							{
								// Hides Edition_RB_16 for a different IMAGE number.
								Edition_RB_16.Enabled = false;
								Edition_RB_16.Visible = false;
							}
						}
					}
					else
					{
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.2. label for image 16.
									Edition_RB_16.Text = "16   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									Edition_RB_16.Enabled = false;
									Edition_RB_16.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.1. label for image 16.
									Edition_RB_16.Text = "16   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_16.Enabled = false;
									Edition_RB_16.Visible = true;
								}
							}
						}
						else
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Label with no suffix for image 16.
									Edition_RB_16.Text = "16   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_16.Enabled = false;
									Edition_RB_16.Visible = true;
								}
							}
						}
					}
				}
				
				// Cleans up after image 16.
				File.Delete(Folder_Apps + "\\Edition.xml");
				
				/* Version 17 / Versão 17 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 17 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// Image 17 follows the same run, load, test and update steps.
				imageXProcess.Start();
				imageXProcess.WaitForExit();
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// Exact match on 17.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "17")
							{
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// Label for image 17 from NAME.
									Edition_RB_17.Text = "17   -   " + editionNodes.Item(C_3).InnerText + "";
									Edition_RB_17.Enabled = true;
									Edition_RB_17.Visible = true;
								}
							}
							else
							{
								// Edition_RB_17 is hidden when the IMAGE number differs.
								Edition_RB_17.Enabled = false;
								Edition_RB_17.Visible = false;
							}
						}
					}
					else
					{
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.2. label for image 17.
									Edition_RB_17.Text = "17   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									Edition_RB_17.Enabled = false;
									Edition_RB_17.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.1. label for image 17.
									Edition_RB_17.Text = "17   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_17.Enabled = false;
									Edition_RB_17.Visible = true;
								}
							}
						}
						else
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Label with no suffix for image 17.
									Edition_RB_17.Text = "17   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_17.Enabled = false;
									Edition_RB_17.Visible = true;
								}
							}
						}
					}
				}
				
				// Cleans up after image 17.
				File.Delete(Folder_Apps + "\\Edition.xml");
				
				/* Version 18 / Versão 18 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 18 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// Image 18.
				imageXProcess.Start();
				imageXProcess.WaitForExit();
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// Exact match on 18.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "18")
							{
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// Label for image 18 from NAME.
									Edition_RB_18.Text = "18   -   " + editionNodes.Item(C_3).InnerText + "";
									Edition_RB_18.Enabled = true;
									Edition_RB_18.Visible = true;
								}
							}
							else
							{
								// Hides Edition_RB_18 for any other IMAGE number.
								Edition_RB_18.Enabled = false;
								Edition_RB_18.Visible = false;
							}
						}
					}
					else
					{
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.2. label for image 18.
									Edition_RB_18.Text = "18   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									Edition_RB_18.Enabled = false;
									Edition_RB_18.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.1. label for image 18.
									Edition_RB_18.Text = "18   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_18.Enabled = false;
									Edition_RB_18.Visible = true;
								}
							}
						}
						else
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Label with no suffix for image 18.
									Edition_RB_18.Text = "18   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_18.Enabled = false;
									Edition_RB_18.Visible = true;
								}
							}
						}
					}
				}
				
				// Cleans up after image 18.
				File.Delete(Folder_Apps + "\\Edition.xml");
				
				/* Version 19 / Versão 19 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 19 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// Image 19, the second to last number queried.
				imageXProcess.Start();
				imageXProcess.WaitForExit();
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// Exact match on 19.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "19")
							{
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// Label for image 19 from NAME.
									Edition_RB_19.Text = "19   -   " + editionNodes.Item(C_3).InnerText + "";
									Edition_RB_19.Enabled = true;
									Edition_RB_19.Visible = true;
								}
							}
							else
							{
								// Edition_RB_19 is hidden for a different IMAGE number.
								Edition_RB_19.Enabled = false;
								Edition_RB_19.Visible = false;
							}
						}
					}
					else
					{
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.2. label for image 19.
									Edition_RB_19.Text = "19   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									Edition_RB_19.Enabled = false;
									Edition_RB_19.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.1. label for image 19.
									Edition_RB_19.Text = "19   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_19.Enabled = false;
									Edition_RB_19.Visible = true;
								}
							}
						}
						else
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Label with no suffix for image 19.
									Edition_RB_19.Text = "19   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_19.Enabled = false;
									Edition_RB_19.Visible = true;
								}
							}
						}
					}
				}
				
				// Cleans up after image 19.
				File.Delete(Folder_Apps + "\\Edition.xml");
				
				/* Version 20 / Versão 20 */
				
				imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 20 > \"" + Folder_Apps + "\\Edition.xml\"\"";
				// Image 20 is the last number queried; any image in install.wim numbered above 20
				// is never examined by this method.
				imageXProcess.Start();
				imageXProcess.WaitForExit();
				editionXml.Load(Folder_Apps + "\\Edition.xml");
				editionNodes = editionXml.GetElementsByTagName("PKEYCONFIGVERSION");
				
				for (int C_1 = 0; C_1 < editionNodes.Count; C_1++)
				{
					if (editionNodes.Item(C_1).InnerText.StartsWith("6.3."))
					{
						editionNodes = editionXml.GetElementsByTagName("IMAGE");
						
						for (int C_2 = 0; C_2 < editionNodes.Count; C_2++)
						{
							// Exact match on 20.
							if (editionNodes.Item(C_2).Attributes.Item(0).InnerText == "20")
							{
								editionNodes = editionXml.GetElementsByTagName("NAME");
								
								for (int C_3 = 0; C_3 < editionNodes.Count; C_3++)
								{
									// Label for image 20 from NAME.
									Edition_RB_20.Text = "20   -   " + editionNodes.Item(C_3).InnerText + "";
									Edition_RB_20.Enabled = true;
									Edition_RB_20.Visible = true;
								}
							}
							else
							{
								// Hides Edition_RB_20 when the IMAGE number differs.
								Edition_RB_20.Enabled = false;
								Edition_RB_20.Visible = false;
							}
						}
					}
					else
					{
						if (editionNodes.Item(C_1).InnerText.StartsWith("6.2."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.2. label for image 20.
									Edition_RB_20.Text = "20   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 8";
									Edition_RB_20.Enabled = false;
									Edition_RB_20.Visible = true;
								}
							}
						}
						else if (editionNodes.Item(C_1).InnerText.StartsWith("6.1."))
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// 6.1. label for image 20.
									Edition_RB_20.Text = "20   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + " : Windows 7";
									Edition_RB_20.Enabled = false;
									Edition_RB_20.Visible = true;
								}
							}
						}
						else
						{
							XmlDocument languageXml = new XmlDocument();
							languageXml.Load("" + File_Language + "");
							XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
							
							for (int C_2 = 0; C_2 < openFolderIsoNodes.Count; C_2++)
							{
								if (openFolderIsoNodes.Item(C_2).Attributes.Item(3).Name == "Error04")
								{
									// Label with no suffix for image 20.
									Edition_RB_20.Text = "20   -   " + openFolderIsoNodes.Item(C_2).Attributes.Item(3).InnerText + "";
									Edition_RB_20.Enabled = false;
									Edition_RB_20.Visible = true;
								}
							}
						}
					}
				}
				
				// Final cleanup. A scan that gets this far leaves no Edition.xml behind, and the
				// form stays at 628 by 620.
				File.Delete(Folder_Apps + "\\Edition.xml");
			}
			catch (Exception ex)
			{
				// Catches any exception not handled inside a block: a failed Start, a Load of a
				// missing or malformed Edition.xml or language file, or a null attribute. Buttons
				// filled before the failure keep their new state, while the failing number and all
				// later ones keep what they had before the call.
				error = ex;
				
				// The message is kept only in a local; this method shows no dialog and writes no
				// log for the failure.
				errorMessage = "" + error.Message + "";
				
				// Removes any Edition.xml left by the failing run, because the exception skipped
				// the File.Delete at the end of that block.
				File.Delete(Folder_Apps + "\\Edition.xml");
			}
		}
	}	
}
