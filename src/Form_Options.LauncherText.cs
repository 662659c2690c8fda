/*
 * Restyles the options form's labels, link labels and one button from the current theme, but only
 * when a Theme.xml file exists in the File_Theme folder. Every control gets the same color, built
 * from the numbers typed in the Form_Color_Red, Form_Color_Green and Form_Color_Blue boxes. Each
 * control also gets a new font of the File_Font family, at a size fixed per control. After the
 * styling, the theme file is parsed, and each Icons element may change the Options_Update_Download
 * button's text alignment, caption or border width. The three boxes and File_Font must hold usable
 * values before this method runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Options : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing. All input comes from form state (File_Theme,
        /// File_Font and the three color boxes), and all output is written straight onto controls.
        /// Running it again gives the same styling, with one exception: a caption cleared by a Text
        /// value stays cleared, because a later Text="true" only sets the alignment.
        /// </summary>
        private void LauncherText()
        {
            // Loop counter over the Icons elements read from the theme file; it is only used
            // inside the existence check.
            int index;
            // Starts as null and stays null when the theme file is missing, because it is only
            // filled after the file has been loaded.
            XmlNodeList iconNodes;
            XmlDocument themeDocument;
            Color errorMessageTextColor;
            iconNodes = null;
            // File.Exists returns false rather than throwing for a missing file, a malformed path
            // or a location the process cannot read. In all those cases the method returns and
            // every control keeps its current look. The path is File_Theme joined to the file name
            // with a literal backslash.
            if (File.Exists(File_Theme + "\\Theme.xml"))
            {
                // Each channel's text is wrapped in empty-string concatenation, which leaves it
                // unchanged, and is then parsed by Convert.ToInt16. Parsing throws FormatException
                // on empty or non-numeric text and OverflowException beyond the Int16 range.
                // Color.FromArgb then throws ArgumentException for any channel outside 0 to 255.
                // Example: boxes "255", "128", "0" give an opaque orange, since the three-argument
                // overload uses alpha 255.
                Color textColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text.ToString() + ""), Convert.ToInt16("" + Form_Color_Green.Text.ToString() + ""), Convert.ToInt16("" + Form_Color_Blue.Text.ToString() + ""));
                Options_Text.ForeColor = textColor;
                // Font(string, float) measures the size in points with regular style. If the named
                // family is not installed, GDI+ substitutes a default family instead of failing,
                // so a wrong File_Font only changes the look. At 26 points this is the largest
                // text the method sets.
                Options_Text.Font = new Font("" + File_Font + "", 26.0f);
                // The same color is rebuilt from the boxes for each control rather than reused. No
                // step here writes to the three boxes, so every control ends up with an identical
                // color. Any parse failure already surfaces at the first control, leaving all
                // later controls unstyled.
                errorMessageTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Error_Message_Text.ForeColor = errorMessageTextColor;
                // Bold 20 pt here, while the control below gets regular 16 pt.
                Options_Error_Message_Text.Font = new Font("" + File_Font + "", 20.0f, FontStyle.Bold);
                Color errorMessageInformationColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Error_Message_Information.ForeColor = errorMessageInformationColor;
                Options_Error_Message_Information.Font = new Font("" + File_Font + "", 16.0f);
                Color foldersOptionsColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Folders_Options.ForeColor = foldersOptionsColor;
                // Bold 10 pt is shared by this control, Options_Folders_Folders,
                // Options_Folders_ExternalSoft, Options_Themes_Choose and the Infos controls
                // WinReducerBuild, Motherboard and System. The controls grouped after each of them
                // use regular 12 pt.
                Options_Folders_Options.Font = new Font("" + File_Font + "", 10.0f, FontStyle.Bold);
                Color startupTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Startup_Text.ForeColor = startupTextColor;
                // Regular 14 pt, the same size later given to the five
                // Options_Themes_ActivateThemes controls.
                Options_Startup_Text.Font = new Font("" + File_Font + "", 14.0f);
                Color languageTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Language_Text.ForeColor = languageTextColor;
                Options_Language_Text.Font = new Font("" + File_Font + "", 14.0f);
                Color languagesInfoTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_LanguagesInfo_Text.ForeColor = languagesInfoTextColor;
                // 7 pt, the smallest size used, shared only with Options_Update_Download.
                Options_LanguagesInfo_Text.Font = new Font("" + File_Font + "", 7.0f);
                Color foldersFoldersColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Folders_Folders.ForeColor = foldersFoldersColor;
                Options_Folders_Folders.Font = new Font("" + File_Font + "", 10.0f, FontStyle.Bold);
                Color foldersHomeTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Folders_Home_Text.ForeColor = foldersHomeTextColor;
                // The folder entries from Home through Mount all receive regular 12 pt and the
                // shared color.
                Options_Folders_Home_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color foldersLanguagesTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Folders_Languages_Text.ForeColor = foldersLanguagesTextColor;
                Options_Folders_Languages_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color foldersPresetsTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Folders_Presets_Text.ForeColor = foldersPresetsTextColor;
                Options_Folders_Presets_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color foldersSoftwareTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Folders_Software_Text.ForeColor = foldersSoftwareTextColor;
                Options_Folders_Software_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color foldersThemesTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Folders_Themes_Text.ForeColor = foldersThemesTextColor;
                Options_Folders_Themes_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color foldersWorkTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Folders_Work_Text.ForeColor = foldersWorkTextColor;
                Options_Folders_Work_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color foldersIntegrateTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Folders_Integrate_Text.ForeColor = foldersIntegrateTextColor;
                Options_Folders_Integrate_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color foldersExtractTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Folders_Extract_Text.ForeColor = foldersExtractTextColor;
                Options_Folders_Extract_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color foldersIsoTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Folders_ISO_Text.ForeColor = foldersIsoTextColor;
                Options_Folders_ISO_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color foldersMountTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Folders_Mount_Text.ForeColor = foldersMountTextColor;
                Options_Folders_Mount_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color foldersExternalSoftColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Folders_ExternalSoft.ForeColor = foldersExternalSoftColor;
                Options_Folders_ExternalSoft.Font = new Font("" + File_Font + "", 10.0f, FontStyle.Bold);
                Color externalSoftZipTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_ExternalSoft_Zip_Text.ForeColor = externalSoftZipTextColor;
                // The external-software text entries use regular 12 pt, while their matching link
                // controls below use regular 9 pt.
                Options_ExternalSoft_Zip_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color externalSoftImageXTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_ExternalSoft_ImageX_Text.ForeColor = externalSoftImageXTextColor;
                Options_ExternalSoft_ImageX_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color externalSoftOscdimgTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_ExternalSoft_oscdimg_Text.ForeColor = externalSoftOscdimgTextColor;
                Options_ExternalSoft_oscdimg_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color externalSoftSetaclTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_ExternalSoft_Setacl_Text.ForeColor = externalSoftSetaclTextColor;
                Options_ExternalSoft_Setacl_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color externalSoftReshackerTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_ExternalSoft_Reshacker_Text.ForeColor = externalSoftReshackerTextColor;
                Options_ExternalSoft_Reshacker_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color externalSoftZipWebsiteColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                // These controls are link labels, so the theme color goes to LinkColor, which
                // paints the link area of the text; ForeColor only affects text outside that area.
                // VisitedLinkColor and ActiveLinkColor are not touched. A link with LinkVisited
                // set, or one being clicked, can therefore still show another color.
                Options_ExternalSoft_Zip_Website.LinkColor = externalSoftZipWebsiteColor;
                Options_ExternalSoft_Zip_Website.Font = new Font("" + File_Font + "", 9.0f);
                Color externalSoftImageXWebsiteColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_ExternalSoft_ImageX_Website.LinkColor = externalSoftImageXWebsiteColor;
                Options_ExternalSoft_ImageX_Website.Font = new Font("" + File_Font + "", 9.0f);
                Color externalSoftOscdimgWebsiteColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_ExternalSoft_oscdimg_Website.LinkColor = externalSoftOscdimgWebsiteColor;
                Options_ExternalSoft_oscdimg_Website.Font = new Font("" + File_Font + "", 9.0f);
                Color externalSoftReshackerWebsiteColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_ExternalSoft_Reshacker_Website.LinkColor = externalSoftReshackerWebsiteColor;
                Options_ExternalSoft_Reshacker_Website.Font = new Font("" + File_Font + "", 9.0f);
                Color externalSoftSetaclWebsiteColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_ExternalSoft_Setacl_Website.LinkColor = externalSoftSetaclWebsiteColor;
                Options_ExternalSoft_Setacl_Website.Font = new Font("" + File_Font + "", 9.0f);
                Color activateThemesTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Themes_ActivateThemes_Text.ForeColor = activateThemesTextColor;
                Options_Themes_ActivateThemes_Text.Font = new Font("" + File_Font + "", 14.0f);
                Color themesNameColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Themes_Name.ForeColor = themesNameColor;
                // The only underlined font the method creates, at 18 pt.
                Options_Themes_Name.Font = new Font("" + File_Font + "", 18.0f, FontStyle.Underline);
                Color themesChooseColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Themes_Choose.ForeColor = themesChooseColor;
                Options_Themes_Choose.Font = new Font("" + File_Font + "", 10.0f, FontStyle.Bold);
                Color fadeInTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Themes_ActivateThemes_FadeIn_Text.ForeColor = fadeInTextColor;
                Options_Themes_ActivateThemes_FadeIn_Text.Font = new Font("" + File_Font + "", 14.0f);
                Color fadeOutTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Themes_ActivateThemes_FadeOut_Text.ForeColor = fadeOutTextColor;
                Options_Themes_ActivateThemes_FadeOut_Text.Font = new Font("" + File_Font + "", 14.0f);
                Color iconsBordersTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Themes_ActivateThemes_IconsBorders_Text.ForeColor = iconsBordersTextColor;
                Options_Themes_ActivateThemes_IconsBorders_Text.Font = new Font("" + File_Font + "", 14.0f);
                Color launcherTextTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Themes_ActivateThemes_LauncherText_Text.ForeColor = launcherTextTextColor;
                Options_Themes_ActivateThemes_LauncherText_Text.Font = new Font("" + File_Font + "", 14.0f);
                Color themesDownloadColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                // Also a link label, so it again sets LinkColor, here with regular 10 pt.
                Options_Themes_Download.LinkColor = themesDownloadColor;
                Options_Themes_Download.Font = new Font("" + File_Font + "", 10.0f);
                Color updateSearchingColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Update_Searching.ForeColor = updateSearchingColor;
                // Among the update controls, Searching and Complete get 18 pt, and Available and
                // Unavailable get 16 pt.
                Options_Update_Searching.Font = new Font("" + File_Font + "", 18.0f);
                Color updateDownloadColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Update_Download.ForeColor = updateDownloadColor;
                // This button's color and font are set before the theme file is read. The Icons
                // loop below only touches its alignment, caption and border, so these values
                // survive it.
                Options_Update_Download.Font = new Font("" + File_Font + "", 7.0f);
                Color updateAvailableColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Update_Available.ForeColor = updateAvailableColor;
                Options_Update_Available.Font = new Font("" + File_Font + "", 16.0f);
                Color updateUnavailableColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Update_Unavailable.ForeColor = updateUnavailableColor;
                Options_Update_Unavailable.Font = new Font("" + File_Font + "", 16.0f);
                Color updateCompleteColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Update_Complete.ForeColor = updateCompleteColor;
                Options_Update_Complete.Font = new Font("" + File_Font + "", 18.0f);
                Color buildColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Infos_WinReducerBuild.ForeColor = buildColor;
                Options_Infos_WinReducerBuild.Font = new Font("" + File_Font + "", 10.0f, FontStyle.Bold);
                Color buildVersionColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Infos_WinReducerBuild_Version.ForeColor = buildVersionColor;
                // Bold 16 pt, larger than the bold 10 pt used for Options_Infos_WinReducerBuild
                // just above.
                Options_Infos_WinReducerBuild_Version.Font = new Font("" + File_Font + "", 16.0f, FontStyle.Bold);
                Color motherboardColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Infos_Motherboard.ForeColor = motherboardColor;
                Options_Infos_Motherboard.Font = new Font("" + File_Font + "", 10.0f, FontStyle.Bold);
                Color motherboardManufacturedColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Infos_Motherboard_Manufactured.ForeColor = motherboardManufacturedColor;
                // Each Infos item has a caption control and a matching _Text control, and both get
                // regular 12 pt and the shared color.
                Options_Infos_Motherboard_Manufactured.Font = new Font("" + File_Font + "", 12.0f);
                Color motherboardManufacturedTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Infos_Motherboard_Manufactured_Text.ForeColor = motherboardManufacturedTextColor;
                Options_Infos_Motherboard_Manufactured_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color motherboardProductNameColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Infos_Motherboard_ProductName.ForeColor = motherboardProductNameColor;
                Options_Infos_Motherboard_ProductName.Font = new Font("" + File_Font + "", 12.0f);
                Color motherboardProductNameTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Infos_Motherboard_ProductName_Text.ForeColor = motherboardProductNameTextColor;
                Options_Infos_Motherboard_ProductName_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color motherboardBiosColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Infos_Motherboard_BIOS.ForeColor = motherboardBiosColor;
                Options_Infos_Motherboard_BIOS.Font = new Font("" + File_Font + "", 12.0f);
                Color motherboardBiosTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Infos_Motherboard_BIOS_Text.ForeColor = motherboardBiosTextColor;
                Options_Infos_Motherboard_BIOS_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color systemColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Infos_System.ForeColor = systemColor;
                Options_Infos_System.Font = new Font("" + File_Font + "", 10.0f, FontStyle.Bold);
                Color windowsEditionColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Infos_System_WindowsEdition.ForeColor = windowsEditionColor;
                Options_Infos_System_WindowsEdition.Font = new Font("" + File_Font + "", 12.0f);
                Color windowsEditionTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Infos_System_WindowsEdition_Text.ForeColor = windowsEditionTextColor;
                Options_Infos_System_WindowsEdition_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color processorColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Infos_System_Processor.ForeColor = processorColor;
                Options_Infos_System_Processor.Font = new Font("" + File_Font + "", 12.0f);
                Color processorTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Infos_System_Processor_Text.ForeColor = processorTextColor;
                Options_Infos_System_Processor_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color ramColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Infos_System_RAM.ForeColor = ramColor;
                Options_Infos_System_RAM.Font = new Font("" + File_Font + "", 12.0f);
                Color ramTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Infos_System_RAM_Text.ForeColor = ramTextColor;
                Options_Infos_System_RAM_Text.Font = new Font("" + File_Font + "", 12.0f);
                Color systemTypeColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Infos_System_Type.ForeColor = systemTypeColor;
                Options_Infos_System_Type.Font = new Font("" + File_Font + "", 12.0f);
                Color systemTypeTextColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_Infos_System_Type_Text.ForeColor = systemTypeTextColor;
                Options_Infos_System_Type_Text.Font = new Font("" + File_Font + "", 12.0f);
                // The file is parsed only after all styling is done. An XmlException from a
                // malformed file, or a read error, therefore leaves the colors and fonts already
                // applied and only skips the icon settings. The document is loaded fresh on each
                // call and is not kept afterwards.
                themeDocument = new XmlDocument();
                themeDocument.Load(File_Theme + "\\Theme.xml");
                // GetElementsByTagName returns every element named Icons at any depth, in document
                // order, matching the name case-sensitively. A file with none gives an empty list,
                // and the loop body never runs.
                iconNodes = themeDocument.GetElementsByTagName("Icons");
                // Elements are applied in order, so when several set the same option, the last one
                // wins. Example: Icons Text="true" followed by Icons Borders="false" moves the
                // caption to the bottom centre and sets the border to 0. Borders="true" followed
                // by Borders="false" ends with 0.
                for (index = 0; index < iconNodes.Count; index++)
                {
                    // Only the first attribute of each element is examined. An element with
                    // Borders="true" Text="false" is handled as a Borders setting alone. Each
                    // element needs at least one attribute, because Item(0) yields null otherwise
                    // and reading its Name then throws. Name and value comparisons are ordinal and
                    // case-sensitive, so "text" or "TRUE" match nothing.
                    if (iconNodes.Item(index).Attributes.Item(0).Name == "Text")
                    {
                        if (iconNodes.Item(index).Attributes.Item(0).InnerText == "true")
                        {
                            // "true" keeps the current caption and moves it to the bottom centre
                            // of the button. It does not bring back a caption cleared by an
                            // earlier element.
                            Options_Update_Download.TextAlign = ContentAlignment.BottomCenter;
                        }
                        else
                        {
                            // Both "false" and an empty value clear the caption by setting it to
                            // an empty string; the button stays visible. Any other value, such as
                            // "yes", leaves the button as it was.
                            if (iconNodes.Item(index).Attributes.Item(0).InnerText == "false" || iconNodes.Item(index).Attributes.Item(0).InnerText == "")
                            {
                                Options_Update_Download.Text = "";
                            }
                        }
                    }
                    // A separate if rather than else-if. A single attribute has only one name, so
                    // at most one of the two branches runs for each element.
                    if (iconNodes.Item(index).Attributes.Item(0).Name == "Borders")
                    {
                        // "true" gives a one-pixel border and "false" gives none. Unlike Text, an
                        // empty value is ignored here, and the button keeps the border it already
                        // had. FlatAppearance.BorderSize is only drawn when the button's FlatStyle
                        // is Flat, so with other styles these settings show no visible change.
                        if (iconNodes.Item(index).Attributes.Item(0).InnerText == "true")
                        {
                            Options_Update_Download.FlatAppearance.BorderSize = 1;
                        }
                        else
                        {
                            if (iconNodes.Item(index).Attributes.Item(0).InnerText == "false")
                            {
                                Options_Update_Download.FlatAppearance.BorderSize = 0;
                            }
                        }
                    }
                }
            }
        }
    }
}
