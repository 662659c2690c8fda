/*
 * LauncherText restyles the Options form when a Theme.xml file exists under the File_Theme folder.
 * It builds one colour from the text of the Form_Color_Red, Form_Color_Green and Form_Color_Blue
 * fields and applies it to a long series of labels, a link and the update button, each with a new
 * font of the File_Font family at its own size and style. It then loads the same Theme.xml, reads
 * the first attribute of each Icons element, and uses it to set the caption and border of the
 * Options_Update_Download button. File_Font and the three colour fields must hold usable values
 * before the call, because every restyled control is built from them.
 */
#region "File : Dialog_Options.cs"

using System;
using System.Drawing;
using System.Windows.Forms;

using System.IO;

using Microsoft.Win32;


using System.Xml;

namespace BelraTro
{
    public partial class Form_Options : Form
    {
        #region "Subs Specifics"

        // Subs LauncherText()

        private void LauncherText()
        {      
            // The whole method hinges on this check, so when Theme.xml is missing no control is
            // touched and all of them keep the colours, fonts, caption and border they already
            // had.
            if (File.Exists(this.File_Theme + @"\Theme.xml"))
            {

                // Labels Color & Fonts

                this.Options_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text.ToString()), Convert.ToInt16(this.Form_Color_Green.Text.ToString()), Convert.ToInt16(this.Form_Color_Blue.Text.ToString()));
                // new Font(family, size) takes File_Font as a family name and the size in points,
                // with regular style unless a FontStyle is passed. Here 26 points makes this the
                // largest text on the form.
                this.Options_Text.Font = new Font(this.File_Font, 26);

                // The colour text is parsed again for every control. Convert.ToInt16 throws on
                // empty or non-numeric text, and Color.FromArgb throws for any value outside 0 to
                // 255. For example, Red "300" parses but is rejected. Red "abc" fails on the very
                // first assignment above, so no control is restyled and the exception reaches the
                // caller. Red "255", Green "128", Blue "0" gives an opaque orange, since the
                // three-argument FromArgb sets alpha to 255.
                this.Options_Error_Message_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                // The error heading is 20 point bold, a step below the 26 point title. The error
                // detail text below is 16 point regular.
                this.Options_Error_Message_Text.Font = new Font(this.File_Font, 20, FontStyle.Bold);

                this.Options_Error_Message_Information.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Error_Message_Information.Font = new Font(this.File_Font, 16);

                this.Options_Folders_Options.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                // Section headers such as this one, Folders, ExternalSoft, Themes_Choose and the
                // Infos headers all use 10 point bold. This sets them apart from the 12 and 14
                // point entries they group.
                this.Options_Folders_Options.Font = new Font(this.File_Font, 10, FontStyle.Bold);

                this.Options_Startup_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                // Startup and language option captions are 14 points. The languages information
                // line below drops to 7 points, the smallest label size in this method.
                this.Options_Startup_Text.Font = new Font(this.File_Font, 14);

                this.Options_Language_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Language_Text.Font = new Font(this.File_Font, 14);

                this.Options_LanguagesInfo_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_LanguagesInfo_Text.Font = new Font(this.File_Font, 7);

                this.Options_Folders_Folders.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Folders_Folders.Font = new Font(this.File_Font, 10, FontStyle.Bold);

                this.Options_Folders_Home_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                // The folder captions from Home through Mount all share 12 point regular, so they
                // line up as one uniform list under the Folders header.
                this.Options_Folders_Home_Text.Font = new Font(this.File_Font, 12);

                this.Options_Folders_Languages_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Folders_Languages_Text.Font = new Font(this.File_Font, 12);

                this.Options_Folders_Presets_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Folders_Presets_Text.Font = new Font(this.File_Font, 12);

                this.Options_Folders_Software_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Folders_Software_Text.Font = new Font(this.File_Font, 12);

                this.Options_Folders_Themes_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Folders_Themes_Text.Font = new Font(this.File_Font, 12);

                this.Options_Folders_Work_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Folders_Work_Text.Font = new Font(this.File_Font, 12);

                this.Options_Folders_Integrate_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Folders_Integrate_Text.Font = new Font(this.File_Font, 12);

                this.Options_Folders_Extract_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Folders_Extract_Text.Font = new Font(this.File_Font, 12);

                this.Options_Folders_ISO_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Folders_ISO_Text.Font = new Font(this.File_Font, 12);

                this.Options_Folders_Mount_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Folders_Mount_Text.Font = new Font(this.File_Font, 12);

                this.Options_Folders_ExternalSoft.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Folders_ExternalSoft.Font = new Font(this.File_Font, 10, FontStyle.Bold);

