/*
 * Prepares the open window while it is still invisible. It reads folder and file settings from
 * BelraTro.xml, applies the language strings and theme images, fonts and colours, and then calls
 * Open_File. The methods pass data to each other through form fields (the Folder_* and File_*
 * values, Folder_Apps, Error_Code) and through the Form_Color_Red/Green/Blue controls, so they
 * must run in the order Form_Open_Load uses. Marker files named OpenFolder or OpenISO, found
 * either in the working directory or in Folder_Apps, decide which section of the language and
 * theme files applies. Theme deletes those markers and records the choice in Mount_Detect.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Open : Form
    {
        // Load

        private void Form_Open_Load(object sender, EventArgs e)
        {
            // The form stays fully transparent and hidden while the settings below are applied.
            this.Opacity = 0;
            this.Hide();

            // Variables must run first, because it fills Folder_Apps, File_Language, File_Theme,
            // File_Font and the colour controls that the three following calls read.
            Variables();

            // Language must run before Theme, because Theme deletes the OpenFolder and OpenISO
            // marker files that Language tests for; if the two were swapped, the caption and
            // button texts would keep their designer values. LauncherText comes after both so that
            // its Icons rule can blank the Open_Open text that Language set.
            Language();
            Theme();
            LauncherText();

            // Open_File runs last, after Theme has set Mount_Detect to "Folder" or "ISO".
            Open_File();


        }

        // Variables

        void Variables()
        {
            XmlNodeList N = null;
            XmlDocument C = null;

            N = null;
            XmlNodeList themeNodes = null;
            XmlDocument themeXml = null;

            themeNodes = null;

            // The configuration path is relative, so it resolves against the process's current
            // working directory. If the file is missing, every field filled below keeps whatever
            // value it already had.
            if (File.Exists(@"BelraTro.xml"))
            {
                C = new XmlDocument();
                C.Load(@"BelraTro.xml");
                //Folders
                N = C.GetElementsByTagName("Configuration");
                // A tag may occur more than once. Each loop overwrites the field every time, so
                // the last matching element in document order wins, and a missing tag leaves the
                // field unchanged. Every tag below follows the same pattern.
                for (int i = 0; i < N.Count; i++)
                {
                    // InnerText is used as is, without trimming, so any whitespace or line breaks
                    // inside the element become part of the folder path.
                    Folder_Configuration = @"" + N.Item(i).InnerText + @"";
                }
                N = C.GetElementsByTagName("Languages");
                for (int i = 0; i < N.Count; i++)
                {
                    Folder_Languages = @"" + N.Item(i).InnerText + @"";
                }
                N = C.GetElementsByTagName("Presets");
                for (int i = 0; i < N.Count; i++)
                {
                    Folder_Presets = @"" + N.Item(i).InnerText + @"";
                }
                N = C.GetElementsByTagName("Software");
                for (int i = 0; i < N.Count; i++)
                {
                    Folder_Apps = @"" + N.Item(i).InnerText + @"";
                }
                N = C.GetElementsByTagName("Themes");
                for (int i = 0; i < N.Count; i++)
                {
                    Folder_Themes = @"" + N.Item(i).InnerText + @"";
                }
                N = C.GetElementsByTagName("Work");
                for (int i = 0; i < N.Count; i++)
                {
                    Folder_Work = @"" + N.Item(i).InnerText + @"";
                }
                N = C.GetElementsByTagName("Extraction");
                for (int i = 0; i < N.Count; i++)
                {
                    Folder_Extract = @"" + N.Item(i).InnerText + @"";
                    // The extraction folder is also copied into the Mount_Extract control's text.
                    Mount_Extract.Text = @"" + Folder_Extract + @"";
                }
                N = C.GetElementsByTagName("Integrate");
                for (int i = 0; i < N.Count; i++)
                {
                    Folder_Integrate = @"" + N.Item(i).InnerText + @"";
                }
                N = C.GetElementsByTagName("ISO");
                for (int i = 0; i < N.Count; i++)
                {
                    Folder_ISO = @"" + N.Item(i).InnerText + @"";
                }
                N = C.GetElementsByTagName("Mount");
                for (int i = 0; i < N.Count; i++)
                {
                    Folder_Mount = @"" + N.Item(i).InnerText + @"";
                }
                //File Locations
                N = C.GetElementsByTagName("Language");
                // GetElementsByTagName matches the exact, case-sensitive element name, so
                // "Language" does not also pick up the "Languages" element read above, and "Theme"
                // does not pick up "Themes". Folder_Languages is already set by this point. For
                // example, Languages "Lang" with Language "English" gives File_Language
                // "Lang\English.xml".
                for (int i = 0; i < N.Count; i++)
                {
                    File_Language = @"" + Folder_Languages + @"\" + N.Item(i).InnerText + @".xml";
                }
                N = C.GetElementsByTagName("Theme");
                for (int i = 0; i < N.Count; i++)
                {
                    // File_Theme names a theme folder, not a file: no extension is added here, and
                    // later code appends "\Theme.xml" or an image name. For example, Themes
                    // "Themes" with Theme "Dark" gives "Themes\Dark", and the theme file read
                    // later is "Themes\Dark\Theme.xml".
                    File_Theme = @"" + Folder_Themes + @"\" + N.Item(i).InnerText + @"";
                }
                N = C.GetElementsByTagName("Version");
                for (int i = 0; i < N.Count; i++)
                {
                    File_Version = @"" + N.Item(i).InnerText + @"";
                }
                N = C.GetElementsByTagName("LifetimeVIP");
                for (int i = 0; i < N.Count; i++)
                {
                    // Only the exact lowercase string "true" yields "1"; "True", "yes" or an empty
                    // element all yield "0". Without any LifetimeVIP element the field keeps its
                    // previous value.
                    if (N.Item(i).InnerText == "true")
                    {
                        Lifetime_VIP = "1";
                    }
                    else
                    {
                        Lifetime_VIP = "0";
                    }
                }
            }

            // Themes
            if (File.Exists(@"" + File_Theme + @"\Theme.xml"))
            {
                // Theme.xml is read here only for the font name and text colour. Theme and
                // LauncherText each load the same file again themselves.
                themeXml = new XmlDocument();
                themeXml.Load(@"" + File_Theme + @"\Theme.xml");

                themeNodes = themeXml.GetElementsByTagName("Font");
                for (int i = 0; i < themeNodes.Count; i++)
                {
                    // Only the first attribute of each Font element is read, whatever its name. An
                    // empty value is skipped, so the value from an earlier non-empty Font element
                    // survives.
                    if (themeNodes.Item(i).Attributes.Item(0).InnerText != "")
                    {
                        File_Font = @"" + themeNodes.Item(i).Attributes.Item(0).InnerText + @"";
                    }
                }

                themeNodes = themeXml.GetElementsByTagName("Color");
                for (int i = 0; i < themeNodes.Count; i++)
                {
                    // The colour components are taken by attribute position, not by name: the
                    // first is red, the second green, the third blue, as in <Color R="40" G="60"
                    // B="80"/>. They are stored as text in the Form_Color_* controls, and
                    // LauncherText parses them back into numbers.
                    Form_Color_Red.Text = @"" + themeNodes.Item(i).Attributes.Item(0).InnerText + @"";
                    Form_Color_Green.Text = @"" + themeNodes.Item(i).Attributes.Item(1).InnerText + @"";
                    Form_Color_Blue.Text = @"" + themeNodes.Item(i).Attributes.Item(2).InnerText + @"";
                }
            }

        }


        // Language 
        void Language()
        {
            XmlNodeList nodes = null;

            nodes = null;
            
            // Without a language file, the window caption and both button texts keep their
            // designer values.
            if (File.Exists(@"" + File_Language + @""))
            {
                XmlDocument languageXml = new XmlDocument();
                languageXml.Load(@"" + File_Language + @"");

                // The marker may sit in the working directory or in Folder_Apps; either location
                // selects the OpenFolder section of the language file.
                if (File.Exists(@"OpenFolder") || 
                    File.Exists(@"" + Folder_Apps + @"\OpenFolder"))
                {
                    // Only attribute 0 of each element is inspected, so each OpenFolder element
                    // carries one keying attribute. Its name picks the target (Title for the
                    // window caption, Launch for Open_Open, Mount for Open_Mount) and its value is
                    // the text. For example, <OpenFolder Launch="Open"/> sets Open_Open.Text to
                    // "Open"; any other attribute name is ignored.
                    nodes = languageXml.GetElementsByTagName("OpenFolder");
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        // Title
                        if (nodes.Item(i).Attributes.Item(0).Name == "Title")
                        {
                            this.Text = @"" + nodes.Item(i).Attributes.Item(0).InnerText + @"";
                        }
                        // Open
                        if (nodes.Item(i).Attributes.Item(0).Name == "Launch")
                        {
                            Open_Open.Text = @"" + nodes.Item(i).Attributes.Item(0).InnerText + @"";
                        }
                        // Mount
                        if (nodes.Item(i).Attributes.Item(0).Name == "Mount")
                        {
                            Open_Mount.Text = @"" + nodes.Item(i).Attributes.Item(0).InnerText + @"";
                        }
                    }
                }

                // This test is independent of the folder marker. If both markers exist, the
                // OpenISO strings are applied second and overwrite the OpenFolder ones.
                if (File.Exists(@"OpenISO") || 
                    File.Exists(@"" + Folder_Apps + @"\OpenISO"))
                {
                    nodes = languageXml.GetElementsByTagName("OpenISO");
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        // Title
                        if (nodes.Item(i).Attributes.Item(0).Name == "Title")
                        {
                            this.Text = @"" + nodes.Item(i).Attributes.Item(0).InnerText + @"";
                        }
                        // Open
                        if (nodes.Item(i).Attributes.Item(0).Name == "Launch")
                        {
                            Open_Open.Text = @"" + nodes.Item(i).Attributes.Item(0).InnerText + @"";
                        }
                        // Mount
                        if (nodes.Item(i).Attributes.Item(0).Name == "Mount")
                        {
                            Open_Mount.Text = @"" + nodes.Item(i).Attributes.Item(0).InnerText + @"";
                        }
                    }
                }
            }
        }

        // Theme
        void Theme()
        {
            XmlNodeList themeNodes = null;
           
            themeNodes = null;

            // Error_Code restarts at "0" on every call and becomes "1" if any image named by the
            // theme is absent. A later image that does load does not reset it.
            Error_Code = @"0";

            // Themes
            if (File.Exists(@"" + File_Theme + @"\Theme.xml"))
            {
                XmlDocument themeXml = new XmlDocument();
                themeXml.Load(@"" + File_Theme + @"\Theme.xml");

                // This is the same marker test as in Language. The markers are still present here
                // because this method deletes them only at its end.
                if (File.Exists(@"OpenFolder") || 
                    File.Exists(@"" + Folder_Apps + @"\OpenFolder"))
                {
                    themeNodes = themeXml.GetElementsByTagName("OpenFolder");
                    for (int i = 0; i < themeNodes.Count; i++)
                    {
                        // Background
                        if (themeNodes.Item(i).Attributes.Item(0).Name == "Background")
                        {
                            // Image names are relative to the theme folder: File_Theme
                            // "Themes\Dark" with Background="bg.png" loads "Themes\Dark\bg.png". A
                            // missing file leaves the current background in place and sets
                            // Error_Code instead of throwing.
                            if (File.Exists(@"" + File_Theme + @"\" + themeNodes.Item(i).Attributes.Item(0).InnerText + @""))
                            {
                                // Image.FromFile keeps the image file open for as long as the
                                // Image object is alive, so the theme image stays locked while the
                                // form uses it.
                                this.BackgroundImage = Image.FromFile(@"" + File_Theme + @"\" + themeNodes.Item(i).Attributes.Item(0).InnerText + @"");
                            }
                            else
                            {
                                Error_Code = @"1";
                            }
                        }
                        // Open
                        if (themeNodes.Item(i).Attributes.Item(0).Name == "Open")
                        {
                            // The "Open" key sets the Open_Open button's background image; other
                            // attribute names are ignored.
                            if (File.Exists(@"" + File_Theme + @"\" + themeNodes.Item(i).Attributes.Item(0).InnerText + @""))
                            {
                                Open_Open.BackgroundImage = Image.FromFile(@"" + File_Theme + @"\" + themeNodes.Item(i).Attributes.Item(0).InnerText + @"");
                            }
                            else
                            {
                                Error_Code = @"1";
                            }
                        }
                    }
                }

                if (File.Exists(@"OpenISO") ||
                    File.Exists(@"" + Folder_Apps + @"\OpenISO"))
                {
                    // As in Language, the ISO section is applied after the folder section, so when
                    // both markers exist its images replace the ones set above.
                    themeNodes = themeXml.GetElementsByTagName("OpenISO");
                    for (int i = 0; i < themeNodes.Count; i++)
                    {
                        // Background
                        if (themeNodes.Item(i).Attributes.Item(0).Name == "Background")
                        {
                            if (File.Exists(@"" + File_Theme + @"\" + themeNodes.Item(i).Attributes.Item(0).InnerText + @""))
                            {
                                this.BackgroundImage = Image.FromFile(@"" + File_Theme + @"\" + themeNodes.Item(i).Attributes.Item(0).InnerText + @"");
                            }
                            else
                            {
                                Error_Code = @"1";
                            }
                        }
                        // Open
                        if (themeNodes.Item(i).Attributes.Item(0).Name == "Open")
                        {
                            if (File.Exists(@"" + File_Theme + @"\" + themeNodes.Item(i).Attributes.Item(0).InnerText + @""))
                            {
                                Open_Open.BackgroundImage = Image.FromFile(@"" + File_Theme + @"\" + themeNodes.Item(i).Attributes.Item(0).InnerText + @"");
                            }
                            else
                            {
                                Error_Code = @"1";
                            }
                        }
                    }
                }
            }

            // Marker files are consumed: each one found is deleted, so it selects the section for
            // this load only. Mount_Detect keeps the kind that was requested.
            if (File.Exists(@"" + Folder_Apps + @"\OpenFolder"))
            {
                File.Delete(@"" + Folder_Apps + @"\OpenFolder");
                Mount_Detect.Text = "Folder";
            }

            if (File.Exists(@"OpenFolder"))
            {
                File.Delete(@"OpenFolder");
                Mount_Detect.Text = "Folder";
            }

            // The ISO checks follow the folder checks, so if markers of both kinds existed,
            // Mount_Detect ends up as "ISO".
            if (File.Exists(@"" + Folder_Apps + @"\OpenISO"))
            {
                Mount_Detect.Text = "ISO";
                File.Delete(@"" + Folder_Apps + @"\OpenISO");
            }

            if (File.Exists(@"OpenISO"))
            {
                Mount_Detect.Text = "ISO";
                File.Delete(@"OpenISO");
            }
        }

        void LauncherText()
        {
            int i;

            XmlNodeList iconsNodes = null;
            XmlDocument themeXml = null;

            iconsNodes = null;

            // All styling below depends on Theme.xml existing; without it, the fonts, colours and
            // icon options keep their designer values.
            if (File.Exists(@"" + File_Theme + @"\Theme.xml"))
            {
                
                // File_Font is used as a font family name. If no installed family has that name,
                // .NET substitutes a default family instead of throwing.
                Open_Open.Font = new Font(@"" + File_Font + @"", 7, FontStyle.Bold);
                
                // Each channel text goes through Convert.ToInt16 and then a byte cast. "200" gives
                // 200, while "300" wraps to 44 (300 − 256) in the default unchecked context. An
                // empty or non-numeric text makes Convert.ToInt16 throw FormatException.
                System.Drawing.Color C_BTN_OPEN_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""),(byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Open_Open.ForeColor = C_BTN_OPEN_;


                // The Mount button uses size 10 and the Open button size 7, both bold.
                Open_Mount.Font = new Font(@"" + File_Font + @"", 10, FontStyle.Bold);

                System.Drawing.Color C_BTN_MOUNT_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Open_Mount.ForeColor = C_BTN_MOUNT_;

                // Extract ISO
                ExtractISO_Text.Font = new Font(@"" + File_Font + @"", 14);

                // The same RGB triple is rebuilt for every control, so all themed text shares one
                // colour taken from the theme's Color element.
                System.Drawing.Color C_LBL_EXTRACTISO_TEXT_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                ExtractISO_Text.ForeColor = C_LBL_EXTRACTISO_TEXT_;

                // ISO Editions
                // 01
                Edition_RB_1.Font = new Font(@"" + File_Font + @"", 12);
                // All twenty edition radio buttons, Edition_RB_1 through Edition_RB_20, get the
                // same 12-point regular font and the same colour. Each button has its own pair of
                // lines, so a further edition button would need one too.
                System.Drawing.Color C_RB_EDITION_01_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_1.ForeColor = C_RB_EDITION_01_;
                // 02
                Edition_RB_2.Font = new Font(@"" + File_Font + @"", 12);
                System.Drawing.Color C_RB_EDITION_02_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_2.ForeColor = C_RB_EDITION_02_;
                // 03
                Edition_RB_3.Font = new Font(@"" + File_Font + @"", 12);
                System.Drawing.Color C_RB_EDITION_03_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_3.ForeColor = C_RB_EDITION_03_;
                // 04
                Edition_RB_4.Font = new Font(@"" + File_Font + @"", 12);
                System.Drawing.Color C_RB_EDITION_04_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_4.ForeColor = C_RB_EDITION_04_;
                // 05
                Edition_RB_5.Font = new Font(@"" + File_Font + @"", 12);
                System.Drawing.Color C_RB_EDITION_05_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_5.ForeColor = C_RB_EDITION_05_;
                // 06
                Edition_RB_6.Font = new Font(@"" + File_Font + @"", 12);
                System.Drawing.Color C_RB_EDITION_06_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_6.ForeColor = C_RB_EDITION_06_;
                // 07
                Edition_RB_7.Font = new Font(@"" + File_Font + @"", 12);
                System.Drawing.Color C_RB_EDITION_07_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_7.ForeColor = C_RB_EDITION_07_;
                // 08
                Edition_RB_8.Font = new Font(@"" + File_Font + @"", 12);
                System.Drawing.Color C_RB_EDITION_08_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_8.ForeColor = C_RB_EDITION_08_;
                // 09
                Edition_RB_9.Font = new Font(@"" + File_Font + @"", 12);
                System.Drawing.Color C_RB_EDITION_09_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_9.ForeColor = C_RB_EDITION_09_;
                // 10
                Edition_RB_10.Font = new Font(@"" + File_Font + @"", 12);
                System.Drawing.Color C_RB_EDITION_10_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_10.ForeColor = C_RB_EDITION_10_;
                // 11
                Edition_RB_11.Font = new Font(@"" + File_Font + @"", 12);
                System.Drawing.Color C_RB_EDITION_11_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_11.ForeColor = C_RB_EDITION_11_;
                // 12
                Edition_RB_12.Font = new Font(@"" + File_Font + @"", 12);
                System.Drawing.Color C_RB_EDITION_12_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_12.ForeColor = C_RB_EDITION_12_;
                // 13
                Edition_RB_13.Font = new Font(@"" + File_Font + @"", 12);
                System.Drawing.Color C_RB_EDITION_13_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_13.ForeColor = C_RB_EDITION_13_;
                // 14
                Edition_RB_14.Font = new Font(@"" + File_Font + @"", 12);
                System.Drawing.Color C_RB_EDITION_14_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_14.ForeColor = C_RB_EDITION_14_;
                // 15
                Edition_RB_15.Font = new Font(@"" + File_Font + @"", 12);
                System.Drawing.Color C_RB_EDITION_15_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_15.ForeColor = C_RB_EDITION_15_;
                // 16
                Edition_RB_16.Font = new Font(@"" + File_Font + @"", 12);
                System.Drawing.Color C_RB_EDITION_16_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_16.ForeColor = C_RB_EDITION_16_;
                // 17
                Edition_RB_17.Font = new Font(@"" + File_Font + @"", 12);
                System.Drawing.Color C_RB_EDITION_17_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_17.ForeColor = C_RB_EDITION_17_;
                // 18
                Edition_RB_18.Font = new Font(@"" + File_Font + @"", 12);
                System.Drawing.Color C_RB_EDITION_18_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_18.ForeColor = C_RB_EDITION_18_;
                // 19
                Edition_RB_19.Font = new Font(@"" + File_Font + @"", 12);
                System.Drawing.Color C_RB_EDITION_19_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_19.ForeColor = C_RB_EDITION_19_;
                // 20
                Edition_RB_20.Font = new Font(@"" + File_Font + @"", 12);
                System.Drawing.Color C_RB_EDITION_20_ = System.Drawing.Color.FromArgb((byte)Convert.ToInt16(@"" + Form_Color_Red.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Green.Text + @""), (byte)Convert.ToInt16(@"" + Form_Color_Blue.Text + @""));
                Edition_RB_20.ForeColor = C_RB_EDITION_20_;

                // Theme.xml is loaded a third time here instead of reusing an earlier document.
                themeXml = new XmlDocument();
                themeXml.Load(@"" + File_Theme + @"\Theme.xml");

                iconsNodes = themeXml.GetElementsByTagName("Icons");

                for (i = 0; i < iconsNodes.Count; i++)
                {
                    // Only attribute 0 of each Icons element is read: its name chooses the setting
                    // and its value the state, as in <Icons Text="false"/>.
                    if (iconsNodes.Item(i).Attributes.Item(0).Name == "Text")
                    {
                        // "true" keeps the localized Open_Open text and moves it to the bottom
                        // centre, below the button image. "false" or an empty value blanks it,
                        // undoing what Language set. Any other value changes nothing.
                        if (iconsNodes.Item(i).Attributes.Item(0).InnerText == "true")
                        {
                            Open_Open.TextAlign = ContentAlignment.BottomCenter;
                        }
                        else if (iconsNodes.Item(i).Attributes.Item(0).InnerText == "false" || iconsNodes.Item(i).Attributes.Item(0).InnerText == "")
                        {
                            Open_Open.Text = @"";
                        }
                    }
                    if (iconsNodes.Item(i).Attributes.Item(0).Name == "Borders")
                    {
                        // Borders accepts only "true" (a 1-pixel border) or "false" (no border).
                        // Any other value, including an empty one, leaves the border size as it
                        // was.
                        if (iconsNodes.Item(i).Attributes.Item(0).InnerText == "true")
                        {
                            Open_Open.FlatAppearance.BorderSize = 1;
                        }
                        else if (iconsNodes.Item(i).Attributes.Item(0).InnerText == "false")
                        {
                            Open_Open.FlatAppearance.BorderSize = 0;
                        }
                    }
                }
            }
        } 
    }
}
