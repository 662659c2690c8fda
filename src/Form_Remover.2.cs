/*
 * Sets up the remover window when it loads. Variables runs first and fills the shared folder,
 * file, version and VIP fields from WinReducer.xml, then reads font and colour values from the
 * theme's Theme.xml. If a PresetEditor marker file exists, the form switches to an editor mode: it
 * reads Editor entries from the language file, disables or hides some panels, and deletes the
 * marker. The load handler then applies language, theme and launcher text, fills the Remover
 * control with redraw suspended, and builds the window title. Every later step depends on the
 * fields set in Variables, so Variables must run first.
 */
namespace BelraTro
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Handles the form's Load event. The order of steps matters because File_Language,
        /// Folder_Apps, File_Version and Lifetime_VIP are all set inside Variables.
        /// </summary>
        private void Form_Remover_Load(object sender, EventArgs e)
        {
            int int_Count1;
            XmlNodeList elmLayout;
            Variables();
            // The marker is looked for both under Folder_Apps and as a relative path, which
            // resolves against the current working directory. Either one turns on editor mode.
            if (File.Exists(Folder_Apps + "\\PresetEditor") || File.Exists("PresetEditor"))
            {
                Point point = new Point(205, 3);
                Logo.Location = point;
                Form_PresetEditorActivated.Checked = true;
                // Concatenating with "" turns a null File_Language into an empty string, and
                // File.Exists returns false for that, so the language step is skipped.
                if (File.Exists(File_Language + ""))
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.XmlResolver = null;
                    xmlDocument.Load(File_Language + "");
                    elmLayout = xmlDocument.GetElementsByTagName("Editor");
                    for (int_Count1 = 0; int_Count1 < elmLayout.Count; int_Count1++)
                    {
                        // Only the first attribute of each Editor element is tested, by name. Each
                        // element therefore needs at least one attribute, and a Message1 element
                        // needs a second one, whose value is shown below the first after a blank
                        // line.
                        if (elmLayout.Item(int_Count1).Attributes.Item(0).Name == "Text")
                        {
                            Remover_WindowsEdition.Text = elmLayout.Item(int_Count1).Attributes.Item(0).InnerText + "";
                        }
                        if (elmLayout.Item(int_Count1).Attributes.Item(0).Name == "Message1")
                        {
                            MessageBox.Show(elmLayout.Item(int_Count1).Attributes.Item(0).InnerText + "\n\n" + elmLayout.Item(int_Count1).Attributes.Item(1).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                // In editor mode the Framework35 panel and its choice list are disabled, with the
                // first choice selected, and the updates tool and apply logo are hidden.
                Remover_Panel_Features_Framework35.Enabled = false;
                Remover_Panel_Features_Framework35_Choices.Enabled = false;
                Remover_Panel_Features_Framework35_Choices.SelectedIndex = 0;
                Remover_Panel_System_Updates_Tool.Visible = false;
                Logo_APPLY.Visible = false;
                // Both marker locations are deleted after the UI is set, so the next launch opens
                // in normal mode unless a new marker is written.
                if (File.Exists(Folder_Apps + "\\PresetEditor"))
                {
                    File.Delete(Folder_Apps + "\\PresetEditor");
                }
                if (File.Exists("PresetEditor"))
                {
                    File.Delete("PresetEditor");
                }
            }
            Language();
            Theme();
            LauncherText();
            // BeginUpdate and EndUpdate wrap the transfer, populate, checkbox and count steps, so
            // the control is redrawn once rather than after each change.
            Remover.BeginUpdate();
            WCCF_Transfer_XML();
            Remover_Populated();
            Remover_Panel_Presets_ProtectStart.Checked = true;
            Remover_Count();
            Remover.EndUpdate();
            // Lifetime_VIP is "1" only when Variables read a LifetimeVIP element whose text is
            // exactly "true".
            if (Lifetime_VIP == "1")
            {
                Text = "WinReducer 8.1 - " + File_Version + " - LIFETIME VIP Edition";
            }
            else
            {
                Text = "WinReducer 8.1 - " + File_Version + "";
            }
        }

        /// <summary>
        /// Copies settings from WinReducer.xml in the working directory into shared fields. Each
        /// tag's loop assigns every match in turn, so the last element wins: two Work elements
        /// holding "A" then "B" leave Folder_Work as "B". A missing tag leaves the field unchanged.
        /// </summary>
        private void Variables()
        {
            XmlNodeList elmFolder;
            XmlDocument xmlDocument_WinReducer = null;
            XmlNodeList elmLayout = null;
            if (File.Exists("WinReducer.xml"))
            {
                xmlDocument_WinReducer = new XmlDocument();
                xmlDocument_WinReducer.XmlResolver = null;
                xmlDocument_WinReducer.Load("WinReducer.xml");
                elmFolder = xmlDocument_WinReducer.GetElementsByTagName("Configuration");
                for (int int_Count1 = 0; int_Count1 < elmFolder.Count; int_Count1++)
                {
                    Folder_Configuration = "" + elmFolder.Item(int_Count1).InnerText;
                }
                elmFolder = xmlDocument_WinReducer.GetElementsByTagName("Languages");
                for (int int_Count1 = 0; int_Count1 < elmFolder.Count; int_Count1++)
                {
                    Folder_Languages = "" + elmFolder.Item(int_Count1).InnerText;
                }
                elmFolder = xmlDocument_WinReducer.GetElementsByTagName("Presets");
                for (int int_Count1 = 0; int_Count1 < elmFolder.Count; int_Count1++)
                {
                    Folder_Presets = "" + elmFolder.Item(int_Count1).InnerText;
                }
                elmFolder = xmlDocument_WinReducer.GetElementsByTagName("Software");
                for (int int_Count1 = 0; int_Count1 < elmFolder.Count; int_Count1++)
                {
                    Folder_Apps = "" + elmFolder.Item(int_Count1).InnerText;
                }
                elmFolder = xmlDocument_WinReducer.GetElementsByTagName("Themes");
                for (int int_Count1 = 0; int_Count1 < elmFolder.Count; int_Count1++)
                {
                    Folder_Themes = "" + elmFolder.Item(int_Count1).InnerText;
                }
                elmFolder = xmlDocument_WinReducer.GetElementsByTagName("Work");
                for (int int_Count1 = 0; int_Count1 < elmFolder.Count; int_Count1++)
                {
                    Folder_Work = "" + elmFolder.Item(int_Count1).InnerText;
                }
                elmFolder = xmlDocument_WinReducer.GetElementsByTagName("Extraction");
                for (int int_Count1 = 0; int_Count1 < elmFolder.Count; int_Count1++)
                {
                    Folder_Extract = "" + elmFolder.Item(int_Count1).InnerText;
                }
                elmFolder = xmlDocument_WinReducer.GetElementsByTagName("Integrate");
                for (int int_Count1 = 0; int_Count1 < elmFolder.Count; int_Count1++)
                {
                    Folder_Integrate = "" + elmFolder.Item(int_Count1).InnerText;
                }
                elmFolder = xmlDocument_WinReducer.GetElementsByTagName("ISO");
                for (int int_Count1 = 0; int_Count1 < elmFolder.Count; int_Count1++)
                {
                    Folder_ISO = "" + elmFolder.Item(int_Count1).InnerText;
                }
                elmFolder = xmlDocument_WinReducer.GetElementsByTagName("Mount");
                for (int int_Count1 = 0; int_Count1 < elmFolder.Count; int_Count1++)
                {
                    Folder_Mount = "" + elmFolder.Item(int_Count1).InnerText;
                }
                // GetElementsByTagName matches whole names, so "Language" does not pick up the
                // "Languages" element. The path relies on Folder_Languages having been read above.
                // For example, "Lang" and "English" give "Lang\English.xml".
                elmFolder = xmlDocument_WinReducer.GetElementsByTagName("Language");
                for (int int_Count1 = 0; int_Count1 < elmFolder.Count; int_Count1++)
                {
                    File_Language = "" + Folder_Languages + "\\" + elmFolder.Item(int_Count1).InnerText + ".xml";
                }
                elmFolder = xmlDocument_WinReducer.GetElementsByTagName("Theme");
                for (int int_Count1 = 0; int_Count1 < elmFolder.Count; int_Count1++)
                {
                    // File_Theme is a folder path with no extension; the theme block below appends
                    // "\Theme.xml" to it.
                    File_Theme = "" + Folder_Themes + "\\" + elmFolder.Item(int_Count1).InnerText + "";
                }
                elmFolder = xmlDocument_WinReducer.GetElementsByTagName("Version");
                for (int int_Count1 = 0; int_Count1 < elmFolder.Count; int_Count1++)
                {
                    File_Version = "" + elmFolder.Item(int_Count1).InnerText + "";
                }
                // Any text other than exactly "true", including "True", gives "0".
                elmFolder = xmlDocument_WinReducer.GetElementsByTagName("LifetimeVIP");
                for (int int_Count1 = 0; int_Count1 < elmFolder.Count; int_Count1++)
                {
                    if (elmFolder.Item(int_Count1).InnerText == "true")
                    {
                        Lifetime_VIP = "1";
                    }
                    else
                    {
                        Lifetime_VIP = "0";
                    }
                }
                // Open elements are read by attribute position, not by name. Index 1 must be
                // Edition and index 3 Extract, so each Open element needs at least four
                // attributes.
                elmFolder = xmlDocument_WinReducer.GetElementsByTagName("Open");
                for (int int_Count1 = 0; int_Count1 < elmFolder.Count; int_Count1++)
                {
                    if (elmFolder.Item(int_Count1).Attributes.Item(1).Name == "Edition")
                    {
                        // The architecture suffix depends only on whether a SysWOW64 folder exists
                        // under the mounted image at Folder_Mount.
                        if (Directory.Exists(Folder_Mount + "\\TEMP_Windows\\Windows\\SysWOW64"))
                        {
                            Remover_WindowsEdition.Text = elmFolder.Item(int_Count1).Attributes.Item(1).InnerText + " (x64)";
                        }
                        else if (!Directory.Exists(Folder_Mount + "\\TEMP_Windows\\Windows\\SysWOW64"))
                        {
                            Remover_WindowsEdition.Text = elmFolder.Item(int_Count1).Attributes.Item(1).InnerText + " (x86)";
                        }
                    }
                    // Because this runs after the Extraction tag loop, an Extract attribute here
                    // overrides Folder_Extract.
                    if (elmFolder.Item(int_Count1).Attributes.Item(3).Name == "Extract")
                    {
                        Folder_Extract = "" + elmFolder.Item(int_Count1).Attributes.Item(3).InnerText + "";
                    }
                }
            }
            // This block runs even when WinReducer.xml is absent, using whatever File_Theme
            // already holds.
            if (File.Exists(File_Theme + "\\Theme.xml"))
            {
                xmlDocument_WinReducer = new XmlDocument();
                xmlDocument_WinReducer.XmlResolver = null;
                xmlDocument_WinReducer.Load(File_Theme + "\\Theme.xml");
                elmLayout = xmlDocument_WinReducer.GetElementsByTagName("Font");
                int int_Count1;
                for (int_Count1 = 0; int_Count1 < elmLayout.Count; int_Count1++)
                {
                    // Fonts with an empty first attribute are skipped, so they never clear a font
                    // set by an earlier element. The last non-empty one wins.
                    if (elmLayout.Item(int_Count1).Attributes.Item(0).InnerText != "")
                    {
                        File_Font = "" + elmLayout.Item(int_Count1).Attributes.Item(0).InnerText + "";
                    }
                }
                // The first three attributes of each Color element go, in order, into the red,
                // green and blue text boxes as text. Each element needs three attributes, and the
                // last element's values remain.
                elmLayout = xmlDocument_WinReducer.GetElementsByTagName("Color");
                for (int_Count1 = 0; int_Count1 < elmLayout.Count; int_Count1++)
                {
                    Form_Color_Red.Text = "" + elmLayout.Item(int_Count1).Attributes.Item(0).InnerText + "";
                    Form_Color_Green.Text = "" + elmLayout.Item(int_Count1).Attributes.Item(1).InnerText + "";
                    Form_Color_Blue.Text = "" + elmLayout.Item(int_Count1).Attributes.Item(2).InnerText + "";
                }
            }
        }
    }
}
