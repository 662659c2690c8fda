/*
 * Styles the tools form from the launcher's theme and handles the first steps of its updates
 * panel. LauncherText runs only when Theme.xml exists in the theme folder. It gives each listed
 * control the theme font at a fixed size and style, and a text color parsed from the launcher's
 * red, green and blue text boxes. Then the "Icons" elements of Theme.xml decide whether five
 * tab-style buttons show captions and borders. The click and change handlers read the language
 * file for the panel title, open the updates panel, and pick a folder, making the update check
 * button visible or enabled.
 */
#region

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

#endregion

namespace BelraTro
{
    public partial class Form_Tools : Form
    {
        /// <summary>
        /// Must run after Form_Launcher.File_Theme, File_Font and the three color text boxes hold
        /// their values, since every block reads them directly. Work happens in control order, top
        /// to bottom. If any step throws, such as a color parse or the XML load, the controls after
        /// it keep their designer settings. Controls before it keep the theme settings already
        /// applied.
        /// </summary>
        private void LauncherText()
        {
            // These three locals are used only by the Theme.xml pass at the end of the method.
            // They are declared here so the whole method shares one set.
            int i;
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            // Theme.xml is the switch for the whole method. Without it, neither the fonts nor the
            // colors nor the icon settings are applied, and every control keeps its designer look.
            if (File.Exists(Form_Launcher.File_Theme + @"\Theme.xml") ==
                true)
            {
                // The title label gets the largest size in the method, 20 point bold.
                // Tools_Updates_Click later fills in its text and shows it.
                Tools_Text.Font = new Font(Form_Launcher.File_Font, 20,
                    FontStyle.Bold);
                // Each channel is parsed with Convert.ToInt16 and then cast to byte. For example,
                // "255", "128", "0" give an opaque color of 255, 128, 0. In the default unchecked
                // context the cast wraps, so "256" becomes 0 and "-1" becomes 255. Text that is
                // not a number, or is empty, makes Convert.ToInt16 throw. So does a value outside
                // -32768 to 32767.
                Color Color_Text =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                // Every block below rebuilds the same color from the same three boxes, so all
                // themed controls end up sharing one text color. A per-control change only needs
                // edits to that control's block.
                Tools_Text.ForeColor = Color_Text;

                // The tab-style buttons (Tools_Updates, Tools_Iso, Tools_Usb, Tools_PresetEditor)
                // and Tools_Iso_Panel_SaveISO all use 7 point bold. These same five buttons are
                // the ones the Icons settings at the end adjust.
                Tools_Updates.Font = new Font(Form_Launcher.File_Font, 7,
                    FontStyle.Bold);
                Color Color_Updates =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Updates.ForeColor = Color_Updates;
                // The x86 and x64 choices share 10 point bold. Their CheckedChanged handlers below
                // can enable the update check button.
                Tools_Updates_Panel_x86.Font = new Font(
                    Form_Launcher.File_Font, 10, FontStyle.Bold);
                Color Color_Updates_Panel_x86 =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Updates_Panel_x86.ForeColor = Color_Updates_Panel_x86;
                Tools_Updates_Panel_x64.Font = new Font(
                    Form_Launcher.File_Font, 10, FontStyle.Bold);
                Color Color_Updates_Panel_x64 =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Updates_Panel_x64.ForeColor = Color_Updates_Panel_x64;
                // The folder button and its path text use regular 10 point.
                // Tools_Updates_Panel_Folder_Click writes the chosen path into that text.
                Tools_Updates_Panel_Folder.Font = new Font(
                    Form_Launcher.File_Font, 10);
                Color Color_Updates_Panel_Folder =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Updates_Panel_Folder.ForeColor = Color_Updates_Panel_Folder;
                Tools_Updates_Panel_Folder_Text.Font = new Font(
                    Form_Launcher.File_Font, 10);
                Color Color_Updates_Panel_Folder_Text =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Updates_Panel_Folder_Text.ForeColor =
                    Color_Updates_Panel_Folder_Text;
                // The update check button is 9 point bold. Its Visible state comes from the folder
                // handler, and its Enabled state comes from the x86/x64 handlers.
                Tools_Updates_Panel_Update_Check.Font = new Font(
                    Form_Launcher.File_Font, 9, FontStyle.Bold);
                Color Color_Updates_Panel_Update_Check =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Updates_Panel_Update_Check.ForeColor =
                    Color_Updates_Panel_Update_Check;
                // The updates group box gets only a font. Its ForeColor stays whatever the
                // designer set.
                Tools_Updates_Panel_Groupbox_Updates.Font = new Font(
                    Form_Launcher.File_Font, 10);
                // The information rows come in pairs: a 9 point underlined caption (Name, Date,
                // Size, Report, Link), then a regular 9 point value control. Both get the theme
                // color.
                Tools_Updates_Panel_Groupbox_Informations_Name.Font = new Font
                    (Form_Launcher.File_Font, 9, FontStyle.Underline);
                Color Color_Updates_Panel_Groupbox_Informations_Name =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Updates_Panel_Groupbox_Informations_Name.ForeColor =
                    Color_Updates_Panel_Groupbox_Informations_Name;
                Tools_Updates_Panel_Groupbox_Informations_Name_Text.Font =
                    new Font(Form_Launcher.File_Font, 9);
                Color Color_Updates_Panel_Groupbox_Informations_Name_Text =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Updates_Panel_Groupbox_Informations_Name_Text.ForeColor =
                    Color_Updates_Panel_Groupbox_Informations_Name_Text;
                Tools_Updates_Panel_Groupbox_Informations_Date.Font = new Font
                    (Form_Launcher.File_Font, 9, FontStyle.Underline);
                Color Color_Updates_Panel_Groupbox_Informations_Date =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Updates_Panel_Groupbox_Informations_Date.ForeColor =
                    Color_Updates_Panel_Groupbox_Informations_Date;
                Tools_Updates_Panel_Groupbox_Informations_Date_Text.Font =
                    new Font(Form_Launcher.File_Font, 9);
                Color Color_Updates_Panel_Groupbox_Informations_Date_Text =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Updates_Panel_Groupbox_Informations_Date_Text.ForeColor =
                    Color_Updates_Panel_Groupbox_Informations_Date_Text;
                Tools_Updates_Panel_Groupbox_Informations_Size.Font = new Font
                    (Form_Launcher.File_Font, 9, FontStyle.Underline);
                Color Color_Updates_Panel_Groupbox_Informations_Size =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Updates_Panel_Groupbox_Informations_Size.ForeColor =
                    Color_Updates_Panel_Groupbox_Informations_Size;
                Tools_Updates_Panel_Groupbox_Informations_Size_Text.Font =
                    new Font(Form_Launcher.File_Font, 9);
                Color Color_Updates_Panel_Groupbox_Informations_Size_Text =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Updates_Panel_Groupbox_Informations_Size_Text.ForeColor =
                    Color_Updates_Panel_Groupbox_Informations_Size_Text;
                Tools_Updates_Panel_Groupbox_Informations_Report.Font =
                    new Font(Form_Launcher.File_Font, 9, FontStyle.Underline);
                Color Color_Updates_Panel_Groupbox_Informations_Report =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Updates_Panel_Groupbox_Informations_Report.ForeColor =
                    Color_Updates_Panel_Groupbox_Informations_Report;
                Tools_Updates_Panel_Groupbox_Informations_Report_Text.Font =
                    new Font(Form_Launcher.File_Font, 9);
                Color Color_Updates_Panel_Groupbox_Informations_Report_Text =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Updates_Panel_Groupbox_Informations_Report_Text.
                    ForeColor =
                        Color_Updates_Panel_Groupbox_Informations_Report_Text;
                Tools_Updates_Panel_Groupbox_Informations_Link.Font = new Font
                    (Form_Launcher.File_Font, 9, FontStyle.Underline);
                Color Color_Updates_Panel_Groupbox_Informations_Link =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Updates_Panel_Groupbox_Informations_Link.ForeColor =
                    Color_Updates_Panel_Groupbox_Informations_Link;
                Tools_Updates_Panel_Groupbox_Informations_Link_Text.Font = new
                    Font(Form_Launcher.File_Font, 9);
                Color Color_Updates_Panel_Groupbox_Informations_Link_Text =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                // The link value control is themed through LinkColor, not ForeColor. So the theme
                // color applies to its link text, and its ForeColor keeps the designer value.
                Tools_Updates_Panel_Groupbox_Informations_Link_Text.LinkColor =
                    Color_Updates_Panel_Groupbox_Informations_Link_Text;
                // The download button uses 10 point bold, like the x86/x64 choices. Below, the
                // deprecated note uses regular 9 point and the download text uses regular 12
                // point.
                Tools_Updates_Panel_Update_Download.Font = new Font(
                    Form_Launcher.File_Font, 10, FontStyle.Bold);
                Color Color_Updates_Panel_Update_Download =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Updates_Panel_Update_Download.ForeColor =
                    Color_Updates_Panel_Update_Download;
                Tools_Updates_Panel_Deprecated.Font = new Font(
                    Form_Launcher.File_Font, 9);
                Color Color_Updates_Panel_Deprecated =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Updates_Panel_Deprecated.ForeColor =
                    Color_Updates_Panel_Deprecated;
                Tools_Updates_Panel_Download_Text.Font = new Font(
                    Form_Launcher.File_Font, 12);
                Color Color_Updates_Panel_Download_Text =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Updates_Panel_Download_Text.ForeColor =
                    Color_Updates_Panel_Download_Text;
                // The ISO section follows. Its tab button uses the 7 point bold tab style, and its
                // WIM and ISO choices use 10 point bold.
                Tools_Iso.Font = new Font(Form_Launcher.File_Font, 7,
                    FontStyle.Bold);
                Color Color_Iso =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Iso.ForeColor = Color_Iso;
                Tools_Iso_Panel_WIM.Font = new Font(Form_Launcher.File_Font, 10,
                    FontStyle.Bold);
                Color Color_Iso_Panel_WIM =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Iso_Panel_WIM.ForeColor = Color_Iso_Panel_WIM;
                Tools_Iso_Panel_ISO.Font = new Font(Form_Launcher.File_Font, 10,
                    FontStyle.Bold);
                Color Color_Iso_Panel_ISO =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Iso_Panel_ISO.ForeColor = Color_Iso_Panel_ISO;
                Tools_Iso_Panel_Group_Folder.Font = new Font(
                    Form_Launcher.File_Font, 10, FontStyle.Bold);
                Color Color_Iso_Panel_Group_Folder =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Iso_Panel_Group_Folder.ForeColor =
                    Color_Iso_Panel_Group_Folder;
                // Entry-style controls such as this folder text, the name, label and split text
                // get a 10 point font but no color, so they keep their designer ForeColor. Only
                // the small "change" control beside the folder text is colored, at 8 point.
                Tools_Iso_Panel_Group_Folder_Text.Font = new Font(
                    Form_Launcher.File_Font, 10);
                Tools_Iso_Panel_Group_Folder_Text_Change.Font = new Font(
                    Form_Launcher.File_Font, 8);
                Color Color_Iso_Panel_Group_Folder_Text_Change =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Iso_Panel_Group_Folder_Text_Change.ForeColor =
                    Color_Iso_Panel_Group_Folder_Text_Change;
                Tools_Iso_Panel_Group_Name.Font = new Font(
                    Form_Launcher.File_Font, 10, FontStyle.Bold);
                Color Color_Iso_Panel_Group_Name =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Iso_Panel_Group_Name.ForeColor = Color_Iso_Panel_Group_Name;
                Tools_Iso_Panel_Group_Name_Text.Font = new Font(
                    Form_Launcher.File_Font, 10);
                Tools_Iso_Panel_Group_Label.Font = new Font(
                    Form_Launcher.File_Font, 10, FontStyle.Bold);
                Color Color_Iso_Panel_Group_Label =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Iso_Panel_Group_Label.ForeColor =
                    Color_Iso_Panel_Group_Label;
                Tools_Iso_Panel_Group_Label_Text.Font = new Font(
                    Form_Launcher.File_Font, 10);
                Tools_Iso_Panel_Group_SplitWim.Font = new Font(
                    Form_Launcher.File_Font, 10, FontStyle.Bold);
                Color Color_Iso_Panel_Group_SplitWim =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Iso_Panel_Group_SplitWim.ForeColor =
                    Color_Iso_Panel_Group_SplitWim;
                Tools_Iso_Panel_Group_SplitWim_Text.Font = new Font(
                    Form_Launcher.File_Font, 10);
                // The split-WIM info text is the one ISO value control at regular 10 point that
                // also receives the theme color.
                Tools_Iso_Panel_Group_SplitWim_Text_Infos.Font = new Font(
                    Form_Launcher.File_Font, 10);
                Color Color_Iso_Panel_Group_SplitWim_Text_Infos =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Iso_Panel_Group_SplitWim_Text_Infos.ForeColor =
                    Color_Iso_Panel_Group_SplitWim_Text_Infos;
                // The save button sits inside the ISO panel but shares the 7 point bold tab style.
                // It is also one of the five buttons the Icons settings change.
                Tools_Iso_Panel_SaveISO.Font = new Font(Form_Launcher.File_Font,
                    7, FontStyle.Bold);
                Color Color_Iso_Panel_SaveISO =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Iso_Panel_SaveISO.ForeColor = Color_Iso_Panel_SaveISO;
                // The USB section follows. Its tab button uses 7 point bold, and its status labels
                // below are the largest in the form after the title.
                Tools_Usb.Font = new Font(Form_Launcher.File_Font, 7,
                    FontStyle.Bold);
                Color Color_Usb =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Usb.ForeColor = Color_Usb;
                // The available and unavailable status labels both use 14 point bold and the same
                // color. Which of them shows is decided outside this method.
                Tools_Usb_Panel_Available.Font = new Font(
                    Form_Launcher.File_Font, 14, FontStyle.Bold);
                Color Color_Usb_Panel_Available =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Usb_Panel_Available.ForeColor = Color_Usb_Panel_Available;
                Tools_Usb_Panel_Unavailable.Font = new Font(
                    Form_Launcher.File_Font, 14, FontStyle.Bold);
                Color Color_Usb_Panel_Unavailable =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Usb_Panel_Unavailable.ForeColor =
                    Color_Usb_Panel_Unavailable;
                // The device list gets only a regular 10 point font, so its colors stay as
                // designed.
                Tools_Usb_Panel_List.Font = new Font(Form_Launcher.File_Font, 10);
                // Number and name follow the caption/value pattern: a 10 point bold colored
                // caption and a regular 10 point value with no color set.
                Tools_Usb_Panel_Number.Font = new Font(Form_Launcher.File_Font,
                    10, FontStyle.Bold);
                Color Color_Usb_Panel_Number =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Usb_Panel_Number.ForeColor = Color_Usb_Panel_Number;
                Tools_Usb_Panel_Number_Text.Font = new Font(
                    Form_Launcher.File_Font, 10);
                Tools_Usb_Panel_Name.Font = new Font(Form_Launcher.File_Font, 10,
                    FontStyle.Bold);
                Color Color_Usb_Panel_Name =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Usb_Panel_Name.ForeColor = Color_Usb_Panel_Name;
                Tools_Usb_Panel_Name_Text.Font = new Font(
                    Form_Launcher.File_Font, 10);
                Tools_Usb_Panel_Create.Font = new Font(Form_Launcher.File_Font,
                    10, FontStyle.Bold);
                Color Color_Usb_Panel_Create =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_Usb_Panel_Create.ForeColor = Color_Usb_Panel_Create;
                // The preset editor tab ends the font pass. Its launch button, at 10 point bold,
                // is the last control themed before Theme.xml is read.
                Tools_PresetEditor.Font = new Font(Form_Launcher.File_Font, 7,
                    FontStyle.Bold);
                Color Color_PresetEditor =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_PresetEditor.ForeColor = Color_PresetEditor;
                Tools_PresetEditor_Panel_Launch.Font = new Font(
                    Form_Launcher.File_Font, 10, FontStyle.Bold);
                Color Color_PresetEditor_Panel_Launch =
                    Color.FromArgb(
                        (byte)
                            Convert.ToInt16(Form_Launcher.Form_Color_Red.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Green.Text),
                        (byte)
                            Convert.ToInt16(
                                Form_Launcher.Form_Color_Blue.Text));
                Tools_PresetEditor_Panel_Launch.ForeColor =
                    Color_PresetEditor_Panel_Launch;
                // The file's existence was checked at the top. Loading still throws if its content
                // is not well-formed XML, and in that case no Icons setting is applied.
                doc = new XmlDocument();
                doc.Load(Form_Launcher.File_Theme + @"\Theme.xml");
                // Every "Icons" element in the file is visited in document order. So with several
                // of them, a later Borders value overrides an earlier one for the same five
                // buttons.
                nodeList = doc.GetElementsByTagName("Icons");
                for (i = 0; i < nodeList.Count; i++)
                {
                    // Only the first attribute of each element is examined, by name. An element
                    // whose Text or Borders value sits in a later attribute position has no
                    // effect.
                    if (nodeList.Item(i).Attributes.Item(0).Name == "Text")
                    {
                        // The comparison is exact and case-sensitive. A value of "true" aligns the
                        // captions to the bottom center, which keeps them below the button images.
                        // Values such as "True" or "yes" match neither branch, and the buttons
                        // keep their current text and alignment.
                        if (nodeList.Item(i).Attributes.Item(0).InnerText ==
                            "true")
                        {
                            Tools_Updates.TextAlign =
                                ContentAlignment.BottomCenter;
                            Tools_Iso.TextAlign = ContentAlignment.BottomCenter;
                            Tools_Iso_Panel_SaveISO.TextAlign =
                                ContentAlignment.BottomCenter;
                            Tools_Usb.TextAlign = ContentAlignment.BottomCenter;
                            Tools_PresetEditor.TextAlign =
                                ContentAlignment.BottomCenter;
                        }
                        else if (
                            nodeList.Item(i).Attributes.Item(0).InnerText ==
                                "false" || nodeList.Item(i).Attributes.Item(0).
                                    InnerText == "")
                        {
                            // An attribute value of "false" or empty wipes the captions of the
                            // five buttons. Nothing later in this method restores the text, so a
                            // later Icons element with Text="true" only changes alignment on
                            // already empty captions.
                            Tools_Updates.Text = "";
                            Tools_Iso.Text = "";
                            Tools_Iso_Panel_SaveISO.Text = "";
                            Tools_Usb.Text = "";
                            Tools_PresetEditor.Text = "";
                        }
                    }
                    if (nodeList.Item(i).Attributes.Item(0).Name == "Borders")
                    {
                        // Borders also needs an exact "true" or "false". Unlike Text, an empty
                        // value is not treated as false, so Borders="" leaves the designer border
                        // size in place.
                        if (nodeList.Item(i).Attributes.Item(0).InnerText ==
                            "true")
                        {
                            // BorderSize in FlatAppearance only shows on buttons whose FlatStyle
                            // is Flat. A value of 1 draws a one-pixel outline.
                            Tools_Updates.FlatAppearance.BorderSize = 1;
                            Tools_Iso.FlatAppearance.BorderSize = 1;
                            Tools_Iso_Panel_SaveISO.FlatAppearance.BorderSize =
                                1;
                            Tools_Usb.FlatAppearance.BorderSize = 1;
                            Tools_PresetEditor.FlatAppearance.BorderSize = 1;
                        }
                        else if (
                            nodeList.Item(i).Attributes.Item(0).InnerText ==
                                "false")
                        {
                            // A value of 0 removes the outline, so only the image and any
                            // remaining caption are drawn.
                            Tools_Updates.FlatAppearance.BorderSize = 0;
                            Tools_Iso.FlatAppearance.BorderSize = 0;
                            Tools_Iso_Panel_SaveISO.FlatAppearance.BorderSize =
                                0;
                            Tools_Usb.FlatAppearance.BorderSize = 0;
                            Tools_PresetEditor.FlatAppearance.BorderSize = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the updates panel. The title label is filled from the language file before the
        /// panel is shown and raised above the other panels in the same container.
        /// </summary>
        private void Tools_Updates_Click(object sender, EventArgs e)
        {
            int i;
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            doc = new XmlDocument();
            // Form_Launcher.File_Language is used as the complete path of the language file.
            // Appending the empty verbatim string leaves it unchanged. The load throws if that
            // file is missing or not well-formed XML.
            doc.Load(Form_Launcher.File_Language + @"");
            // Only "Updates" elements are read, and each one's first attribute must be named Text.
            // When several match, the last one's value becomes the title.
            nodeList = doc.GetElementsByTagName("Updates");
            for (i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).Name == "Text")
                {
                    // If no matching attribute is found, Tools_Text keeps whatever text it already
                    // had, for example the title set by another panel's handler.
                    Tools_Text.Text = nodeList.Item(i).Attributes.Item(0).
                        InnerText + "";
                }
            }
            // Both Visible and BringToFront are set. The panel then appears and is on top of
            // sibling panels that may already be visible in the same spot.
            Tools_Text.Visible = true;
            Tools_Updates_Panel.BringToFront();
            Tools_Updates_Panel.Visible = true;
        }

        /// <summary>
        /// CheckedChanged fires whenever Checked changes, so both selecting and clearing x86 run
        /// this. The check button is enabled only while the integrate folder exists at that moment.
        /// Nothing here disables it again.
        /// </summary>
        private void Tools_Updates_Panel_x86_CheckedChanged(object sender,
            EventArgs e)
        {
            // The test uses Form_Launcher.Folder_Integrate, not the folder chosen in
            // Tools_Updates_Panel_Folder_Text. Choosing a folder does not affect whether the
            // button gets enabled.
            if (Directory.Exists(Form_Launcher.Folder_Integrate + @"") == true)
            {
                Tools_Updates_Panel_Update_Check.Enabled = true;
            }
        }

        /// <summary>
        /// Mirrors the x86 handler exactly. Either choice changing is enough to enable the check
        /// button, provided the integrate folder exists.
        /// </summary>
        private void Tools_Updates_Panel_x64_CheckedChanged(object sender,
            EventArgs e)
        {
            if (Directory.Exists(Form_Launcher.Folder_Integrate + @"") == true)
            {
                Tools_Updates_Panel_Update_Check.Enabled = true;
            }
        }

        /// <summary>
        /// Lets the user pick a folder for the update check. The result is written to the path
        /// text, and the check button is revealed. Cancelling the dialog leaves the path text and
        /// the button's visibility untouched.
        /// </summary>
        private void Tools_Updates_Panel_Folder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog openfolder = null;
            openfolder = new FolderBrowserDialog();
            // The dialog starts at the process's current working directory. That is not
            // necessarily the folder that holds the program or the last path chosen.
            openfolder.SelectedPath = Directory.GetCurrentDirectory();
            if (openfolder.ShowDialog() == DialogResult.OK)
            {
                // Appending the empty verbatim string leaves the path as returned. Making the
                // button visible does not enable it, because Enabled is governed only by the
                // x86/x64 handlers above.
                Tools_Updates_Panel_Folder_Text.Text = openfolder.SelectedPath +
                                                       @"";
                Tools_Updates_Panel_Update_Check.Visible = true;
            }
        }
    }
}
