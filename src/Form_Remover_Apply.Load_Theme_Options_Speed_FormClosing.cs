/*
 * Loads the settings, language text and theme for a progress form, then starts the background
 * worker `bGW_RemoverApply`. `Variables` must run first: it fills the paths, font and colour
 * fields that `Language`, `Theme` and `LauncherText` read. Hidden text controls act as shared
 * state. `Form_Color_Red/Green/Blue` carry the theme colour to `LauncherText`, and
 * `Options_Folders_ON/OFF` carry image paths to the checkbox paint handler. Closing is refused
 * while `BGW` is "1"; otherwise closing leaves an empty `ToolsISO` marker file behind.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{		
		private void Form_Remover_Apply_Load(object sender, EventArgs e)
		{
			// Set before the worker starts, so any close attempt from here on is cancelled by
			// `Form_Remover_Apply_FormClosing` while the flag stays "1".
			BGW = "1";				
			
			// Order matters: `Language`, `Theme` and `LauncherText` all read `File_Language`,
			// `File_Theme`, `File_Font` and the colour text boxes, which only `Variables` assigns.
			Variables();
			Language();
			Theme();
			
			LauncherText();
			
			// `Lifetime_VIP` becomes "1" only when a `LifetimeVIP` element's text is exactly
			// "true". With no such element, the field keeps whatever value it already had.
			if ( Lifetime_VIP == "1" ) {				
				
				Text = "WinReducer 8.1" + " - " + File_Version + " - LIFETIME VIP Edition";
				
			}	else {				
				
				Text = "WinReducer 8.1" + " - " + File_Version + "";
				
			}	
			
			// Started last, after the title, text and theme are in place on the form.
			bGW_RemoverApply.RunWorkerAsync();
		}
		
	
		/// <summary>
		/// Reads BelraTro.xml and then the theme's Theme.xml; if either file is missing, that block
		/// assigns nothing. When a tag repeats, each loop overwrites the field, so the last element
		/// wins. The language file becomes `Folder_Languages` + "\" + name + ".xml", e.g. folder
		/// "Lang" and name "English" give "Lang\English.xml". The fourth attribute of an `Open`
		/// element overrides the `Folder_Extract` taken from `Extraction`. From the theme, a
		/// non-empty first `Font` attribute sets `File_Font`, and the first three `Color`
		/// attributes go into the red, green and blue text boxes.
		/// </summary>
		void Variables()
		{	
			
			{ XmlNodeList NodeX_List = null; XmlDocument CFG	= null;	if (File.Exists("BelraTro.xml")) { CFG = new XmlDocument(); CFG.XmlResolver = null; CFG.Load("BelraTro.xml"); NodeX_List = CFG.GetElementsByTagName("Configuration"); for (int i = 0; i < NodeX_List.Count; i++ ) { Folder_Configuration = "" + NodeX_List.Item(i).InnerText + ""; } NodeX_List = CFG.GetElementsByTagName("Languages"); for ( int i = 0; i < NodeX_List.Count; i++ ) { Folder_Languages = "" + NodeX_List.Item(i).InnerText + ""; } NodeX_List = CFG.GetElementsByTagName("Presets"); for ( int i = 0; i < NodeX_List.Count; i++ ) { Folder_Presets = "" + NodeX_List.Item(i).InnerText + ""; } NodeX_List = CFG.GetElementsByTagName("Software"); for ( int i = 0; i < NodeX_List.Count; i++ ) { Folder_Apps = "" + NodeX_List.Item(i).InnerText + ""; } NodeX_List = CFG.GetElementsByTagName("Themes"); for ( int i = 0; i < NodeX_List.Count; i++ ) { Folder_Themes = "" + NodeX_List.Item(i).InnerText + ""; } NodeX_List = CFG.GetElementsByTagName("Work"); for ( int i = 0; i < NodeX_List.Count; i++ ) { Folder_Work = "" + NodeX_List.Item(i).InnerText + ""; } NodeX_List = CFG.GetElementsByTagName("Extraction"); for ( int i = 0; i < NodeX_List.Count; i++ ) { Folder_Extract = "" + NodeX_List.Item(i).InnerText + ""; } NodeX_List = CFG.GetElementsByTagName("Integrate"); for ( int i = 0; i < NodeX_List.Count; i++ ) { Folder_Integrate = "" + NodeX_List.Item(i).InnerText + ""; } NodeX_List = CFG.GetElementsByTagName("ISO"); for ( int i = 0; i < NodeX_List.Count; i++ ) { Folder_ISO = "" + NodeX_List.Item(i).InnerText + ""; } NodeX_List = CFG.GetElementsByTagName("Mount"); for ( int i = 0; i < NodeX_List.Count; i++ ) { Folder_Mount = "" + NodeX_List.Item(i).InnerText + ""; } NodeX_List = CFG.GetElementsByTagName("Language"); for ( int i = 0; i < NodeX_List.Count; i++ ) { File_Language = "" + Folder_Languages + "\\" + NodeX_List.Item(i).InnerText + ".xml"; } NodeX_List = CFG.GetElementsByTagName("Theme"); for ( int i = 0; i < NodeX_List.Count; i++ ) { File_Theme = "" + Folder_Themes + "\\" + NodeX_List.Item(i).InnerText + ""; } NodeX_List = CFG.GetElementsByTagName("Version"); for ( int i = 0; i < NodeX_List.Count; i++ ) { File_Version = "" + NodeX_List.Item(i).InnerText + ""; } NodeX_List = CFG.GetElementsByTagName("LifetimeVIP"); for ( int i = 0; i < NodeX_List.Count; i++ ) { if ( NodeX_List.Item(i).InnerText == "true" ) { Lifetime_VIP = "1"; } else { Lifetime_VIP = "0"; }	} NodeX_List = CFG.GetElementsByTagName("Open"); for ( int i = 0; i < NodeX_List.Count; i++ ) { Folder_Extract = "" + NodeX_List.Item(i).Attributes.Item(3).InnerText + ""; } } }			
		
			{ XmlNodeList NodeX_List = null; XmlDocument CFG	= null;	if (File.Exists(""+File_Theme+"\\Theme.xml" )) { CFG = new XmlDocument(); CFG.XmlResolver = null; CFG.Load(""+File_Theme+"\\Theme.xml" ); NodeX_List = CFG.GetElementsByTagName("Font"); for (int i = 0; i < NodeX_List.Count; i++ ) { if (NodeX_List.Item(i).Attributes.Item(0).InnerText != "") { File_Font = "" + NodeX_List.Item(i).Attributes.Item(0).InnerText + ""; } } NodeX_List = CFG.GetElementsByTagName("Color"); for (int i = 0; i < NodeX_List.Count; i++ ) { Form_Color_Red.Text = "" + NodeX_List.Item(i).Attributes.Item(0).InnerText + ""; Form_Color_Green.Text = "" + NodeX_List.Item(i).Attributes.Item(1).InnerText + ""; Form_Color_Blue.Text = "" + NodeX_List.Item(i).Attributes.Item(2).InnerText + ""; } } }			
		
		}		


		/// <summary>
		/// Only the first attribute of each `Remover` element is inspected. Its name picks the
		/// target label, `OnTop` or `FeaturesCleanup`, and its value becomes the label text.
		/// Without the language file, both labels keep their designer text.
		/// </summary>
		void Language()
		{	
			
			{ XmlNodeList NodeX_List = null; XmlDocument CFG	= null;	if (File.Exists("" + File_Language + "" )) { CFG = new XmlDocument(); CFG.XmlResolver = null; CFG.Load("" + File_Language + "" ); NodeX_List = CFG.GetElementsByTagName("Remover"); for (int i = 0; i < NodeX_List.Count; i++ ) { if (NodeX_List.Item(i).Attributes.Item(0).Name == "OnTop") { Options_AlwaysOnTop_Text.Text = "" + NodeX_List.Item(i).Attributes.Item(0).InnerText + ""; } if (NodeX_List.Item(i).Attributes.Item(0).Name == "FeaturesCleanup") { Features_Cleanup_Text.Text = "" + NodeX_List.Item(i).Attributes.Item(0).InnerText + ""; } } } }			
	
		}


		void Theme()
		{	
			// Reset on every call and set to "1" whenever a referenced image file is absent. A
			// missing image leaves the earlier background or picture in place.
			Error_Code = "0";			
			
			{ XmlNodeList NodeX_List = null; XmlDocument CFG	= null;	if (File.Exists(""+File_Theme+"\\Theme.xml" )) { CFG = new XmlDocument(); CFG.XmlResolver = null; CFG.Load(""+File_Theme+"\\Theme.xml" ); NodeX_List = CFG.GetElementsByTagName("Removing"); for (int i = 0; i < NodeX_List.Count; i++ ) { if (NodeX_List.Item(i).Attributes.Item(0).Name == "Background") { if (File.Exists(""+File_Theme+"\\" + NodeX_List.Item(i).Attributes.Item(0).InnerText + ""))	{ BackgroundImage = Image.FromFile(""+File_Theme+"\\" + NodeX_List.Item(i).Attributes.Item(0).InnerText + ""); } else { Error_Code = "1"; } } if ( NodeX_List.Item(i).Attributes.Item(0).Name == "Logo" ) { if (File.Exists(""+File_Theme+"\\" + NodeX_List.Item(i).Attributes.Item(0).InnerText + ""))	{ Options_UpDown.BackgroundImage = Image.FromFile(""+File_Theme+"\\" + NodeX_List.Item(i).Attributes.Item(0).InnerText + ""); } else { Error_Code = "1"; } } if ( NodeX_List.Item(i).Attributes.Item(0).Name == "ON" ) { if (File.Exists(""+File_Theme+"\\" + NodeX_List.Item(i).Attributes.Item(0).InnerText + ""))	{ Options_Folders_ON.Text = ""+File_Theme+"\\" + NodeX_List.Item(i).Attributes.Item(0).InnerText + ""; } else { Error_Code = "1"; } } if ( NodeX_List.Item(i).Attributes.Item(0).Name == "OFF" ) { if (File.Exists(""+File_Theme+"\\" + NodeX_List.Item(i).Attributes.Item(0).InnerText + ""))	{ Options_Folders_OFF.Text = ""+File_Theme+"\\" + NodeX_List.Item(i).Attributes.Item(0).InnerText + ""; } else { Error_Code = "1"; } } } } }			
		}


		/// <summary>
		/// The background and logo are loaded as images, while `ON` and `OFF` store only full paths
		/// in hidden text fields. The paint handler reads those paths later.
		/// </summary>
		void LauncherText()
		{	
		
			// Styling is applied only when the theme folder has a Theme.xml. Otherwise the labels
			// keep their designer font and colour.
			if ( File.Exists(""+File_Theme+"\\Theme.xml" ) )	{		
			
				Color Color_Custom;
				
				// `File_Font` is used as a font family name; the size is 10 points.
				Remover_Apply_Text.Font = new Font("" + File_Font + "", 10);		
				// Each colour box is parsed with `Convert.ToInt16` and passed to `Color.FromArgb`,
				// e.g. "255", "128", "0" give orange. Non-numeric text such as an empty box makes
				// the parse throw, and a value outside 0–255 makes `FromArgb` throw.
				Color_Custom = Color.FromArgb(System.Convert.ToInt16(""+Form_Color_Red.Text+""), System.Convert.ToInt16(""+Form_Color_Green.Text+""), System.Convert.ToInt16(""+Form_Color_Blue.Text+""));		
				Remover_Apply_Text.ForeColor = Color_Custom;	
				Remover_Apply_Text_Number.Font = new Font("" + File_Font + "", 12, FontStyle.Bold);		
				Color_Custom = Color.FromArgb(System.Convert.ToInt16(""+Form_Color_Red.Text+""), System.Convert.ToInt16(""+Form_Color_Green.Text+""), System.Convert.ToInt16(""+Form_Color_Blue.Text+""));		
				Remover_Apply_Text_Number.ForeColor = Color_Custom;	
				Options_AlwaysOnTop_Text.Font = new Font("" + File_Font + "", 10);		
				Color_Custom = Color.FromArgb(System.Convert.ToInt16(""+Form_Color_Red.Text+""), System.Convert.ToInt16(""+Form_Color_Green.Text+""), System.Convert.ToInt16(""+Form_Color_Blue.Text+""));		
				Options_AlwaysOnTop_Text.ForeColor = Color_Custom;		
			}		
		}


		/// <summary>
		/// Draws the ON or OFF image scaled to 50x35 at the control's top-left corner. The image is
		/// reloaded from disk on every paint and disposed straight after by `using`.
		/// </summary>
		void Options_AlwaysOnTop_Check_Paint(object sender, PaintEventArgs e)
		{	
			if ( Options_AlwaysOnTop_Check.Checked == true ) {
				
				// If the stored path does not exist, nothing is drawn over the default rendering.
				if ( File.Exists("" + Options_Folders_ON.Text + "" ) ) {
				
					using (Image img = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
				}
				
			} else if ( Options_AlwaysOnTop_Check.Checked == false ) {
				
				if ( File.Exists("" + Options_Folders_OFF.Text + "" ) ) {
				
					using (Image img = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
				}
			}
		}
		
		/// <summary>
		/// `TopMost` simply mirrors the checkbox, keeping the form above other windows while
		/// checked.
		/// </summary>
		void Options_AlwaysOnTop_Check_CheckedChanged(object sender, EventArgs e)
		{
			if ( Options_AlwaysOnTop_Check.Checked == true ) {
				
				TopMost = true;
				
			} else if ( Options_AlwaysOnTop_Check.Checked == false ) {
				
				TopMost = false;
				
			}
		}				
	
		/// <summary>
		/// Toggles between a 650x250 view with the progress text shown and a 650x150 view with it
		/// hidden. Setting both `MinimumSize` and `MaximumSize` fixes the size so the user cannot
		/// resize it. If `MaximumSize` matches neither size, a click changes nothing.
		/// </summary>
		void Options_UpDown_Click(object sender, EventArgs e)
		{
			if ( MaximumSize == new Size(650, 250) ) {
				
				Remover_Apply_Text_Number.Visible = false;
				Remover_Apply_Text.Visible = false;	
				
				MaximumSize = new Size(650, 150);
				MinimumSize = new Size(650, 150);				
				
			} else if ( MaximumSize == new Size(650, 150) ) {
				
				Remover_Apply_Text_Number.Visible = true;
				Remover_Apply_Text.Visible = true;
			
				MaximumSize = new Size(650, 250);	
				MinimumSize = new Size(650, 250);					
				
			}				
		}
		
		void UpDown_Check_CheckedChanged(object sender, EventArgs e)
		{

		}
		
        // Speed Default

        private void Speed_Default_MouseEnter(object sender, EventArgs e)

        {
            // A new `ToolTip` is created and the language file reloaded on each mouse entry.
            // Unlike `Language`, there is no `File.Exists` check before `Load`.
            ToolTip toolTip1 = null;
            XmlNodeList tags = null;
            XmlDocument xmlDoc = null;
            tags = null;
            toolTip1 = new ToolTip();
            // Times are in milliseconds: the tip appears after 0.5 s and stays for 10 s.
            toolTip1.AutoPopDelay = 10000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load("" + File_Language + "");
            tags = xmlDoc.GetElementsByTagName("Remover");
            for (int i = 0; i < tags.Count; i++)
            {
                // Matches the `Remover` element whose first attribute is named `DefaultTips`; that
                // attribute's value is the whole tooltip.
                if ((tags.Item(i).Attributes.Item(0).Name == "DefaultTips"))
                {
                    toolTip1.SetToolTip(Speed_Default, "" + tags.Item(i).Attributes.Item(0).InnerText + "");
                }
            }
        }
        
        // Speed Good

        private void Speed_Good_MouseEnter(object sender, EventArgs e)

        {
            // Same setup as the Default tooltip but builds the text from attributes 1 to 5 of the
            // same `DefaultTips` element.
            ToolTip toolTip2 = null;
            XmlNodeList tags = null;
            XmlDocument xmlDoc = null;
            tags = null;
            toolTip2 = new ToolTip();
            toolTip2.AutoPopDelay = 10000;
            toolTip2.InitialDelay = 500;
            toolTip2.ReshowDelay = 500;
            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load("" + File_Language + "");
            tags = xmlDoc.GetElementsByTagName("Remover");
            for (int i = 0; i < tags.Count; i++)
            {
                if ((tags.Item(i).Attributes.Item(0).Name == "DefaultTips"))
                {
                    // With attributes 1 to 5 equal to "A","B","C","D","E", the tip reads "A = B :
                    // 1 -> 4 C // D : 1E -> 4E". Attribute 5 is appended after both numbers.
                    toolTip2.SetToolTip(Speed_Good, "" + tags.Item(i).Attributes.Item(1).InnerText + " = " + tags.Item(i).Attributes.Item(2).InnerText + " : 1 -> 4 " + tags.Item(i).Attributes.Item(3).InnerText + " // " + tags.Item(i).Attributes.Item(4).InnerText + " : 1" + tags.Item(i).Attributes.Item(5).InnerText + " -> 4" + tags.Item(i).Attributes.Item(5).InnerText + "");
                }
            }
        }
                
        // Speed Optimal

        private void Speed_Optimal_MouseEnter(object sender, EventArgs e)

        {
            // Same as the Good tooltip, only the numeric ranges differ.
            ToolTip toolTip3 = null;
            XmlNodeList tags = null;
            XmlDocument xmlDoc = null;
            tags = null;
            toolTip3 = new ToolTip();
            toolTip3.AutoPopDelay = 10000;
            toolTip3.InitialDelay = 500;
            toolTip3.ReshowDelay = 500;
            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load("" + File_Language + "");
            tags = xmlDoc.GetElementsByTagName("Remover");
            for (int i = 0; i < tags.Count; i++)
            {
                if ((tags.Item(i).Attributes.Item(0).Name == "DefaultTips"))
                {
                    // With the same attributes as the Good tip, the text reads "A = B : 4 -> 8 C
                    // // D : 4E -> 32E".
                    toolTip3.SetToolTip(Speed_Optimal, "" + tags.Item(i).Attributes.Item(1).InnerText + " = " + tags.Item(i).Attributes.Item(2).InnerText + " : 4 -> 8 " + tags.Item(i).Attributes.Item(3).InnerText + " // " + tags.Item(i).Attributes.Item(4).InnerText + " : 4" + tags.Item(i).Attributes.Item(5).InnerText + " -> 32" + tags.Item(i).Attributes.Item(5).InnerText + "");
                }
            }
        }
     
		/// <summary>
		/// The `BGW` flag decides whether the close is refused or a `ToolsISO` marker file is
		/// written.
		/// </summary>
		void Form_Remover_Apply_FormClosing(object sender, FormClosingEventArgs e)
		{
			FileStream toolsIsoMarker = null;				
			
			if (BGW == "1") {				
	
				// Cancelling keeps the form open for as long as `BGW` is "1".
				e.Cancel = true;
						
			} else if ( Directory.Exists("" + Folder_Apps + "") )	{
			
				// `File.Create` makes an empty `ToolsISO` file in `Folder_Apps`, or truncates one
				// that already exists.
				toolsIsoMarker = File.Create("" + Folder_Apps + "\\ToolsISO");
				
				// Closing the stream releases the file handle at once; only the file's presence is
				// used.
				toolsIsoMarker.Close();
				
			} else {
			
				// Without the `Folder_Apps` directory, the marker goes in the current working
				// directory instead.
				toolsIsoMarker = File.Create("ToolsISO");
				
				toolsIsoMarker.Close();
				
			}
		}
	}
}
