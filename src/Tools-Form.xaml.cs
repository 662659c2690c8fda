/*
 * Sets up a tools window at load time from a settings XML, a language XML and a theme folder, then
 * shows whatever the marker files request. The load handler runs three steps in a fixed order. The
 * first fills the shared path, version and flag fields that the other two read. The second puts
 * localized captions on controls, and the third loads images, logs missing ones and then acts on
 * the marker files. Markers named ToolsUpdates, ToolsISO, ToolsUSB and Tools are looked for both
 * in the working directory and in the software folder, and each one found is deleted, so it is
 * acted on once.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Windows;
using System.IO.Compression;
using System.Windows.Forms;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Tools : System.Windows.Forms.Form
    {
		/// <summary>
		/// Runs the three loaders in this order for two reasons. Language and Theme build their
		/// paths from fields that Variables fills, and Theme deletes the marker files that Language
		/// still needs to test. The window title is set again after them, so any title that
		/// Language read from the language file is replaced here.
		/// </summary>
		private void Form_Tools_Load(object sender, System.EventArgs e)
        {
			// Loading Parameters
			Variables(); Language(); Theme();
			
			// Check version
			if(Lifetime_VIP == "1")
			{
				Text = "LIFETIME VIP Edition";
			}
			else
			{
				// With File_Version "2.0", for example, the title becomes the fixed prefix, a
				// spaced hyphen and "2.0". An empty version leaves the prefix ending in the hyphen
				// and a space.
				Text = "WinReducer 8.1 - " + File_Version + "";
			}
		}
		#region Parameters
		// Loading Application Parameters
private void Variables()
{
    // Variables
    XmlNodeList ELEMENT_REFERENCE = null;

    // Reading WinReducer.xml
    if(System.IO.File.Exists("WinReducer.xml"))
    {
        // Create Element Object
        XmlDocument ELEMENT_SECTION_READER = new XmlDocument();
        // Reads the settings file by relative path from the current directory; if it is absent,
        // none of the fields below change. Malformed XML makes Load throw, and nothing in this
        // method catches it. Each tag is looked up anywhere in the document, and when a tag occurs
        // more than once the loop keeps the last occurrence's text, because every pass overwrites
        // the field.
        ELEMENT_SECTION_READER.Load("WinReducer.xml");
        
        // Configuration
        ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("Configuration");
        for(int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
        {
            Folder_Configuration = "" + ELEMENT_REFERENCE.Item(cntr).InnerText + "";            
        }
        
        // Languages
        ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("Languages");
        for(int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
        {
            // Folder_Languages has to be read before the Language tag further down, because
            // File_Language is built from it.
            Folder_Languages = "" + ELEMENT_REFERENCE.Item(cntr).InnerText + "";            
        }
	      	
        // Presets
        ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("Presets");
        for(int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
        {
            Folder_Presets = "" + ELEMENT_REFERENCE.Item(cntr).InnerText + "";            
        }
        
        // Software
        ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("Software");
        for(int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
        {
            // Folder_Apps is the second place, besides the working directory, where Language and
            // Theme look for marker files and where Theme deletes them.
            Folder_Apps = "" + ELEMENT_REFERENCE.Item(cntr).InnerText + "";            
        }
	
        // Themes
        ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("Themes");
        for(int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
        {
            // Folder_Themes has to be read before the Theme tag further down, because File_Theme
            // is built from it.
            Folder_Themes = "" + ELEMENT_REFERENCE.Item(cntr).InnerText + "";            
        }

        // Work
        ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("Work");
        for(int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
        {
            Folder_Work = "" + ELEMENT_REFERENCE.Item(cntr).InnerText + "";            
        }
	
        // Extraction
        ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("Extraction");
        for(int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
        {
            Folder_Extract = "" + ELEMENT_REFERENCE.Item(cntr).InnerText + "";            
        }

        // Integrate
        ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("Integrate");
        for(int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
        {
            Folder_Integrate = "" + ELEMENT_REFERENCE.Item(cntr).InnerText + "";            
        }

        // ISO
        ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("ISO");
        for(int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
        {
            // Folder_ISO later becomes the default folder text when a ToolsISO marker opens the
            // ISO panel.
            Folder_ISO = "" + ELEMENT_REFERENCE.Item(cntr).InnerText + "";            
        }

        // Mount
        ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("Mount");
        for(int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
        {
            Folder_Mount = "" + ELEMENT_REFERENCE.Item(cntr).InnerText + "";            
        }

        // Language
        ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("Language");
        for(int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
        {
            // With Folder_Languages "Lang" and a Language element holding "English", File_Language
            // becomes "Lang\English.xml". GetElementsByTagName matches whole names, so the
            // Languages element read earlier is not picked up by this lookup.
            File_Language = "" + Folder_Languages + "\\" + ELEMENT_REFERENCE.Item(cntr).InnerText + ".xml";            
        }

        // Theme
        ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("Theme");
        for(int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
        {
            // Unlike the language entry, no extension is added because File_Theme names a folder.
            // The theme document is expected at File_Theme\Theme.xml, and the image names inside
            // it are resolved against that same folder.
            File_Theme = "" + Folder_Themes + "\\" + ELEMENT_REFERENCE.Item(cntr).InnerText + "";
        }

        // Version
        ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("Version");
        for(int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
        {
            File_Version = "" + ELEMENT_REFERENCE.Item(cntr).InnerText + "";            
        }

        // LifetimeVIP
        ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("LifetimeVIP");
        for(int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
        {
            // The comparison is exact and case-sensitive, so "True" or " true" gives "0".
            if(ELEMENT_REFERENCE.Item(cntr).InnerText == "true")
            {
                Lifetime_VIP = "1";
            }
            else
            {
                Lifetime_VIP = "0";
            }
        }
    }

    // Reading XML File headers from WinReducer
    if(System.IO.File.Exists("" + File_Theme + "\\Theme.xml"))
    {
        // Create Element Object
        XmlDocument ELEMENT_SECTION_READER = new XmlDocument();
        // Theme.xml is loaded here for the font and colours and is loaded again separately in
        // Theme. If the file is absent, File_Font and the colour fields keep their earlier values.
        ELEMENT_SECTION_READER.Load("" + File_Theme + "\\Theme.xml"); 

        // Font
        ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("Font");
        for(int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
        {
            // Only the first attribute of each Font element is used, whatever its name, so every
            // Font element needs at least one attribute. An empty value is skipped, which keeps a
            // non-empty font from an earlier Font element.
            if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText != "")
            {
                File_Font = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
            }
        }
	
        // Color
        ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("Color");
        for(int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
        {	

            // The colour values are taken by position, not by attribute name, so red, green and
            // blue must be the first three attributes in that order. A Color element written blue,
            // green, red would put the blue value into Form_Color_Red.
            Form_Color_Red.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
            Form_Color_Green.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(1).InnerText + "";
            Form_Color_Blue.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(2).InnerText + "";
        }	
    }

    // End Of Loading Application Settings
}
// Loading Application Languages
private void Language()
{
    // Variables
    XmlDocument ELEMENT_SECTION_READER = null;
    // Reads captions from the file named in File_Language; if that file is missing, every control
    // keeps its designer text. Within a section, each element is matched by the name of its first
    // attribute, whose value becomes the caption. Some elements carry further captions, which are
    // read by position from their later attributes.
    XmlNodeList ELEMENT_REFERENCE = null;

    // Checking if Language XML File exists
    if(System.IO.File.Exists("" + File_Language + ""))
    {
        // Create Element Object
        ELEMENT_SECTION_READER = new XmlDocument();
        // Malformed XML makes Load throw here, and nothing in this method catches it.
        ELEMENT_SECTION_READER.Load("" + File_Language + "");

        // Reading DOM
        ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("Tools");
        for(int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
        {
            // Only a Tools element whose first attribute is named Title sets the caption, and
            // Form_Tools_Load overwrites Text once this method returns.
            if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Title")
            {
                Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
            }
        }

        // Checking if Updates exists
        if(System.IO.File.Exists("ToolsUpdates") || System.IO.File.Exists("" + Folder_Apps + "\\ToolsUpdates") || System.IO.File.Exists("Tools") || System.IO.File.Exists("" + Folder_Apps + "\\Tools"))
        {
            // Reading DOM
            ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("Updates");
            // The Updates captions load only when a ToolsUpdates or Tools marker exists in either
            // place. The general Tools marker unlocks every section in this method.
            for (int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
            {
                // Title
                if(!System.IO.File.Exists("Tools") || !System.IO.File.Exists("" + Folder_Apps + "\\Tools"))
                {
                    // The condition above is false only when a Tools marker exists in both the
                    // working directory and the software folder; otherwise a Text element rewrites
                    // Tools_Text. Sections run in the order Updates, USB, ISO, so the last loaded
                    // section's Text wins. For example, with ToolsUpdates and ToolsISO both
                    // present, the ISO text stays.
                    if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Text")
                    {
                        Tools_Text.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                    }
                }

                // Button Updates
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Name")
                {
                    Tools_Updates.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                }
                
                // Button Folder
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Folder")
                {
                    Tools_Updates_Panel_Folder.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                }
                    
                // Button Catalog
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Catalog")
                {
                    Tools_Updates_Panel_Update_Check.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                }

                // Groupbox Informations
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Report")
                {
                    // A Report element supplies five captions by position: report, name, date,
                    // size and link. It therefore needs at least five attributes, with the first
                    // one named Report.
                    Tools_Updates_Panel_Groupbox_Informations_Report.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                    Tools_Updates_Panel_Groupbox_Informations_Name.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(1).InnerText + "";
                    Tools_Updates_Panel_Groupbox_Informations_Date.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(2).InnerText + "";
                    Tools_Updates_Panel_Groupbox_Informations_Size.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(3).InnerText + "";
                    Tools_Updates_Panel_Groupbox_Informations_Link.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(4).InnerText + "";
                }
                
                // Button Download
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Download")
                {
                    Tools_Updates_Panel_Update_Download.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                }
                
                // Check box Deprecated
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Deprecated")
                {
                    Tools_Updates_Panel_Deprecated.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                }

                // Groupbox Updates/Links
                // Tab Updates
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "WU")
                {
                    // The two tab captions come from separate elements whose first attributes are
                    // named WU and DriversSoftwareLinks.
                    Tools_Updates_Panel_Groupbox_Updates_Links_Updates.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                }
                // Tab Links
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "DriversSoftwareLinks")
                {
                    Tools_Updates_Panel_Groupbox_Updates_Links_Links.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                }
            }
        }

        // Checking if USB exists
        if(System.IO.File.Exists("ToolsUSB") || System.IO.File.Exists("" + Folder_Apps + "\\ToolsUSB") || System.IO.File.Exists("Tools") || System.IO.File.Exists("" + Folder_Apps + "\\Tools"))
        {
            // Reading DOM
            ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("USB");
            // USB captions need a ToolsUSB or Tools marker. The same double-marker rule as in the
            // Updates section decides whether Tools_Text is rewritten.
            for (int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
            {
                // Title
                if(!System.IO.File.Exists("Tools") || !System.IO.File.Exists("" + Folder_Apps + "\\Tools"))
                {
                    if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Text")
                    {
                        Tools_Text.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                    }
                }

                // Button USB
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Name")
                {
                    Tools_Usb.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                }
                
                // Available
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Available")
                {
                    Tools_Usb_Panel_Available.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                }
                
                // Unavailable
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Unavailable")
                {
                    Tools_Usb_Panel_Unavailable.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                }
                
                // Drive
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Number")
                {
                    // A Number element supplies two captions: its first attribute labels the drive
                    // number and its second labels the drive name.
                    Tools_Usb_Panel_Number.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                    Tools_Usb_Panel_Name.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(1).InnerText + "";
                }
                
                // Button Create
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Create")
                {
                    Tools_Usb_Panel_Create.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                }
            }
        }

        // Checking if ISO exists
        if(System.IO.File.Exists("ToolsISO") || System.IO.File.Exists("" + Folder_Apps + "\\ToolsISO") || System.IO.File.Exists("Tools") || System.IO.File.Exists("" + Folder_Apps + "\\Tools"))
        {
            // Reading DOM
            ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("ISO");
            // ISO captions need a ToolsISO or Tools marker. As the last section to touch
            // Tools_Text, its Text element takes precedence whenever several sections load.
            for (int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
            {
                // Title
                if(!System.IO.File.Exists("Tools") || !System.IO.File.Exists("" + Folder_Apps + "\\Tools"))
                {
                    if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Text")
                    {
                        Tools_Text.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                    }
                }

                // Button ToolsISO
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Name")
                {
                    Tools_Iso.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                }
                
                // Button Wim/ISO
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Wim")
                {
                    // The first and second attributes of the Wim element caption the WIM choice
                    // and the ISO choice.
                    Tools_Iso_Panel_WIM.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                    Tools_Iso_Panel_ISO.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(1).InnerText + "";
                }
                
                // Groupbox Source Folder
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Folder")
                {
                    // A Folder element needs five attributes in this order: folder, name, label,
                    // split option and the split information text.
                    Tools_Iso_Panel_Group_Folder.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                    Tools_Iso_Panel_Group_Name.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(1).InnerText + "";
                    Tools_Iso_Panel_Group_Label.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(2).InnerText + "";
                    Tools_Iso_Panel_Group_SplitWim.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(3).InnerText + "";
                    Tools_Iso_Panel_Group_SplitWim_Text_Infos.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(4).InnerText + "";
                }
                
                // Button Save Iso
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Save")
                {
                    Tools_Iso_Panel_SaveISO.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                }
                
                // Checkbox UEFI
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Uefi")
                {
                    Tools_Iso_Panel_UEFI.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                }
                
                // Checkbox USB Transfert
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "UsbTransfert")
                {
                    Tools_Iso_Panel_Group_USB.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                }
            }
        }

        // Checking if Editor exists
        if(System.IO.File.Exists("Tools") || System.IO.File.Exists("" + Folder_Apps + "\\Tools"))
        {
            // Reading DOM
            ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("Editor");
            // Editor captions load only with a Tools marker; there is no separate marker for the
            // preset editor, and this section never writes Tools_Text.
            for (int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
            {
                // Button ToolsPresetEditor
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Name")
                {
                    Tools_PresetEditor.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                }
                
                // Button Launch
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Launch")
                {
                    Tools_PresetEditor_Panel_Launch.Text = "" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "";
                }
            }
        }
    }
}
		// Loading Application Themes
private void Theme()
{
    // Variables
    XmlDocument ELEMENT_SECTION_READER = null;
    // Loads the images named in Theme.xml, records in Error_Code whether any named file is
    // missing, then acts on the marker files and deletes them. Error_Code is reset to "0" first,
    // so a missing Theme.xml leaves it at "0" and writes no log entry. Image loading is gated by
    // the same markers as in Language.
    XmlNodeList ELEMENT_REFERENCE = null;

    // Log Detection
    Error_Code = "0";

    // Checking if headers XML File exists
    if(System.IO.File.Exists("" + File_Theme + "\\Theme.xml"))
    {
        // Create Element Object - Files
        ELEMENT_SECTION_READER = new XmlDocument();
        ELEMENT_SECTION_READER.Load("" + File_Theme + "\\Theme.xml");

        // Checking if Updates exists
        if(System.IO.File.Exists("ToolsUpdates") || System.IO.File.Exists("" + Folder_Apps + "\\ToolsUpdates") || System.IO.File.Exists("Tools") || System.IO.File.Exists("" + Folder_Apps + "\\Tools"))
        {
            // Reading DOM
            ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("Updates");
            for (int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
            {
                // Background File
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Background")
                {
                    // Image names are resolved against the theme folder. For example, File_Theme
                    // "Themes\Dark" and Background "bg.png" give "Themes\Dark\bg.png". A missing
                    // file only sets Error_Code and leaves the current image in place.
                    if(System.IO.File.Exists("" + File_Theme + "\\" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + ""))
                    {
                        this.BackgroundImage = Image.FromFile("" + File_Theme + "\\" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "");
                    }
                    else
                    {
                        Error_Code = "1";
                    }
                }
                // Logo File
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Logo")
                {
                    if(System.IO.File.Exists("" + File_Theme + "\\" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + ""))
                    {
                        // The Logo image goes onto the section's own tool button, not onto the
                        // form.
                        Tools_Updates.BackgroundImage = Image.FromFile("" + File_Theme + "\\" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "");
                    }
                    else
                    {
                        Error_Code = "1";
                    }
                }
            }
        }

        // Checking if ISO exists
        if(System.IO.File.Exists("ToolsISO") || System.IO.File.Exists("" + Folder_Apps + "\\ToolsISO") || System.IO.File.Exists("Tools") || System.IO.File.Exists("" + Folder_Apps + "\\Tools"))
        {
            // Reading DOM
            ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("ISO");
            for (int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
            {
                // Background File
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Background")
                {
                    if(System.IO.File.Exists("" + File_Theme + "\\" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + ""))
                    {
                        // Every section sets the form's own background, and sections run in the
                        // order Updates, ISO, USB, Editor. The last loaded section whose
                        // background file exists therefore wins, which with a Tools marker is the
                        // Editor background.
                        this.BackgroundImage = Image.FromFile("" + File_Theme + "\\" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "");
                    }
                    else
                    {
                        Error_Code = "1";
                    }
                }
                // Logo File
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Logo")
                {
                    if(System.IO.File.Exists("" + File_Theme + "\\" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + ""))
                    {
                        Tools_Iso.BackgroundImage = Image.FromFile("" + File_Theme + "\\" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "");
                    }
                    else
                    {
                        Error_Code = "1";
                    }
                }
                // Save File
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Save")
                {
                    if(System.IO.File.Exists("" + File_Theme + "\\" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + ""))
                    {
                        // In this method, only the ISO section has a Save entry, which sets the
                        // image of the ISO save button.
                        Tools_Iso_Panel_SaveISO.BackgroundImage = Image.FromFile("" + File_Theme + "\\" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "");
                    }
                    else
                    {
                        Error_Code = "1";
                    }
                }
            }
        }

        // Checking if USB exists
        if(System.IO.File.Exists("ToolsUSB") || System.IO.File.Exists("" + Folder_Apps + "\\ToolsUSB") || System.IO.File.Exists("Tools") || System.IO.File.Exists("" + Folder_Apps + "\\Tools"))
        {
            // Reading DOM
            ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("USB");
            for (int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
            {
                // Background File
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Background")
                {
                    if(System.IO.File.Exists("" + File_Theme + "\\" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + ""))
                    {
                        this.BackgroundImage = Image.FromFile("" + File_Theme + "\\" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "");
                    }
                    else
                    {
                        Error_Code = "1";
                    }
                }
                // Logo File
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Logo")
                {
                    if(System.IO.File.Exists("" + File_Theme + "\\" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + ""))
                    {
                        Tools_Usb.BackgroundImage = Image.FromFile("" + File_Theme + "\\" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "");
                    }
                    else
                    {
                        Error_Code = "1";
                    }
                }
            }
        }

        // Checking if Editor exists
        if(System.IO.File.Exists("Tools") || System.IO.File.Exists("" + Folder_Apps + "\\Tools"))
        {
            // Reading DOM
            ELEMENT_REFERENCE = ELEMENT_SECTION_READER.GetElementsByTagName("Editor");
            // The Editor images need a Tools marker. After this section LauncherText runs, which
            // happens only when Theme.xml was found.
            for (int cntr = 0; cntr < ELEMENT_REFERENCE.Count; cntr++)
            {
                // Background File
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Background")
                {
                    if(System.IO.File.Exists("" + File_Theme + "\\" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + ""))
                    {
                        this.BackgroundImage = Image.FromFile("" + File_Theme + "\\" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "");
                    }
                    else
                    {
                        Error_Code = "1";
                    }
                }
                // Logo File
                if(ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).Name == "Logo")
                {
                    if(System.IO.File.Exists("" + File_Theme + "\\" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + ""))
                    {
                        Tools_PresetEditor.BackgroundImage = Image.FromFile("" + File_Theme + "\\" + ELEMENT_REFERENCE.Item(cntr).Attributes.Item(0).InnerText + "");
                    }
                    else
                    {
                        Error_Code = "1";
                    }
                }
            }
        }

        // Launcher Text
        LauncherText();
    }

    // Checking if Theme was correctly detected
    if (Error_Code == "1")
    {
        // AppendText creates BelraTro.log in the working directory if it is missing, and each run
        // with any missing theme image adds one warning line. Flushing and closing release the
        // file before the marker handling starts.
        System.IO.StreamWriter REPORT = System.IO.File.AppendText("BelraTro.log");
        REPORT.WriteLine("WARNING : A problem with your Theme file has been detected == > Check it in \"Tools\" part, some files are missing");
        REPORT.Flush();
        REPORT.Close();
    }

    // Loading GUI
    // Launching automatically active panel
    if(System.IO.File.Exists("" + Folder_Apps + "\\ToolsUpdates"))
    {
        // A marker is deleted as soon as it is seen, which is why Language must test the markers
        // before this point.
        System.IO.File.Delete("" + Folder_Apps + "\\ToolsUpdates");
        // The Updates button moves to the point (422, 12), and its panel is brought to the front
        // and shown.
        Point POINT_FORM = new Point (422,12);
        Tools_Updates.Location = POINT_FORM;
        Tools_Updates.Visible = true;
        Tools_Text.Visible = true;
        Tools_Updates_Panel.BringToFront();
        Tools_Updates_Panel.Visible = true;
        // Opening through the Updates marker also ticks the ISO choice and NotStandalone.
        Tools_Iso_Panel_ISO.Checked = true;
        NotStandalone.Checked = true;
    }

    // The working-directory marker repeats the same steps. If both markers exist, both blocks run
    // with the same result and both files are removed.
    if(System.IO.File.Exists("ToolsUpdates"))
    {
        System.IO.File.Delete("ToolsUpdates");
        Point POINT_FORM = new Point (422,12);
        Tools_Updates.Location = POINT_FORM;
        Tools_Updates.Visible = true;
        Tools_Text.Visible = true;
        Tools_Updates_Panel.BringToFront();
        Tools_Updates_Panel.Visible = true;
        Tools_Iso_Panel_ISO.Checked = true;
        NotStandalone.Checked = true;
    }

    // The ISO marker puts the ISO button at the same point and prefills the folder, name and label
    // fields. The folder text comes from Folder_ISO, read in Variables, while the name and label
    // are fixed strings.
    if(System.IO.File.Exists("" + Folder_Apps + "\\ToolsISO"))
    {
        System.IO.File.Delete("" + Folder_Apps + "\\ToolsISO");
        Point POINT_FORM = new Point (422,12);
        Tools_Iso.Location = POINT_FORM;
        Tools_Iso.Visible = true;
        Tools_Text.Visible = true;
        Tools_Iso_Panel_Group_Folder_Text.Text = "" + Folder_ISO + "";
        Tools_Iso_Panel_Group_Name_Text.Text = "BelraTro";
        Tools_Iso_Panel_Group_Label_Text.Text = "WR81";
        Tools_Iso_Panel.BringToFront();
        Tools_Iso_Panel.Visible = true;
        NotStandalone.Checked = true;
    } 

    // Same steps as the block above for the marker in the working directory; if both exist, both
    // are deleted.
    if(System.IO.File.Exists("ToolsISO"))
    {
        System.IO.File.Delete("ToolsISO");
        Point POINT_FORM = new Point (422,12);
        Tools_Iso.Location = POINT_FORM;
        Tools_Iso.Visible = true;
        Tools_Text.Visible = true;
        Tools_Iso_Panel_Group_Folder_Text.Text = "" + Folder_ISO + "";
        Tools_Iso_Panel_Group_Name_Text.Text = "BelraTro";
        Tools_Iso_Panel_Group_Label_Text.Text = "WR81";
        Tools_Iso_Panel.BringToFront();
        Tools_Iso_Panel.Visible = true;
        NotStandalone.Checked = true;
    }

    // A ToolsUSB marker hides the USB button instead of opening a panel, and sets only
    // NotStandalone.
    if(System.IO.File.Exists("" + Folder_Apps + "\\ToolsUSB"))
    {
        System.IO.File.Delete("" + Folder_Apps + "\\ToolsUSB");
        Tools_Usb.Visible = false;
        NotStandalone.Checked = true;
    } 

    if(System.IO.File.Exists("ToolsUSB"))
    {
        System.IO.File.Delete("ToolsUSB");
        Tools_Usb.Visible = false;
        NotStandalone.Checked = true;
    }

    // The Tools marker shows all four tool buttons and ticks Tools_Iso_Panel_Tools. Unlike the
    // other markers, it neither moves a button, opens a panel nor ticks NotStandalone. It sets the
    // same fixed name and label as the ISO marker but leaves the folder text alone.
    if(System.IO.File.Exists("Tools") || System.IO.File.Exists("" + Folder_Apps + "\\Tools"))
    {
        if(System.IO.File.Exists("" + Folder_Apps + "\\Tools"))
        {
            System.IO.File.Delete("" + Folder_Apps + "\\Tools");
            Tools_Updates.Visible = true;
            Tools_Iso.Visible = true;
            Tools_Iso_Panel_Group_Name_Text.Text = "BelraTro";
            Tools_Iso_Panel_Group_Label_Text.Text = "WR81";
            Tools_Usb.Visible = true;
            Tools_PresetEditor.Visible = true;
            Tools_Iso_Panel_Tools.Checked = true;
        }

        // Same steps for the marker in the working directory. With both markers present, both
        // blocks run and both files are deleted.
        if(System.IO.File.Exists("Tools"))
        {
            System.IO.File.Delete("Tools");
            Tools_Updates.Visible = true;
            Tools_Iso.Visible = true;
            Tools_Iso_Panel_Group_Name_Text.Text = "BelraTro";
            Tools_Iso_Panel_Group_Label_Text.Text = "WR81";
            Tools_Usb.Visible = true;
            Tools_PresetEditor.Visible = true;
            Tools_Iso_Panel_Tools.Checked = true;
        }
    }
}
		#endregion
    }
	//End Of Tools Form
}
