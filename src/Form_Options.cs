/*
 * Loads the options dialog's settings from an XML configuration file in the working directory, and
 * its interface text from a language XML file, before the form is shown. Form_Options_Load calls
 * Variables and then Language. Variables fills the folder paths, the language and theme paths, and
 * the Lifetime_VIP flag, and sets the checkboxes. Language then reads its file through
 * File_Language and uses Lifetime_VIP to pick the window title. Marker files named Folders, Infos,
 * Themes and Updates decide which groups of localized labels Language fills in. After that, the
 * load handler deletes the Infos and Themes markers from the working directory.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Options : Form
    {
        /// <summary>
        /// Keeps the form fully transparent while it reads its files, then makes it visible.
        /// Variables must run before Language, because Language reads File_Language, Folder_Apps
        /// and Lifetime_VIP, and only Variables sets them.
        /// </summary>
        private void Form_Options_Load(Object sender, EventArgs e)
        {
            // Load Form
            bool i;
            i = true;

            // With opacity at zero, the half-filled labels and checkboxes are not drawn while the
            // XML files are read.
            Opacity = 0;
            // Sets the shared path fields and checkbox states that the later calls in this handler
            // depend on.
            Variables();
            Language();
            Theme();

            // Test Panels
            if (Options_Update.Visible == i)
            {
                // Runs only when the update panel is already visible at load time. This check and
                // the info-panel check below are independent, so both can run.
                Update();
            }

            if (Options_Infos.Visible == i)
            {
                // Lifetime_VIP was set by Variables to "1" or "0". The logo is only ever enabled
                // here and never disabled, so for other values it keeps its designer state.
                if (Lifetime_VIP == "1")
                {
                    Options_Logo.Enabled = true;
                }
                Informations();
            }

            // Clean
            if (File.Exists("Themes"))
            {
                // These markers are deleted only after Language has read them, so they affect only
                // the load that found them. Copies under Folder_Apps, and the Folders and Updates
                // markers, are not removed here.
                File.Delete("Themes");
            }
            if (File.Exists("Infos"))
            {
                File.Delete("Infos");
            }

            // Shows the form only after every label, checkbox and title has been filled.
            Opacity = 1;
        }

        #region "Function"
        // Variables
        private void Variables()
        {
            // Reads the configuration file tag by tag into the shared fields and checkboxes, then
            // reads the chosen theme's Theme.xml. Within each tag, every element with that name is
            // processed in document order, so the last element decides the checkbox state.
            XmlNodeList xml_list;
            XmlDocument xml_document;
            xml_list = null;

            xml_document = null;

            // Used only by the theme block at the end of this method. That block runs whether or
            // not the main configuration file exists.
            XmlNodeList xml_list_theme;
            XmlDocument xml_document_theme;
            xml_list_theme = null;

            // Cleared on every load, before any file is read.
            Error_Code = "0";

            // File
            if (File.Exists("WinReducer.xml"))
            {
                xml_document = new XmlDocument();
                // With no resolver, loading does not fetch external resources that the XML refers
                // to, such as DTDs or external entities.
                xml_document.XmlResolver = null;
                // Malformed XML makes Load throw an XmlException, and no handler in this method
                // catches it.
                xml_document.Load("WinReducer.xml");

                // Each folder tag follows one rule. If the text names an existing directory, the
                // path is stored and the checkbox is enabled and checked. If the text is empty or
                // the directory is missing, the checkbox is only unchecked, and the stored path
                // keeps whatever value it had before.
                xml_list = xml_document.GetElementsByTagName("Configuration");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).InnerText != "")
                    {
                        if (Directory.Exists("" + xml_list.Item(i).InnerText + @""))
                        {
                            // Home Folder
                            Folder_Configuration = "" + xml_list.Item(i).InnerText + @"";
                            // Enabled is only ever set to true in these folder loops. A missing
                            // folder therefore leaves the checkbox's Enabled state as it already
                            // was.
                            Options_Folders_Home_Check.Enabled = true;
                            Options_Folders_Home_Check.Checked = true;
                        }
                        else
                        {
                            // Unable Access Folder
                            Options_Folders_Home_Check.Checked = false;
                        }
                    }
                    else
                    {
                        // Disable Check
                        Options_Folders_Home_Check.Checked = false;
                    }
                }

                // Folder_Languages must be set before the Language tag is read further down,
                // because that tag's file is looked up inside this folder.
                xml_list = xml_document.GetElementsByTagName("Languages");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).InnerText != "")
                    {
                        if (Directory.Exists("" + xml_list.Item(i).InnerText + @""))
                        {
                            // Languages Folder
                            Folder_Languages = "" + xml_list.Item(i).InnerText + @"";
                            Options_Folders_Languages_Check.Enabled = true;
                            Options_Folders_Languages_Check.Checked = true;
                        }
                        else
                        {
                            // Unable Access Folder
                            Options_Folders_Languages_Check.Checked = false;
                        }
                    }
                    else
                    {
                        // Disable Check
                        Options_Folders_Languages_Check.Checked = false;
                    }
                }

                xml_list = xml_document.GetElementsByTagName("Presets");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).InnerText != "")
                    {
                        if (Directory.Exists("" + xml_list.Item(i).InnerText + @""))
                        {
                            // Presets Folder
                            Folder_Presets = "" + xml_list.Item(i).InnerText + @"";
                            Options_Folders_Presets_Check.Enabled = true;
                            Options_Folders_Presets_Check.Checked = true;
                        }
                        else
                        {
                            // Unable Access Folder
                            Options_Folders_Presets_Check.Checked = false;
                        }
                    }
                    else
                    {
                        // Disable Check
                        Options_Folders_Presets_Check.Checked = false;
                    }
                }

                // Folder_Apps is read by the _7zip check below, and by Language's marker checks.
                // Both run only after this loop.
                xml_list = xml_document.GetElementsByTagName("Software");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).InnerText != "")
                    {
                        if (Directory.Exists("" + xml_list.Item(i).InnerText + @""))
                        {
                            // Software Folder
                            Folder_Apps = "" + xml_list.Item(i).InnerText + @"";
                            Options_Folders_Software_Check.Enabled = true;
                            Options_Folders_Software_Check.Checked = true;
                        }
                        else
                        {
                            // Unable Access Folder
                            Options_Folders_Software_Check.Checked = false;
                        }
                    }
                    else
                    {
                        // Disable Check
                        Options_Folders_Software_Check.Checked = false;
                    }
                }

                // Folder_Themes must be set before the Theme tag is read, because the theme folder
                // is found inside it.
                xml_list = xml_document.GetElementsByTagName("Themes");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).InnerText != "")
                    {
                        if (Directory.Exists("" + xml_list.Item(i).InnerText + @""))
                        {
                            // Themes Folder
                            Folder_Themes = "" + xml_list.Item(i).InnerText + @"";
                            Options_Folders_Themes_Check.Enabled = true;
                            Options_Folders_Themes_Check.Checked = true;
                        }
                        else
                        {
                            // Unable Access Folder
                            Options_Folders_Themes_Check.Checked = false;
                        }
                    }
                    else
                    {
                        // Disable Check
                        Options_Folders_Themes_Check.Checked = false;
                    }
                }

                // The Work, Extraction, Integrate, ISO and Mount tags use the same rule. The
                // folder fields they set are not read anywhere else in this file.
                xml_list = xml_document.GetElementsByTagName("Work");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).InnerText != "")
                    {
                        if (Directory.Exists("" + xml_list.Item(i).InnerText + @""))
                        {
                            // Work Folder
                            Folder_Work = "" + xml_list.Item(i).InnerText + @"";
                            Options_Folders_Work_Check.Enabled = true;
                            Options_Folders_Work_Check.Checked = true;
                        }
                        else
                        {
                            // Unable Access Folder
                            Options_Folders_Work_Check.Checked = false;
                        }
                    }
                    else
                    {
                        // Disable Check
                        Options_Folders_Work_Check.Checked = false;
                    }
                }

                xml_list = xml_document.GetElementsByTagName("Extraction");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).InnerText != "")
                    {
                        if (Directory.Exists("" + xml_list.Item(i).InnerText + @""))
                        {
                            // Extract Folder
                            Folder_Extract = "" + xml_list.Item(i).InnerText + @"";
                            Options_Folders_Extract_Check.Enabled = true;
                            Options_Folders_Extract_Check.Checked = true;
                        }
                        else
                        {
                            // Unable Access Folder
                            Options_Folders_Extract_Check.Checked = false;
                        }
                    }
                    else
                    {
                        // Disable Check
                        Options_Folders_Extract_Check.Checked = false;
                    }
                }

                xml_list = xml_document.GetElementsByTagName("Integrate");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).InnerText != "")
                    {
                        if (Directory.Exists("" + xml_list.Item(i).InnerText + @""))
                        {
                            // Integrate Folder
                            Folder_Integrate = "" + xml_list.Item(i).InnerText + @"";
                            Options_Folders_Integrate_Check.Enabled = true;
                            Options_Folders_Integrate_Check.Checked = true;
                        }
                        else
                        {
                            // Unable Access Folder
                            Options_Folders_Integrate_Check.Checked = false;
                        }
                    }
                    else
                    {
                        // Disable Check
                        Options_Folders_Integrate_Check.Checked = false;
                    }
                }

                xml_list = xml_document.GetElementsByTagName("ISO");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).InnerText != "")
                    {
                        if (Directory.Exists("" + xml_list.Item(i).InnerText + @""))
                        {
                            // ISO Folder
                            Folder_ISO = "" + xml_list.Item(i).InnerText + @"";
                            Options_Folders_ISO_Check.Enabled = true;
                            Options_Folders_ISO_Check.Checked = true;
                        }
                        else
                        {
                            // Unable Access Folder
                            Options_Folders_ISO_Check.Checked = false;
                        }
                    }
                    else
                    {
                        // Disable Check
                        Options_Folders_ISO_Check.Checked = false;
                    }
                }

                xml_list = xml_document.GetElementsByTagName("Mount");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).InnerText != "")
                    {
                        if (Directory.Exists("" + xml_list.Item(i).InnerText + @""))
                        {
                            // Mount Folder
                            Folder_Mount = "" + xml_list.Item(i).InnerText + @"";
                            Options_Folders_Mount_Check.Enabled = true;
                            Options_Folders_Mount_Check.Checked = true;
                        }
                        else
                        {
                            // Unable Access Folder
                            Options_Folders_Mount_Check.Checked = false;
                        }
                    }
                    else
                    {
                        // Disable Check
                        Options_Folders_Mount_Check.Checked = false;
                    }
                }

                // External Software 
                xml_list = xml_document.GetElementsByTagName("_7zip");
                // This tool counts as present only if the file named in the tag exists and a
                // 7z.dll sits in the Folder_Apps value set by the Software loop above. For
                // example, an existing executable with no DLL in that folder leaves the box
                // unchecked.
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).InnerText != "")
                    {
                        if (File.Exists("" + xml_list.Item(i).InnerText + @"")
                            && File.Exists("" + Folder_Apps + @"\7z.dll"))
                        {
                            // Enable Check
                            Options_ExternalSoft_Zip_Check.Checked = true;
                        }
                        else
                        {
                            // Disable Check
                            Options_ExternalSoft_Zip_Check.Checked = false;
                        }
                    }
                    else
                    {
                        // Disable Check
                        Options_ExternalSoft_Zip_Check.Checked = false;
                    }
                }

                // This tag and the three after it only test that the named file exists. Unlike the
                // folder tags, they never touch the checkbox's Enabled state.
                xml_list = xml_document.GetElementsByTagName("ImageX");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).InnerText != "")
                    {
                        if (File.Exists("" + xml_list.Item(i).InnerText + @""))
                        {
                            // Enable Check
                            Options_ExternalSoft_ImageX_Check.Checked = true;
                        }
                        else
                        {
                            // Disable Check
                            Options_ExternalSoft_ImageX_Check.Checked = false;
                        }
                    }
                    else
                    {
                        // Disable Check
                        Options_ExternalSoft_ImageX_Check.Checked = false;
                    }
                }

                xml_list = xml_document.GetElementsByTagName("oscdimg");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).InnerText != "")
                    {
                        if (File.Exists("" + xml_list.Item(i).InnerText + @""))
                        {
                            // Enable Check
                            Options_ExternalSoft_oscdimg_Check.Checked = true;
                        }
                        else
                        {
                            // Disable Check
                            Options_ExternalSoft_oscdimg_Check.Checked = false;
                        }
                    }
                    else
                    {
                        // Disable Check
                        Options_ExternalSoft_oscdimg_Check.Checked = false;
                    }
                }

                xml_list = xml_document.GetElementsByTagName("SetACL");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).InnerText != "")
                    {
                        if (File.Exists("" + xml_list.Item(i).InnerText + @""))
                        {
                            // Enable Check
                            Options_ExternalSoft_Setacl_Check.Checked = true;
                        }
                        else
                        {
                            // Disable Check
                            Options_ExternalSoft_Setacl_Check.Checked = false;
                        }
                    }
                    else
                    {
                        // Disable Check
                        Options_ExternalSoft_Setacl_Check.Checked = false;
                    }
                }

                xml_list = xml_document.GetElementsByTagName("ResHacker");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).InnerText != "")
                    {
                        if (File.Exists("" + xml_list.Item(i).InnerText + @""))
                        {
                            // Enable Check
                            Options_ExternalSoft_Reshacker_Check.Checked = true;
                        }
                        else
                        {
                            // Disable Check
                            Options_ExternalSoft_Reshacker_Check.Checked = false;
                        }
                    }
                    else
                    {
                        // Disable Check
                        Options_ExternalSoft_Reshacker_Check.Checked = false;
                    }
                }

                xml_list = xml_document.GetElementsByTagName("Language");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).InnerText != "")
                    {
                        // The tag holds a bare name, and the file is Folder_Languages\<name>.xml.
                        // For example, Folder_Languages "Lang" and text "English" test
                        // Lang\English.xml.
                        if (File.Exists("" + Folder_Languages + @"\" + xml_list.Item(i).InnerText + @".xml"))
                        {
                            // Language Detect
                            File_Language = "" + Folder_Languages + @"\" + xml_list.Item(i).InnerText + @".xml";
                            // The label shows the bare language name for now. Language()
                            // overwrites it with localized text when a Folders marker file exists.
                            Options_Language_Text.Text = "" + xml_list.Item(i).InnerText + "";
                            Options_Language_Check.Enabled = true;
                            Options_Language_Check.Checked = true;
                        }
                        else
                        {
                            // Source isn't available
                            Options_Language_Check.Checked = false;
                        }
                    }
                    else
                    {
                        // Disable Check
                        Options_Language_Check.Checked = false;
                    }
                }

                xml_list = xml_document.GetElementsByTagName("Theme");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).InnerText != "")
                    {
                        // The tag names a subfolder of Folder_Themes that must contain Theme.xml.
                        // File_Theme stores the folder path, not the file, and the block at the
                        // end of this method appends \Theme.xml to it.
                        if (File.Exists("" + Folder_Themes + @"\" + xml_list.Item(i).InnerText + @"\Theme.xml"))
                        {
                            // Theme Detect
                            File_Theme = "" + Folder_Themes + @"\" + xml_list.Item(i).InnerText + "";
                            // The theme checkbox is only checked or unchecked here, never enabled.
                            Options_Themes_ActivateThemes_Check.Checked = true;
                        }
                        else
                        {
                            // Source isn't available
                            Options_Themes_ActivateThemes_Check.Checked = false;
                        }
                    }
                    else
                    {
                        // Disable Check
                        Options_Themes_ActivateThemes_Check.Checked = false;
                    }
                }

                xml_list = xml_document.GetElementsByTagName("Update");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).InnerText != "")
                    {
                        // Only the exact string "true" checks the startup box. "false" and any
                        // other non-empty text such as "True" or "yes" uncheck it.
                        if (xml_list.Item(i).InnerText == "true")
                        {
                            Options_Startup_Check.Checked = true;
                        }
                        else if (xml_list.Item(i).InnerText == "false") 
                        {
                            Options_Startup_Check.Checked = false;
                        }
                        else
                        {
                            Options_Startup_Check.Checked = false;
                        }
                    }
                    else
                    {
                        // An element that is present but empty counts as checked, unlike the other
                        // tags, where empty means unchecked.
                        Options_Startup_Check.Checked = true;
                    }
                }
                xml_list = xml_document.GetElementsByTagName("Version");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).InnerText != "")
                    {
                        // An empty Version element leaves both File_Version and the build label
                        // unchanged.
                        File_Version = "" + xml_list.Item(i).InnerText + "";
                        Options_Infos_WinReducerBuild_Version.Text = "WinReducer 8.1 - " + xml_list.Item(i).InnerText + "";
                    }

                }

                // The reset happens only when the configuration file exists. Without that file,
                // Lifetime_VIP keeps whatever value it held before.
                Lifetime_VIP = "0";
                xml_list = xml_document.GetElementsByTagName("LifetimeVIP");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    // The flag is never set back to "0" inside the loop, so any single LifetimeVIP
                    // element that reads exactly "true" turns it on, not just the last one.
                    if (xml_list.Item(i).InnerText == "true")
                    {
                        Lifetime_VIP = "1";
                    }

                }
            }

                // This block runs even when the configuration file was missing. In that case it
                // uses whatever File_Theme held before, and with no theme folder set, the test
                // simply fails.
                if (File.Exists("" + File_Theme + @"\Theme.xml"))
            {
                // Theme.xml is loaded the same way as the configuration file, with external
                // resolution switched off.
                xml_document_theme = new XmlDocument();
                xml_document_theme.XmlResolver = null;
                xml_document_theme.Load("" + File_Theme + @"\Theme.xml");

                xml_list_theme = xml_document_theme.GetElementsByTagName("Font");
                for (int i = 0; i < xml_list_theme.Count; i++)
                {
                    // Only the first attribute of each Font element is read, whatever its name. A
                    // later non-empty value replaces an earlier one.
                    if (xml_list_theme.Item(i).Attributes.Item(0).InnerText != "")
                    {
                        File_Font = "" + xml_list_theme.Item(i).Attributes.Item(0).InnerText + "";
                    }
                }

                xml_list_theme = xml_document_theme.GetElementsByTagName("Color");
                for (int i = 0; i < xml_list_theme.Count; i++)
                {
                       // The colour values are read by attribute position, not by name, so each
                       // Color element needs at least three attributes in red, green, blue order.
                       // With fewer, Item returns null and InnerText throws. A later Color element
                       // overwrites the earlier values.
                       Form_Color_Red.Text = "" + xml_list_theme.Item(i).Attributes.Item(0).InnerText + "";
                       Form_Color_Green.Text = "" + xml_list_theme.Item(i).Attributes.Item(1).InnerText + "";
                       Form_Color_Blue.Text = "" + xml_list_theme.Item(i).Attributes.Item(2).InnerText + "";
                }
            }
        }

        // Language
        private void Language()
        {
            // Fills the window title, the error text and the marker-selected groups of labels from
            // the file in File_Language. If that file does not exist, nothing is changed.
            XmlNodeList xml_list;
            XmlDocument xml_document;
            xml_list = null;

            // File_Language is set only by Variables, and only when the configured language file
            // exists.
            if (File.Exists("" + File_Language + @""))
            {
                xml_document = new XmlDocument();
                xml_document.XmlResolver = null;
                xml_document.Load("" + File_Language + @"");

                xml_list = xml_document.GetElementsByTagName("Version");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    // With several Version elements, the last one wins.
                    Options_LanguagesInfo_Text.Text = "" + xml_list.Item(i).InnerText + "";
                }

                xml_list = xml_document.GetElementsByTagName("Name");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    // Wraps the version text already shown. For example, Version "2.1" and Name
                    // "Team" give "by Team (2.1)". A second Name element would wrap the result
                    // again.
                    Options_LanguagesInfo_Text.Text = "by " + xml_list.Item(i).InnerText + " (" + Options_LanguagesInfo_Text.Text + ")";
                }

                xml_list = xml_document.GetElementsByTagName("Options");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    // Elements are matched on the name of their first attribute only. Other
                    // attributes are read by position inside each branch.
                    if (xml_list.Item(i).Attributes.Item(0).Name == "Title")
                    {
                        if (Lifetime_VIP == "1")
                        {
                            // A lifetime flag of "1" replaces the localized title with fixed text.
                            this.Text = "LIFETIME VIP Edition";
                        }
                        else if (Lifetime_VIP == "0")
                        {
                            // The localized title is used only when the flag is exactly "0". Any
                            // other value leaves the form's title unchanged.
                            this.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                    }
                }

                xml_list = xml_document.GetElementsByTagName("Error");
                for (int i = 0; i < xml_list.Count; i++)
                {
                    if (xml_list.Item(i).Attributes.Item(0).Name == "Text")
                    {
                        Options_Error_Message_Text.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                    }
                }

                // Each marker file may sit in the working directory or in Folder_Apps. The groups
                // are processed in the order Folders, Infos, Themes, Updates, so when several
                // markers exist, the last group with a Text element sets Options_Text.
                if (File.Exists("Folders") || File.Exists("" + Folder_Apps + @"\Folders"))
                {
                    xml_list = xml_document.GetElementsByTagName("Folders");
                    for (int i = 0; i < xml_list.Count; i++)
                    {
                        if (xml_list.Item(i).Attributes.Item(0).Name == "Text")
                        {
                            // Options_Text can be overwritten by the Infos, Themes and Updates
                            // groups below when their markers also exist.
                            Options_Text.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "Options")
                        {
                            Options_Folders_Options.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "Update")
                        {
                            Options_Startup_Text.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "Language")
                        {
                            // Replaces the bare language name that Variables put in this label.
                            Options_Language_Text.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "Folders")
                        {
                            // The Folders element carries ten attributes in a fixed order: group
                            // title, then Home, Languages, Presets, Software, Themes, Work,
                            // Extract, ISO and Mount. Reordering them in the XML puts the wrong
                            // text on the wrong label.
                            Options_Folders_Folders.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                            Options_Folders_Home_Text.Text = "" + xml_list.Item(i).Attributes.Item(1).InnerText + "";
                            Options_Folders_Languages_Text.Text = "" + xml_list.Item(i).Attributes.Item(2).InnerText + "";
                            Options_Folders_Presets_Text.Text = "" + xml_list.Item(i).Attributes.Item(3).InnerText + "";
                            Options_Folders_Software_Text.Text = "" + xml_list.Item(i).Attributes.Item(4).InnerText + "";
                            Options_Folders_Themes_Text.Text = "" + xml_list.Item(i).Attributes.Item(5).InnerText + "";
                            Options_Folders_Work_Text.Text = "" + xml_list.Item(i).Attributes.Item(6).InnerText + "";
                            Options_Folders_Extract_Text.Text = "" + xml_list.Item(i).Attributes.Item(7).InnerText + "";
                            Options_Folders_ISO_Text.Text = "" + xml_list.Item(i).Attributes.Item(8).InnerText + "";
                            Options_Folders_Mount_Text.Text = "" + xml_list.Item(i).Attributes.Item(9).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "Integrate")
                        {
                            // The Integrate label has its own element, separate from the ten
                            // positional folder attributes above.
                            Options_Folders_Integrate_Text.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "Software")
                        {
                            Options_Folders_ExternalSoft.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                    }
                }

                if (File.Exists("Infos") || File.Exists("" + Folder_Apps + @"\Infos"))
                {
                    // The load handler deletes the working-directory Infos marker after this
                    // method returns.
                    xml_list = xml_document.GetElementsByTagName("Infos");
                    for (int i = 0; i < xml_list.Count; i++)
                    {
                        if (xml_list.Item(i).Attributes.Item(0).Name == "Text")
                        {
                            Options_Text.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "Motherboard")
                        {
                            // Four positional attributes: the group title, then the manufacturer,
                            // product name and BIOS labels.
                            Options_Infos_Motherboard.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                            Options_Infos_Motherboard_Manufactured.Text = "" + xml_list.Item(i).Attributes.Item(1).InnerText + "";
                            Options_Infos_Motherboard_ProductName.Text = "" + xml_list.Item(i).Attributes.Item(2).InnerText + "";
                            Options_Infos_Motherboard_BIOS.Text = "" + xml_list.Item(i).Attributes.Item(3).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "System")
                        {
                            // Five positional attributes: the group title, then the edition,
                            // processor, RAM and type labels.
                            Options_Infos_System.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                            Options_Infos_System_WindowsEdition.Text = "" + xml_list.Item(i).Attributes.Item(1).InnerText + "";
                            Options_Infos_System_Processor.Text = "" + xml_list.Item(i).Attributes.Item(2).InnerText + "";
                            Options_Infos_System_RAM.Text = "" + xml_list.Item(i).Attributes.Item(3).InnerText + "";
                            Options_Infos_System_Type.Text = "" + xml_list.Item(i).Attributes.Item(4).InnerText + "";
                        }
                    }
                }

                if (File.Exists("Themes") || File.Exists("" + Folder_Apps + @"\Themes"))
                {
                    // The load handler also deletes the working-directory Themes marker after this
                    // method returns.
                    xml_list = xml_document.GetElementsByTagName("Themes");
                    for (int i = 0; i < xml_list.Count; i++)
                    {
                        if (xml_list.Item(i).Attributes.Item(0).Name == "Text")
                        {
                            Options_Text.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "Activate")
                        {
                            Options_Themes_ActivateThemes_Text.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "Change")
                        {
                            Options_Themes_Choose.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "FadeIn")
                        {
                            Options_Themes_ActivateThemes_FadeIn_Text.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "FadeOut")
                        {
                            Options_Themes_ActivateThemes_FadeOut_Text.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "LauncherText")
                        {
                            Options_Themes_ActivateThemes_LauncherText_Text.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "IconsBorders")
                        {
                            Options_Themes_ActivateThemes_IconsBorders_Text.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "Download")
                        {
                            Options_Themes_Download.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                    }
                }

                if (File.Exists("Updates") || File.Exists("" + Folder_Apps + @"\Updates"))
                {
                    // This Update tag is read from the language file, not from the configuration
                    // file. There, the same tag name holds the startup setting as element text,
                    // while here each element names its label through its first attribute.
                    xml_list = xml_document.GetElementsByTagName("Update");
                    for (int i = 0; i < xml_list.Count; i++)
                    {
                        if (xml_list.Item(i).Attributes.Item(0).Name == "Text")
                        {
                            Options_Text.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "Download")
                        {
                            Options_Update_Download.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "Search")
                        {
                            Options_Update_Searching.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "Available")
                        {
                            // The Available, Unavailable and Complete texts are only stored in
                            // their labels here. Showing or hiding those labels is left to other
                            // code.
                            Options_Update_Available.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "Unavailable")
                        {
                            Options_Update_Unavailable.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        if (xml_list.Item(i).Attributes.Item(0).Name == "Complete")
                        {
                            Options_Update_Complete.Text = "" + xml_list.Item(i).Attributes.Item(0).InnerText + "";
                        }
                    }
                }
            }
        }
        #endregion
    }
}