                this.Options_ExternalSoft_Zip_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                // The external tool captions (Zip, ImageX, oscdimg, Setacl, Reshacker) follow the
                // same 12 point rule as the folder captions.
                this.Options_ExternalSoft_Zip_Text.Font = new Font(this.File_Font, 12);

                this.Options_ExternalSoft_ImageX_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_ExternalSoft_ImageX_Text.Font = new Font(this.File_Font, 12);

                this.Options_ExternalSoft_oscdimg_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_ExternalSoft_oscdimg_Text.Font = new Font(this.File_Font, 12);

                this.Options_ExternalSoft_Setacl_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_ExternalSoft_Setacl_Text.Font = new Font(this.File_Font, 12);

                this.Options_ExternalSoft_Reshacker_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_ExternalSoft_Reshacker_Text.Font = new Font(this.File_Font, 12);

                this.Options_Themes_ActivateThemes_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                // The four theme activation captions (ActivateThemes, FadeIn, FadeOut,
                // IconsBorders, LauncherText) all use 14 points, matching the startup and language
                // options.
                this.Options_Themes_ActivateThemes_Text.Font = new Font(this.File_Font, 14);

                this.Options_Themes_Name.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                // The theme name is the only text here set underlined, at 18 points.
                this.Options_Themes_Name.Font = new Font(this.File_Font, 18, FontStyle.Underline);

                this.Options_Themes_Choose.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Themes_Choose.Font = new Font(this.File_Font, 10, FontStyle.Bold);

                this.Options_Themes_ActivateThemes_FadeIn_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Themes_ActivateThemes_FadeIn_Text.Font = new Font(this.File_Font, 14);

                this.Options_Themes_ActivateThemes_FadeOut_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Themes_ActivateThemes_FadeOut_Text.Font = new Font(this.File_Font, 14);

                this.Options_Themes_ActivateThemes_IconsBorders_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Themes_ActivateThemes_IconsBorders_Text.Font = new Font(this.File_Font, 14);

                this.Options_Themes_ActivateThemes_LauncherText_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Themes_ActivateThemes_LauncherText_Text.Font = new Font(this.File_Font, 14);

                // The download link is recoloured through LinkColor rather than ForeColor, because
                // a LinkLabel draws its link text in LinkColor. Setting ForeColor would leave the
                // link part in its old colour.
                this.Options_Themes_Download.LinkColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Themes_Download.Font = new Font(this.File_Font, 10);

                this.Options_Update_Searching.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                // Among the update status texts, the searching and complete messages use 18
                // points, and the available and unavailable messages use 16.
                this.Options_Update_Searching.Font = new Font(this.File_Font, 18);

                this.Options_Update_Download.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                // Options_Update_Download is the button whose caption and border the XML loop
                // below adjusts. Its caption gets a small 7 point font.
                this.Options_Update_Download.Font = new Font(this.File_Font, 7);

                this.Options_Update_Available.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Update_Available.Font = new Font(this.File_Font, 16);

                this.Options_Update_Unavailable.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Update_Unavailable.Font = new Font(this.File_Font, 16);

                this.Options_Update_Complete.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Update_Complete.Font = new Font(this.File_Font, 18);

                this.Options_Infos_WinReducerBuild.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                // The build version label is 16 point bold, larger than its 10 point bold section
                // header, so the version number stands out.
                this.Options_Infos_WinReducerBuild.Font = new Font(this.File_Font, 10, FontStyle.Bold);

                this.Options_Infos_WinReducerBuild_Version.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Infos_WinReducerBuild_Version.Font = new Font(this.File_Font, 16, FontStyle.Bold);

                this.Options_Infos_Motherboard.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Infos_Motherboard.Font = new Font(this.File_Font, 10, FontStyle.Bold);

                this.Options_Infos_Motherboard_Manufactured.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                // Each information row is a caption plus a _Text value control. Both halves of
                // every pair get the same 12 point font, so captions and values read alike.
                this.Options_Infos_Motherboard_Manufactured.Font = new Font(this.File_Font, 12);
                
                this.Options_Infos_Motherboard_Manufactured_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Infos_Motherboard_Manufactured_Text.Font = new Font(this.File_Font, 12);  
                
                this.Options_Infos_Motherboard_ProductName.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Infos_Motherboard_ProductName.Font = new Font(this.File_Font, 12);  
                                
                this.Options_Infos_Motherboard_ProductName_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Infos_Motherboard_ProductName_Text.Font = new Font(this.File_Font, 12);  

                this.Options_Infos_Motherboard_BIOS.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Infos_Motherboard_BIOS.Font = new Font(this.File_Font, 12);  
                                
                this.Options_Infos_Motherboard_BIOS_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Infos_Motherboard_BIOS_Text.Font = new Font(this.File_Font, 12);  
                                
