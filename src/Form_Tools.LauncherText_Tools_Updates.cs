/*
 * Applies the current theme's fonts, colors and icon options to the tools window, and handles
 * opening the updates page. LauncherText runs only when Theme.xml exists in the theme folder. It
 * gives each tab button, label and panel control a font from File_Font at a fixed size and a fore
 * color built from the three color text boxes. It then reads the theme's Icons elements to decide
 * whether five of the buttons show their text and borders. Tools_Updates_Click takes the page
 * title from the language file and shows the updates panel on top, while the two architecture
 * handlers enable the update check button once the integrate folder exists.
 */
#pragma warning disable 1591

namespace BelraTro
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Drawing;
    using System.Windows.Forms;
    using IO = System.IO;
    using Xml = System.Xml;
    
    /// <summary>
    /// Gives access the the tools main components
    /// </summary>
    /// <remarks />
    public partial class Form_Tools : Form
    {
        #region Language Settings
        /// <summary>
        /// Set By Theme : Changes fonts, colors and icons
        /// </summary>
        /// <remarks />
        private void LauncherText()
        {
            // Everything below depends on this check: if Theme.xml is missing, every font, color,
            // alignment and border keeps whatever it had before, since there is no else branch.
            // The path is joined with a literal backslash, so File_Theme is used as a folder path
            // without a trailing separator.
            if (IO.File.Exists("" + File_Theme + "\\Theme.xml")) {
                // Both XML variables stay null until the styling block is done; they are only used
                // after all fonts and colors have been applied.
                Xml.XmlDocument xml = null;
                Xml.XmlNodeList iconsNodes = null;
                //Theme Fonts
                Tools_Text.Font = new Font("" + File_Font + "", 20, FontStyle.Bold);
                // The color is parsed from the three color text boxes. Convert.ToInt16 accepts
                // values from -32768 to 32767, and the cast to byte keeps only the low 8 bits:
                // "300" becomes 44 (300 minus 256) and "-1" becomes 255. Text outside the Int16
                // range throws OverflowException, and empty or non-numeric text throws
                // FormatException. Either exception ends the method, leaving this control and
                // every control after it unstyled.
                Color Tools_Text_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                // Every color in this block is built from the same three text boxes, so all styled
                // controls end up with one identical fore color. To change the theme color, change
                // the text boxes; editing a single line changes only one control.
                Tools_Text.ForeColor = Tools_Text_Color;
                // The tab-style buttons use a 7-point bold font, smaller than the 10-point panel
                // controls. Their text is either aligned to the bottom or cleared further down,
                // depending on the theme's Icons settings.
                Tools_Updates.Font = new Font("" + File_Font + "", 7, FontStyle.Bold);
                Color Tools_Updates_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Updates.ForeColor = Tools_Updates_Color;
                // The two architecture choices share the 10-point bold style used for headings
                // inside the panels; their CheckedChanged handlers are at the end of this class.
                Tools_Updates_Panel_x86.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);
                Color Tools_Updates_Panel_x86_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Updates_Panel_x86.ForeColor = Tools_Updates_Panel_x86_Color;
                Tools_Updates_Panel_x64.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);
                Color Tools_Updates_Panel_x64_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Updates_Panel_x64.ForeColor = Tools_Updates_Panel_x64_Color;
                // The folder caption and its value text are both plain 10 point, unlike the bold
                // architecture choices above them.
                Tools_Updates_Panel_Folder.Font = new Font("" + File_Font + "", 10);
                Color Tools_Updates_Panel_Folder_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Updates_Panel_Folder.ForeColor = Tools_Updates_Panel_Folder_Color;
                Tools_Updates_Panel_Folder_Text.Font = new Font("" + File_Font + "", 10);
                Color Tools_Updates_Panel_Folder_Text_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Updates_Panel_Folder_Text.ForeColor = Tools_Updates_Panel_Folder_Text_Color;
                Tools_Updates_Panel_Update_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Color Tools_Updates_Panel_Update_Check_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Updates_Panel_Update_Check.ForeColor = Tools_Updates_Panel_Update_Check_Color;
                // In the information group each caption label is underlined at 9 points, and its
                // matching _Text value label is plain 9 point. The same pattern is repeated for
                // name, date, size, report and link.
                Tools_Updates_Panel_Groupbox_Informations_Name.Font = new Font("" + File_Font + "", 9, FontStyle.Underline);
                Color Tools_Updates_Panel_Groupbox_Informations_Name_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Updates_Panel_Groupbox_Informations_Name.ForeColor = Tools_Updates_Panel_Groupbox_Informations_Name_Color;
                Tools_Updates_Panel_Groupbox_Informations_Name_Text.Font = new Font("" + File_Font + "", 9);
                Color Tools_Updates_Panel_Groupbox_Informations_Name_Text_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Updates_Panel_Groupbox_Informations_Name_Text.ForeColor = Tools_Updates_Panel_Groupbox_Informations_Name_Text_Color;
                Tools_Updates_Panel_Groupbox_Informations_Date.Font = new Font("" + File_Font + "", 9, FontStyle.Underline);
                Color Tools_Updates_Panel_Groupbox_Informations_Date_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Updates_Panel_Groupbox_Informations_Date.ForeColor = Tools_Updates_Panel_Groupbox_Informations_Date_Color;
                Tools_Updates_Panel_Groupbox_Informations_Date_Text.Font = new Font("" + File_Font + "", 9);
                Color Tools_Updates_Panel_Groupbox_Informations_Date_Text_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Updates_Panel_Groupbox_Informations_Date_Text.ForeColor = Tools_Updates_Panel_Groupbox_Informations_Date_Text_Color;
                Tools_Updates_Panel_Groupbox_Informations_Size.Font = new Font("" + File_Font + "", 9, FontStyle.Underline);
                Color Tools_Updates_Panel_Groupbox_Informations_Size_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Updates_Panel_Groupbox_Informations_Size.ForeColor = Tools_Updates_Panel_Groupbox_Informations_Size_Color;
                Tools_Updates_Panel_Groupbox_Informations_Size_Text.Font = new Font("" + File_Font + "", 9);
                Color Tools_Updates_Panel_Groupbox_Informations_Size_Text_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Updates_Panel_Groupbox_Informations_Size_Text.ForeColor = Tools_Updates_Panel_Groupbox_Informations_Size_Text_Color;
                Tools_Updates_Panel_Groupbox_Informations_Report.Font = new Font("" + File_Font + "", 9, FontStyle.Underline);
                Color Tools_Updates_Panel_Groupbox_Informations_Report_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Updates_Panel_Groupbox_Informations_Report.ForeColor = Tools_Updates_Panel_Groupbox_Informations_Report_Color;
                Tools_Updates_Panel_Groupbox_Informations_Report_Text.Font = new Font("" + File_Font + "", 9);
                Color Tools_Updates_Panel_Groupbox_Informations_Report_Text_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Updates_Panel_Groupbox_Informations_Report_Text.ForeColor = Tools_Updates_Panel_Groupbox_Informations_Report_Text_Color;
                Tools_Updates_Panel_Groupbox_Informations_Link.Font = new Font("" + File_Font + "", 9, FontStyle.Underline);
                Color Tools_Updates_Panel_Groupbox_Informations_Link_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Updates_Panel_Groupbox_Informations_Link.ForeColor = Tools_Updates_Panel_Groupbox_Informations_Link_Color;
                Tools_Updates_Panel_Groupbox_Informations_Link_Text.Font = new Font("" + File_Font + "", 9);
                Color Tools_Updates_Panel_Groupbox_Informations_Link_Text_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                // This control's color goes to LinkColor rather than ForeColor, because a
                // LinkLabel draws its link text with LinkColor; setting ForeColor here would not
                // recolor the link.
                Tools_Updates_Panel_Groupbox_Informations_Link_Text.LinkColor = Tools_Updates_Panel_Groupbox_Informations_Link_Text_Color;
                Tools_Updates_Panel_Update_Download.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);
                Color Tools_Updates_Panel_Update_Download_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Updates_Panel_Update_Download.ForeColor = Tools_Updates_Panel_Update_Download_Color;
                // The deprecated notice and the download text at 12 points get plain fonts with
                // the theme color, as opposed to the bold headings.
                Tools_Updates_Panel_Deprecated.Font = new Font("" + File_Font + "", 9);
                Color Tools_Updates_Panel_Deprecated_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Updates_Panel_Deprecated.ForeColor = Tools_Updates_Panel_Deprecated_Color;
                Tools_Updates_Panel_Download_Text.Font = new Font("" + File_Font + "", 12);
                Color Tools_Updates_Panel_Download_Text_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Updates_Panel_Download_Text.ForeColor = Tools_Updates_Panel_Download_Text_Color;
                // These three group boxes get only a font and no color, so their captions keep
                // their existing fore color. A font set on a container is also inherited by any
                // child control that has no font of its own.
                Tools_Updates_Panel_Groupbox_Updates_Links.Font = new Font("" + File_Font + "", 10);
                Tools_Updates_Panel_Groupbox_Updates.Font = new Font("" + File_Font + "", 10);
                Tools_Updates_Panel_Groupbox_Links.Font = new Font("" + File_Font + "", 10);
                // The ISO tab button starts a second set of controls styled like the updates set:
                // 7-point bold for the tab button and 10-point bold for the panel headings.
                Tools_Iso.Font = new Font("" + File_Font + "", 7, FontStyle.Bold);
                Color Tools_Iso_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Iso.ForeColor = Tools_Iso_Color;
                Tools_Iso_Panel_WIM.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);
                Color Tools_Iso_Panel_WIM_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Iso_Panel_WIM.ForeColor = Tools_Iso_Panel_WIM_Color;
                Tools_Iso_Panel_ISO.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);
                Color Tools_Iso_Panel_ISO_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Iso_Panel_ISO.ForeColor = Tools_Iso_Panel_ISO_Color;
                Tools_Iso_Panel_Group_Folder.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);
                Color Tools_Iso_Panel_Group_Folder_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Iso_Panel_Group_Folder.ForeColor = Tools_Iso_Panel_Group_Folder_Color;
                // Value fields such as this one receive a font but no color, so they keep their
                // designer colors. The same applies to the name, label, split and USB choice
                // fields below.
                Tools_Iso_Panel_Group_Folder_Text.Font = new Font("" + File_Font + "", 10);
                // The change control next to the folder field is set smaller, at 8 points, but is
                // colored like the headings.
                Tools_Iso_Panel_Group_Folder_Text_Change.Font = new Font("" + File_Font + "", 8);
                Color Tools_Iso_Panel_Group_Folder_Text_Change_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Iso_Panel_Group_Folder_Text_Change.ForeColor = Tools_Iso_Panel_Group_Folder_Text_Change_Color;
                Tools_Iso_Panel_Group_Name.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);
                Color Tools_Iso_Panel_Group_Name_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Iso_Panel_Group_Name.ForeColor = Tools_Iso_Panel_Group_Name_Color;
                Tools_Iso_Panel_Group_Name_Text.Font = new Font("" + File_Font + "", 10);
                Tools_Iso_Panel_Group_Label.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);
                Color Tools_Iso_Panel_Group_Label_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Iso_Panel_Group_Label.ForeColor = Tools_Iso_Panel_Group_Label_Color;
                Tools_Iso_Panel_Group_Label_Text.Font = new Font("" + File_Font + "", 10);
                Tools_Iso_Panel_Group_SplitWim.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);
                Color Tools_Iso_Panel_Group_SplitWim_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Iso_Panel_Group_SplitWim.ForeColor = Tools_Iso_Panel_Group_SplitWim_Color;
                Tools_Iso_Panel_Group_SplitWim_Text.Font = new Font("" + File_Font + "", 10);
                // The split information text is plain 10 point but colored, unlike the split value
                // field on the line above.
                Tools_Iso_Panel_Group_SplitWim_Text_Infos.Font = new Font("" + File_Font + "", 10);
                Color Tools_Iso_Panel_Group_SplitWim_Text_Infos_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Iso_Panel_Group_SplitWim_Text_Infos.ForeColor = Tools_Iso_Panel_Group_SplitWim_Text_Infos_Color;
                Tools_Iso_Panel_UEFI.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);
                Color Tools_Iso_Panel_UEFI_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Iso_Panel_UEFI.ForeColor = Tools_Iso_Panel_UEFI_Color;
                Tools_Iso_Panel_Group_USB.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);
                Color Tools_Iso_Panel_Group_USB_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Iso_Panel_Group_USB.ForeColor = Tools_Iso_Panel_Group_USB_Color;
                Tools_Iso_Panel_Group_USB_Choices.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);
                // The save button inside the ISO panel uses the 7-point tab button style. It is
                // also one of the five buttons whose text and borders the Icons settings below
                // control.
                Tools_Iso_Panel_SaveISO.Font = new Font("" + File_Font + "", 7, FontStyle.Bold);
                Color Tools_Iso_Panel_SaveISO_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Iso_Panel_SaveISO.ForeColor = Tools_Iso_Panel_SaveISO_Color;
                Tools_Usb.Font = new Font("" + File_Font + "", 7, FontStyle.Bold);
                Color Tools_Usb_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Usb.ForeColor = Tools_Usb_Color;
                // Both availability messages use the largest panel font, 14-point bold; only the
                // labels' own Visible state decides which one is shown.
                Tools_Usb_Panel_Available.Font = new Font("" + File_Font + "", 14, FontStyle.Bold);
                Color Tools_Usb_Panel_Available_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Usb_Panel_Available.ForeColor = Tools_Usb_Panel_Available_Color;
                Tools_Usb_Panel_Unavailable.Font = new Font("" + File_Font + "", 14, FontStyle.Bold);
                Color Tools_Usb_Panel_Unavailable_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Usb_Panel_Unavailable.ForeColor = Tools_Usb_Panel_Unavailable_Color;
                // The USB list gets a font only, keeping its own colors.
                Tools_Usb_Panel_List.Font = new Font("" + File_Font + "", 10);
                Tools_Usb_Panel_Number.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);
                Color Tools_Usb_Panel_Number_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Usb_Panel_Number.ForeColor = Tools_Usb_Panel_Number_Color;
                Tools_Usb_Panel_Number_Text.Font = new Font("" + File_Font + "", 10);
                Tools_Usb_Panel_Name.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);
                Color Tools_Usb_Panel_Name_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Usb_Panel_Name.ForeColor = Tools_Usb_Panel_Name_Color;
                Tools_Usb_Panel_Name_Text.Font = new Font("" + File_Font + "", 10);
                Tools_Usb_Panel_Create.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);
                Color Tools_Usb_Panel_Create_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_Usb_Panel_Create.ForeColor = Tools_Usb_Panel_Create_Color;
                // The preset editor tab button is the last of the five icon-style buttons; its
                // launch button inside the panel uses the 10-point bold heading style.
                Tools_PresetEditor.Font = new Font("" + File_Font + "", 7, FontStyle.Bold);
                Color Tools_PresetEditor_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_PresetEditor.ForeColor = Tools_PresetEditor_Color;
                Tools_PresetEditor_Panel_Launch.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);
                Color Tools_PresetEditor_Panel_Launch_Color = Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Tools_PresetEditor_Panel_Launch.ForeColor = Tools_PresetEditor_Panel_Launch_Color;
                //Theme Icons Settings
                xml = new Xml.XmlDocument();
                // The theme file is loaded here after the styling above has already been applied.
                // A file that exists but is not well-formed XML throws XmlException at this point,
                // so fonts and colors change while icon settings do not.
                xml.Load("" + File_Theme + "\\Theme.xml");
                // GetElementsByTagName returns every Icons element anywhere in the document, in
                // document order. Each one is examined, so the theme may hold separate Icons
                // elements for Text and for Borders.
                iconsNodes = xml.GetElementsByTagName("Icons");
                int i = 0;
                // Only the first attribute of each Icons element is read, so the setting must be
                // the element's first attribute; for example an element with Text="true" first
                // sets alignment. An Icons element with no attributes makes Attributes.Item(0)
                // return null, and reading its Name then throws NullReferenceException.
                while ((i < iconsNodes.Count)) {
                    //Text Alignement
                    if ((iconsNodes.Item(i).Attributes.Item(0).Name == "Text")) {
                        //_Text With Text
                        if ((iconsNodes.Item(i).Attributes.Item(0).InnerText == "true")) {
                            // A value of exactly "true" only moves the text of the five buttons to
                            // the bottom center; it does not restore text cleared earlier. The
                            // comparison is case-sensitive, so "True" matches neither branch and
                            // changes nothing.
                            Tools_Updates.TextAlign = ContentAlignment.BottomCenter;
                            Tools_Iso.TextAlign = ContentAlignment.BottomCenter;
                            Tools_Iso_Panel_SaveISO.TextAlign = ContentAlignment.BottomCenter;
                            Tools_Usb.TextAlign = ContentAlignment.BottomCenter;
                            Tools_PresetEditor.TextAlign = ContentAlignment.BottomCenter;
                            //_Text Without Text
                        } else if ((iconsNodes.Item(i).Attributes.Item(0).InnerText == "false") | (iconsNodes.Item(i).Attributes.Item(0).InnerText == "")) {
                            Tools_Updates.Text = "";
                            Tools_Iso.Text = "";
                            Tools_Iso_Panel_SaveISO.Text = "";
                            Tools_Usb.Text = "";
                            Tools_PresetEditor.Text = "";
                        }
                    }
                    //Borders
                    if ((iconsNodes.Item(i).Attributes.Item(0).Name == "Borders")) {
                        //_Borders
                        if ((iconsNodes.Item(i).Attributes.Item(0).InnerText == "true")) {
                            // FlatAppearance.BorderSize only affects drawing when a button's
                            // FlatStyle is Flat. A 1-pixel border is used for "true" and none for
                            // "false".
                            Tools_Updates.FlatAppearance.BorderSize = 1;
                            Tools_Iso.FlatAppearance.BorderSize = 1;
                            Tools_Iso_Panel_SaveISO.FlatAppearance.BorderSize = 1;
                            Tools_Usb.FlatAppearance.BorderSize = 1;
                            Tools_PresetEditor.FlatAppearance.BorderSize = 1;
                            //_No Borders
                        } else if ((iconsNodes.Item(i).Attributes.Item(0).InnerText == "false")) {
                            Tools_Updates.FlatAppearance.BorderSize = 0;
                            Tools_Iso.FlatAppearance.BorderSize = 0;
                            Tools_Iso_Panel_SaveISO.FlatAppearance.BorderSize = 0;
                            Tools_Usb.FlatAppearance.BorderSize = 0;
                            Tools_PresetEditor.FlatAppearance.BorderSize = 0;
                        }
                    }
                    // The counter advances whether or not the element matched, so unknown
                    // attribute names are skipped instead of stopping the loop.
                    i = (i + 1);
                }
            }
        }
        #endregion

        #region Tools Updates
        /// <summary>
        /// Handles clicks on the updates tab button. It sets the title label from the language
        /// file, then shows the updates panel. The language file is loaded again on every click,
        /// and a missing or malformed file throws from Load before anything is shown.
        /// </summary>
        private void Tools_Updates_Click(object sender, EventArgs e)
        {
            Xml.XmlDocument xml = null;
            Xml.XmlNodeList updatesTextNodes = null;
            xml = new Xml.XmlDocument();
            xml.Load("" + File_Language + "");
            // Each Updates element whose first attribute is named Text overwrites the title, so if
            // several exist the last one in the document wins. If none match, Tools_Text keeps the
            // text from whichever page set it before.
            updatesTextNodes = xml.GetElementsByTagName("Updates");
            int i = 0;
            while ((i < updatesTextNodes.Count)) {
                if ((updatesTextNodes.Item(i).Attributes.Item(0).Name == "Text")) {
                    // The attribute's text is copied as is, so the language file fully decides the
                    // title shown above the panel.
                    Tools_Text.Text = "" + updatesTextNodes.Item(i).Attributes.Item(0).InnerText + "";
                }
                i = (i + 1);
            }
            // The title label is made visible here, so it appears only after a tab such as this
            // one has been opened.
            Tools_Text.Visible = true;
            // BringToFront raises the panel above sibling panels that overlap the same area.
            // Making it visible alone would not raise it over another visible panel opened
            // earlier.
            Tools_Updates_Panel.BringToFront();
            Tools_Updates_Panel.Visible = true;
        }

        /// <summary>
        /// CheckedChanged fires both when the choice is checked and when it is unchecked, so either
        /// change can enable the update check button. Nothing in these handlers disables it again.
        /// </summary>
        private void Tools_Updates_Panel_x86_CheckedChanged(object sender, EventArgs e)
        {
            // If the integrate folder does not exist, the button keeps whatever Enabled state it
            // already had. The folder is checked again on every change, so creating it later lets
            // the next toggle enable the button.
            if (IO.Directory.Exists("" + Folder_Integrate + "")) {
                Tools_Updates_Panel_Update_Check.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule as the x86 handler: any change to the x64 choice enables the update check
        /// button, provided the integrate folder exists at that moment.
        /// </summary>
        private void Tools_Updates_Panel_x64_CheckedChanged(object sender, EventArgs e)
        {
            if (IO.Directory.Exists("" + Folder_Integrate + "")) {
                Tools_Updates_Panel_Update_Check.Enabled = true;
            }
        }

        #endregion
    }
}
