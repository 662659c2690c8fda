/*
 * Prepares a launcher window while it is still hidden: the load handler hides the form, then runs
 * five steps in a fixed order that share state through form fields and controls. The first step
 * reads folder paths, the language file, the theme folder and flags from WinReducer.xml, plus the
 * theme's font name and RGB text from its Theme.xml. The next two steps choose captions and images
 * from the OpenFolder or OpenISO sections, depending on which marker files exist. They then delete
 * those markers and record the mode in Mount_Detect. LauncherText applies the stored font and
 * color to the buttons, labels and twenty radio buttons, and then applies the theme's icon text
 * and border switches.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Open : Form
    {
        #region "Form Code - Open"

        /// <summary>
        /// Runs when the form loads; every step below changes the form's look or text before
        /// anything else uses it.
        /// </summary>
        private void Form_Open_Load(object sender, EventArgs e)
        {
            // Zero opacity plus Hide keeps the half-configured window off screen while captions,
            // images and fonts are swapped in.
            Opacity = 0;
            Hide();

            // Variables must come first, because every later step reads the paths, font name and
            // color text it fills in.
            Variables();
            Language();
            // Language must run before Theme, because Theme deletes the OpenFolder and OpenISO
            // marker files at its end and Language looks for them.
            Theme();
            // LauncherText parses the RGB text that Variables put into the Form_Color_* boxes, so
            // it depends on that step having found Theme.xml.
            LauncherText();
            Open_File();
        }

        /// <summary>
        /// Fills the shared path and setting fields from WinReducer.xml and the theme's Theme.xml;
        /// a setting whose element is absent keeps whatever value its field already held.
        /// </summary>
        private void Variables()
        {
            XmlNodeList List_XML_Global;
            XmlNodeList List_XML_Theme;
            XmlDocument File_XML_Global = null;
            XmlDocument File_XML_Theme = null;

            List_XML_Global = null;
            List_XML_Theme = null;

            // The relative name is resolved against the current working directory; if the file is
            // missing, the whole first block is skipped.
            if (File.Exists("WinReducer.xml") == true)
            {
                File_XML_Global = new XmlDocument();
                File_XML_Global.Load("WinReducer.xml");

                List_XML_Global = File_XML_Global.GetElementsByTagName("Configuration");
                for (int i = 0; i < List_XML_Global.Count; i++)
                {
                    // Every loop of this shape overwrites the field on each pass, so when a tag
                    // repeats the last element in document order wins.
                    Folder_Configuration = "" + List_XML_Global.Item(i).InnerText + "";
                }

                List_XML_Global = File_XML_Global.GetElementsByTagName("Languages");
                for (int i = 0; i < List_XML_Global.Count; i++)
                {
                    Folder_Languages = "" + List_XML_Global.Item(i).InnerText + "";
                }

                List_XML_Global = File_XML_Global.GetElementsByTagName("Presets");
                for (int i = 0; i < List_XML_Global.Count; i++)
                {
                    Folder_Presets = "" + List_XML_Global.Item(i).InnerText + "";
                }

                List_XML_Global = File_XML_Global.GetElementsByTagName("Software");
                for (int i = 0; i < List_XML_Global.Count; i++)
                {
                    Folder_Apps = "" + List_XML_Global.Item(i).InnerText + "";
                }

                List_XML_Global = File_XML_Global.GetElementsByTagName("Themes");
                for (int i = 0; i < List_XML_Global.Count; i++)
                {
                    Folder_Themes = "" + List_XML_Global.Item(i).InnerText + "";
                }

                List_XML_Global = File_XML_Global.GetElementsByTagName("Work");
                for (int i = 0; i < List_XML_Global.Count; i++)
                {
                    Folder_Work = "" + List_XML_Global.Item(i).InnerText + "";
                }

                List_XML_Global = File_XML_Global.GetElementsByTagName("Extraction");
                for (int i = 0; i < List_XML_Global.Count; i++)
                {
                    Folder_Extract = "" + List_XML_Global.Item(i).InnerText + "";
                    // The extraction folder is also mirrored into the Mount_Extract control's
                    // text.
                    Mount_Extract.Text = "" + Folder_Extract + "";
                }

                List_XML_Global = File_XML_Global.GetElementsByTagName("Integrate");
                for (int i = 0; i < List_XML_Global.Count; i++)
                {
                    Folder_Integrate = "" + List_XML_Global.Item(i).InnerText + "";
                }

                List_XML_Global = File_XML_Global.GetElementsByTagName("ISO");
                for (int i = 0; i < List_XML_Global.Count; i++)
                {
                    Folder_ISO = "" + List_XML_Global.Item(i).InnerText + "";
                }

                List_XML_Global = File_XML_Global.GetElementsByTagName("Mount");
                for (int i = 0; i < List_XML_Global.Count; i++)
                {
                    Folder_Mount = "" + List_XML_Global.Item(i).InnerText + "";
                }

                // GetElementsByTagName matches the exact name, so "Language" does not pick up the
                // "Languages" element read above. Example: Folder_Languages "Lang" and text
                // "English" give File_Language "Lang\English.xml".
                List_XML_Global = File_XML_Global.GetElementsByTagName("Language");
                for (int i = 0; i < List_XML_Global.Count; i++)
                {
                    File_Language = "" + Folder_Languages + @"\" + List_XML_Global.Item(i).InnerText + ".xml";
                }

                // File_Theme is a folder rather than a file: with Folder_Themes "Themes" and text
                // "Dark" it becomes "Themes\Dark", and later code appends "\Theme.xml" or an image
                // name.
                List_XML_Global = File_XML_Global.GetElementsByTagName("Theme");
                for (int i = 0; i < List_XML_Global.Count; i++)
                {
                    File_Theme = "" + Folder_Themes + @"\" + List_XML_Global.Item(i).InnerText + "";
                }

                List_XML_Global = File_XML_Global.GetElementsByTagName("Version");
                for (int i = 0; i < List_XML_Global.Count; i++)
                {
                    File_Version = "" + List_XML_Global.Item(i).InnerText + "";
                }

                // The comparison is exact and case-sensitive, so only "true" yields "1"; "True",
                // "yes" or an empty element all yield "0".
                List_XML_Global = File_XML_Global.GetElementsByTagName("LifetimeVIP");
                for (int i = 0; i < List_XML_Global.Count; i++)
                {
                    if (List_XML_Global.Item(i).InnerText == "true") { Lifetime_VIP = "1"; }
                    else { Lifetime_VIP = "0"; }
                }
            }

            // The theme file is found through File_Theme, which means it depends on the Theme
            // element read just above.
            if (File.Exists("" + File_Theme + @"\Theme.xml") == true)
            {
                File_XML_Theme = new XmlDocument();
                File_XML_Theme.Load("" + File_Theme + @"\Theme.xml");

                List_XML_Theme = File_XML_Theme.GetElementsByTagName("Font");
                for (int i = 0; i < List_XML_Theme.Count; i++)
                {
                    // Only the first attribute is read, whatever its name, and each Font element
                    // is assumed to carry one. An empty value leaves File_Font unchanged.
                    if(List_XML_Theme.Item(i).Attributes.Item(0).InnerText != "")
                    { 
                        File_Font = "" + List_XML_Theme.Item(i).Attributes.Item(0).InnerText + "";
                    }
                }

                List_XML_Theme = File_XML_Theme.GetElementsByTagName("Color");
                for (int i = 0; i < List_XML_Theme.Count; i++)
                {
                    // The first three attributes are taken as red, green and blue by position, not
                    // by name. They are kept as text in the form controls and parsed in
                    // LauncherText.
                    Form_Color_Red.Text = "" + List_XML_Theme.Item(i).Attributes.Item(0).InnerText + "";
                    Form_Color_Green.Text = "" + List_XML_Theme.Item(i).Attributes.Item(1).InnerText + "";
                    Form_Color_Blue.Text = "" + List_XML_Theme.Item(i).Attributes.Item(2).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Applies captions from the language file, using a section chosen by the marker files, to
        /// the form title and to the Open_Open and Open_Mount buttons.
        /// </summary>
        private void Language()
        {
            XmlNodeList List_XML_Language;
            XmlDocument File_XML_Language = null;

            List_XML_Language = null;

            if (File.Exists("" + File_Language + "") == true)
            {
                File_XML_Language = new XmlDocument();
                File_XML_Language.Load("" + File_Language + "");

                // The single | evaluates both File.Exists calls, and a marker in either the
                // working directory or Folder_Apps is enough.
                if (File.Exists("OpenFolder") == true | File.Exists("" + Folder_Apps + @"\OpenFolder") == true)
                {
                    List_XML_Language = File_XML_Language.GetElementsByTagName("OpenFolder");
                    for (int i = 0; i < List_XML_Language.Count; i++)
                    {
                        // Only each element's first attribute is checked, so every caption needs
                        // its own element, such as one OpenFolder element with Title and another
                        // with Launch. Names are matched case-sensitively.
                        if (List_XML_Language.Item(i).Attributes.Item(0).Name == "Title") { Text = "" + List_XML_Language.Item(i).Attributes.Item(0).InnerText + ""; }
                        if (List_XML_Language.Item(i).Attributes.Item(0).Name == "Launch") { Open_Open.Text = "" + List_XML_Language.Item(i).Attributes.Item(0).InnerText + ""; }
                        if (List_XML_Language.Item(i).Attributes.Item(0).Name == "Mount") { Open_Mount.Text = "" + List_XML_Language.Item(i).Attributes.Item(0).InnerText + ""; }
                    }
                }

                // If both markers exist, this block runs second and its captions replace the
                // OpenFolder ones.
                if (File.Exists("OpenISO") == true | File.Exists("" + Folder_Apps + @"\OpenISO") == true)
                {
                    List_XML_Language = File_XML_Language.GetElementsByTagName("OpenISO");
                    for (int i = 0; i < List_XML_Language.Count; i++)
                    {
                        if (List_XML_Language.Item(i).Attributes.Item(0).Name == "Title") { Text = "" + List_XML_Language.Item(i).Attributes.Item(0).InnerText + ""; }
                        if (List_XML_Language.Item(i).Attributes.Item(0).Name == "Launch") { Open_Open.Text = "" + List_XML_Language.Item(i).Attributes.Item(0).InnerText + ""; }
                        if (List_XML_Language.Item(i).Attributes.Item(0).Name == "Mount") { Open_Mount.Text = "" + List_XML_Language.Item(i).Attributes.Item(0).InnerText + ""; }
                    }
                }
            }
        }

        /// <summary>
        /// Loads background and button images for the detected mode, flags missing images in
        /// Error_Code, then consumes the marker files and records the mode in Mount_Detect.
        /// </summary>
        private void Theme()
        {
            XmlNodeList List_XML_Theme;
            XmlDocument File_XML_Theme = null;

            List_XML_Theme = null;
            // Error_Code starts at "0" on each call and becomes "1" if any referenced image is
            // missing. Nothing in this method sets it back to "0".
            Error_Code = "0";

            if (File.Exists("" + File_Theme + @"\Theme.xml") == true)
            {
                File_XML_Theme = new XmlDocument();
                File_XML_Theme.Load("" + File_Theme + @"\Theme.xml");

                if (File.Exists("OpenFolder") == true | File.Exists("" + Folder_Apps + @"\OpenFolder") == true)
                {
                    List_XML_Theme = File_XML_Theme.GetElementsByTagName("OpenFolder");
                    for (int i = 0; i < List_XML_Theme.Count; i++)
                    {
                        // The image path is the theme folder joined with the attribute value.
                        // Example: File_Theme "Themes\Dark" and Background="bg.png" give
                        // "Themes\Dark\bg.png". Only the first attribute of each element is
                        // examined.
                        if (List_XML_Theme.Item(i).Attributes.Item(0).Name == "Background")
                        {
                            // Image.FromFile keeps the source file open for as long as the
                            // returned image is alive.
                            if (File.Exists("" + File_Theme + @"\" + List_XML_Theme.Item(i).Attributes.Item(0).InnerText + "") == true) { this.BackgroundImage = Image.FromFile("" + File_Theme + @"\" + List_XML_Theme.Item(i).Attributes.Item(0).InnerText + ""); }
                            else { Error_Code = "1"; }
                        }

                        if (List_XML_Theme.Item(i).Attributes.Item(0).Name == "Open")
                        {
                            if (File.Exists("" + File_Theme + @"\" + List_XML_Theme.Item(i).Attributes.Item(0).InnerText + "") == true) { Open_Open.BackgroundImage = Image.FromFile("" + File_Theme + @"\" + List_XML_Theme.Item(i).Attributes.Item(0).InnerText + ""); }
                            else { Error_Code = "1"; }
                        }
                    }
                }

                // As in Language, when both markers are present the OpenISO images are loaded last
                // and replace the OpenFolder ones.
                if (File.Exists("OpenISO") == true | File.Exists("" + Folder_Apps + @"\OpenISO") == true)
                {
                    List_XML_Theme = File_XML_Theme.GetElementsByTagName("OpenISO");
                    for (int i = 0; i < List_XML_Theme.Count; i++)
                    {
                        if (List_XML_Theme.Item(i).Attributes.Item(0).Name == "Background")
                        {
                            if (File.Exists("" + File_Theme + @"\" + List_XML_Theme.Item(i).Attributes.Item(0).InnerText + "") == true) { this.BackgroundImage = Image.FromFile("" + File_Theme + @"\" + List_XML_Theme.Item(i).Attributes.Item(0).InnerText + ""); }
                            else { Error_Code = "1"; }
                        }

                        if (List_XML_Theme.Item(i).Attributes.Item(0).Name == "Open")
                        {
                            if (File.Exists("" + File_Theme + @"\" + List_XML_Theme.Item(i).Attributes.Item(0).InnerText + "") == true) { Open_Open.BackgroundImage = Image.FromFile("" + File_Theme + @"\" + List_XML_Theme.Item(i).Attributes.Item(0).InnerText + ""); }
                            else { Error_Code = "1"; }
                        }
                    }
                }
            }

            // Deletion happens only after Language and the image lookups above have seen the
            // markers, so the markers affect one load only. A later run without new markers
            // applies neither section.
            if (File.Exists("" + Folder_Apps + @"\OpenFolder") == true)
            {
                File.Delete("" + Folder_Apps + @"\OpenFolder");
                Mount_Detect.Text = "Folder";
            }

            if (File.Exists("OpenFolder") == true)
            {
                File.Delete("OpenFolder");
                Mount_Detect.Text = "Folder";
            }

            // The ISO checks run after the Folder check, so with both markers present Mount_Detect
            // ends as "ISO".
            if (File.Exists("" + Folder_Apps + @"\OpenISO") == true)
            {
                // Setting the text before or after the delete has the same effect; either way the
                // ISO result replaces any earlier "Folder" value.
                Mount_Detect.Text = "ISO";
                File.Delete("" + Folder_Apps + @"\OpenISO");
            }

            if (File.Exists("OpenISO") == true)
            {
                Mount_Detect.Text = "ISO";
                File.Delete("OpenISO");
            }
        }

        /// <summary>
        /// Styles the launcher controls with the theme font and color, then applies the theme's
        /// Icons switches to the Open_Open button. Nothing here runs when Theme.xml is absent, so
        /// the controls keep their designer settings.
        /// </summary>
        private void LauncherText()
        {
            XmlNodeList List_XML_Theme;
            XmlDocument File_XML_Theme = null;

            List_XML_Theme = null;

            if (File.Exists("" + File_Theme + @"\Theme.xml") == true)
            {
                #region "Preset Font & Font-Color"

                // All fonts use the family name in File_Font: Open_Open is bold at 7 points and
                // Open_Mount bold at 10, while the label and radio buttons are regular at 14 and
                // 12.
                Open_Open.Font = new Font("" + File_Font + "", 7, FontStyle.Bold);
                // Each channel is parsed with Convert.ToInt16 and then cast to byte. In the
                // default unchecked context, 0–255 map directly, 300 wraps to 44 and -1 to 255.
                // Empty or non-numeric text throws FormatException, and values beyond the Int16
                // range throw OverflowException.
                Color color_open = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Open_Open.ForeColor = color_open;

                Open_Mount.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);
                // This and each following color repeat the same parse of the same three text
                // boxes, so every styled control gets an identical color.
                Color color_mount = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Open_Mount.ForeColor = color_mount;

                // The extraction label gets the theme color at 14 points with no style flags.
                ExtractISO_Text.Font = new Font("" + File_Font + "", 14);
                Color color_extract = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                ExtractISO_Text.ForeColor = color_extract;

                // Edition_RB_1 through Edition_RB_20 all receive the same 12-point font and color;
                // a new radio button added to the form needs its own pair of lines here to match.
                Edition_RB_1.Font = new Font("" + File_Font + "", 12);
                Color color_list_1 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_1.ForeColor = color_list_1;
                Edition_RB_2.Font = new Font("" + File_Font + "", 12);
                Color color_list_2 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_2.ForeColor = color_list_2;
                Edition_RB_3.Font = new Font("" + File_Font + "", 12);
                Color color_list_3 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_3.ForeColor = color_list_3;
                Edition_RB_4.Font = new Font("" + File_Font + "", 12);
                Color color_list_4 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_4.ForeColor = color_list_4;
                Edition_RB_5.Font = new Font("" + File_Font + "", 12);
                Color color_list_5 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_5.ForeColor = color_list_5;
                Edition_RB_6.Font = new Font("" + File_Font + "", 12);
                Color color_list_6 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_6.ForeColor = color_list_6;
                Edition_RB_7.Font = new Font("" + File_Font + "", 12);
                Color color_list_7 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_7.ForeColor = color_list_7;
                Edition_RB_8.Font = new Font("" + File_Font + "", 12);
                Color color_list_8 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_8.ForeColor = color_list_8;
                Edition_RB_9.Font = new Font("" + File_Font + "", 12);
                Color color_list_9 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_9.ForeColor = color_list_9;

                Edition_RB_10.Font = new Font("" + File_Font + "", 12);
                Color color_list_10 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_10.ForeColor = color_list_10;
                Edition_RB_11.Font = new Font("" + File_Font + "", 12);
                Color color_list_11 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_11.ForeColor = color_list_11;
                Edition_RB_12.Font = new Font("" + File_Font + "", 12);
                Color color_list_12 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_12.ForeColor = color_list_12;
                Edition_RB_13.Font = new Font("" + File_Font + "", 12);
                Color color_list_13 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_13.ForeColor = color_list_13;
                Edition_RB_14.Font = new Font("" + File_Font + "", 12);
                Color color_list_14 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_14.ForeColor = color_list_14;
                Edition_RB_15.Font = new Font("" + File_Font + "", 12);
                Color color_list_15 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_15.ForeColor = color_list_15;
                Edition_RB_16.Font = new Font("" + File_Font + "", 12);
                Color color_list_16 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_16.ForeColor = color_list_16;
                Edition_RB_17.Font = new Font("" + File_Font + "", 12);
                Color color_list_17 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_17.ForeColor = color_list_17;
                Edition_RB_18.Font = new Font("" + File_Font + "", 12);
                Color color_list_18 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_18.ForeColor = color_list_18;
                Edition_RB_19.Font = new Font("" + File_Font + "", 12);
                Color color_list_19 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_19.ForeColor = color_list_19;
                Edition_RB_20.Font = new Font("" + File_Font + "", 12);
                Color color_list_20 = Color.FromArgb((byte)(Convert.ToInt16("" + Form_Color_Red.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Green.Text + "")), (byte)(Convert.ToInt16("" + Form_Color_Blue.Text + "")));
                Edition_RB_20.ForeColor = color_list_20;

                #endregion

                // Theme.xml is loaded again here, separately from the copies read in Variables and
                // Theme.
                File_XML_Theme = new XmlDocument();
                File_XML_Theme.Load("" + File_Theme + @"\Theme.xml");

                // Only the first attribute of each Icons element is checked, so Text and Borders
                // need separate Icons elements. An element carrying both applies only the one
                // written first.
                List_XML_Theme = File_XML_Theme.GetElementsByTagName("Icons");
                for (int i = 0; i < List_XML_Theme.Count; i++)
                {
                    if (List_XML_Theme.Item(i).Attributes.Item(0).Name == "Text")
                    {
                        // "true" keeps the caption and moves it to the bottom centre. "false" or
                        // an empty value clears the caption that Language set, and any other value
                        // leaves it untouched.
                        if (List_XML_Theme.Item(i).Attributes.Item(0).InnerText == "true")
                        {
                            Open_Open.TextAlign = ContentAlignment.BottomCenter;
                        }
                        else if (List_XML_Theme.Item(i).Attributes.Item(0).InnerText == "false" | List_XML_Theme.Item(i).Attributes.Item(0).InnerText == "")
                        { Open_Open.Text = ""; }
                    }

                    // "true" draws a one-pixel flat border and "false" removes it; any other value
                    // keeps the border size set in the designer.
                    if (List_XML_Theme.Item(i).Attributes.Item(0).Name == "Borders")
                    {
                        if (List_XML_Theme.Item(i).Attributes.Item(0).InnerText == "true")
                        {
                            Open_Open.FlatAppearance.BorderSize = 1;
                        }
                        else if (List_XML_Theme.Item(i).Attributes.Item(0).InnerText == "false")
                        { Open_Open.FlatAppearance.BorderSize = 0; }
                    }
                }
            }

        }

        #endregion

    }
}