                this.Options_Infos_System.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                // The System section header repeats the 10 point bold used for the Motherboard
                // header above.
                this.Options_Infos_System.Font = new Font(this.File_Font, 10, FontStyle.Bold);

                this.Options_Infos_System_WindowsEdition.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Infos_System_WindowsEdition.Font = new Font(this.File_Font, 12);
                
                this.Options_Infos_System_WindowsEdition_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Infos_System_WindowsEdition_Text.Font = new Font(this.File_Font, 12);  
                                
                this.Options_Infos_System_Processor.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Infos_System_Processor.Font = new Font(this.File_Font, 12);  
                                
                this.Options_Infos_System_Processor_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Infos_System_Processor_Text.Font = new Font(this.File_Font, 12);  

                this.Options_Infos_System_RAM.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Infos_System_RAM.Font = new Font(this.File_Font, 12);  
                                
                this.Options_Infos_System_RAM_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Infos_System_RAM_Text.Font = new Font(this.File_Font, 12);  

                this.Options_Infos_System_Type.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                this.Options_Infos_System_Type.Font = new Font(this.File_Font, 12);  
                                
                this.Options_Infos_System_Type_Text.ForeColor = Color.FromArgb(Convert.ToInt16(this.Form_Color_Red.Text), Convert.ToInt16(this.Form_Color_Green.Text), Convert.ToInt16(this.Form_Color_Blue.Text));
                // This is the last label restyled. Everything from here on concerns only the
                // update button.
                this.Options_Infos_System_Type_Text.Font = new Font(this.File_Font, 12);  

                // Icons Visibility

                XmlDocument File_XML_Document = new XmlDocument();
                // The file is loaded only after every control has been restyled. If Theme.xml is
                // malformed, Load throws an XmlException, and the new colours and fonts stay
                // applied while the icon settings are not.
                File_XML_Document.Load(this.File_Theme + @"\Theme.xml");
                // GetElementsByTagName collects every element named Icons anywhere in the
                // document, in document order. With no match the loop below does not run, and the
                // button keeps its current caption and border.
                XmlNodeList File_XML_Icons = File_XML_Document.GetElementsByTagName("Icons");
                
                // The elements are processed in document order, so if two Icons elements carry the
                // same setting, the later one wins. Writing Text and Borders as separate elements
                // lets both be applied.
                for (int i = 0; i < File_XML_Icons.Count; i = i + 1)
                { 
                    // Only the attribute at index 0 is examined, and its name decides which
                    // setting it controls. A Text attribute listed second on an element is never
                    // seen. Each Icons element must carry at least one attribute, since Item(0) on
                    // an empty collection yields nothing whose Name can be read.
                    if (File_XML_Icons.Item(i).Attributes.Item(0).Name == "Text")
                    {
                        // The comparisons are ordinal and case-sensitive. A value such as "True"
                        // or "yes" matches neither branch and leaves the caption untouched.
                        if (File_XML_Icons.Item(i).Attributes.Item(0).InnerText == "true")
                        {
                            // Keeping the caption means moving it to the bottom centre of the
                            // button, below whatever image the button shows. The text itself is
                            // not changed.
                            this.Options_Update_Download.TextAlign = ContentAlignment.BottomCenter;
                        }
                        else
                        {
                            // Both "false" and an empty attribute value clear the caption, so only
                            // the button's image remains. Any other value keeps the existing text.
                            if (File_XML_Icons.Item(i).Attributes.Item(0).InnerText == "false" | File_XML_Icons.Item(i).Attributes.Item(0).InnerText == "")
                            {
                                // Clearing Text removes the caption for the rest of the form's
                                // life. A later call with "true" only realigns the caption and
                                // does not restore it.
                                this.Options_Update_Download.Text = "";
                            }
                        }
                    }

                    // A single attribute has only one name, so for a given element at most one of
                    // the Text and Borders blocks can apply.
                    if (File_XML_Icons.Item(i).Attributes.Item(0).Name == "Borders")
                    {
                        if (File_XML_Icons.Item(i).Attributes.Item(0).InnerText == "true")
                        {
                            // A border size of 1 draws a one-pixel flat border. FlatAppearance
                            // settings show only while the button's FlatStyle is Flat.
                            this.Options_Update_Download.FlatAppearance.BorderSize = 1;
                        }
                        else
                        {
                            // Unlike the Text case, an empty Borders value is not treated as
                            // false. Only the exact text "false" removes the border; anything else
                            // leaves the current border size unchanged.
                            if (File_XML_Icons.Item(i).Attributes.Item(0).InnerText == "false")
                            {
                                // A size of 0 hides the flat border entirely.
                                this.Options_Update_Download.FlatAppearance.BorderSize = 0;
                            }
                        }
                    }
                }             
            }
        }
        #endregion
    }
}

#endregion
