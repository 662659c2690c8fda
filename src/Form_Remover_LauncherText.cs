/*
 * Applies the theme's font and text color to the remover form's controls, then reads the theme's
 * Icons setting to decide how the Remover_Load, Remover_Save and Remover_Apply captions appear.
 * LauncherText does nothing unless Theme.xml exists in the File_Theme folder. When it does exist,
 * each listed control gets a new Font in the File_Font family at a fixed point size, usually bold
 * for a caption and regular for its _Text, _Open, _Check or _Choices companion. Headings and tab
 * captions also get one RGB color built from the Text of Form_Color_Red, Form_Color_Green and
 * Form_Color_Blue. The XML pass runs last and touches only the three action controls.
 */
using System;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing. Everything it reads comes from form state:
        /// File_Theme as a folder path, File_Font as a family name, and the Text of the three color
        /// controls. Each assignment replaces a control's Font or ForeColor outright, so a second
        /// call just applies the current theme values again, and whatever the designer or other
        /// code set on a named control is overwritten. Controls not named here keep the font they
        /// already had. Exceptions from parsing the color text or loading the XML are not caught
        /// here and reach the caller.
        /// </summary>
        void LauncherText()
        {
            // Declared before the existence check so the XML pass at the end of the branch can use
            // them. They stay null when Theme.xml is absent, because the branch is then skipped
            // and the method ends.
            XmlDocument xmlDocument = null;
            XmlNodeList xmlNodeList = null;

            // The path is File_Theme with \Theme.xml appended. A File_Theme of Themes\Dark, for
            // example, gives Themes\Dark\Theme.xml, and a relative path like that resolves against
            // the process's current directory. File.Exists does not throw: it returns false for a
            // missing file, an invalid path or one the process cannot read. In every such case the
            // whole method is skipped, so fonts, colors and captions all stay as they were. The
            // check also guards the font work, not only the XML read, so a theme folder without
            // Theme.xml never gets its font applied.
            if (File.Exists("" + File_Theme + @"\Theme.xml"))
            {
                // Each Font here uses the Font(string, float) constructor, so sizes are in points;
                // Remover gets 10. Concatenating File_Font with empty strings leaves a real name
                // unchanged. If the named family is not installed, GDI+ substitutes a default
                // family instead of raising an error, so a wrong name shows up as a different
                // typeface rather than a crash.
                Remover.Font = new Font("" + File_Font + "", 10f);
                // The take-owner panel's text control is regular and its OK control bold, both at
                // 9 points. Neither one is colored, so both keep whatever ForeColor they already
                // had.
                Remover_Panel_Remover_TakeOwner_Panel_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Remover_TakeOwner_Panel_Text_OK.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Load.Font = new Font("" + File_Font + "", 10f);
                // The text color comes from three controls' Text. Each string is parsed with
                // Convert.ToInt16 and cast to byte, and the three-argument Color.FromArgb then
                // makes a fully opaque color. For example, Red 0, Green 120 and Blue 215 give ARGB
                // (255, 0, 120, 215). Empty or non-numeric text throws FormatException, and text
                // outside -32768 to 32767 throws OverflowException. A value that parses but lies
                // outside 0 to 255 is wrapped by the byte cast in an unchecked context, so 300
                // becomes 44 and -1 becomes 255.
                Color Text_Load_ForeColor = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                // Every later colored control gets this same color, since the three text values do
                // not change while the method runs.
                Remover_Load.ForeColor = Text_Load_ForeColor;
                // Remover_Load_Clear gets only a 9-point bold font and keeps its current color.
                // Remover_Loaded_Saved, set next, gets the same font and also receives the theme
                // color.
                Remover_Load_Clear.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Loaded_Saved.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Color Text_Save_LoadClear_ForeColor = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Remover_Loaded_Saved.ForeColor = Text_Save_LoadClear_ForeColor;
                // Remover_Save and Remover_Apply follow Remover_Load at 10 points, with Apply in
                // bold. These three are also the only controls whose caption alignment or text the
                // Icons setting changes at the end.
                Remover_Save.Font = new Font("" + File_Font + "", 10f);
                Color Text_Save_ForeColor = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Remover_Save.ForeColor = Text_Save_ForeColor;
                Remover_Apply.Font = new Font("" + File_Font + "", 10f, FontStyle.Bold);
                Color Text_Apply_ForeColor = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Remover_Apply.ForeColor = Text_Apply_ForeColor;
                // The Logo_ row is set to 7-point bold: Start, Appearance, Features, Remover,
                // Services, System, Unattended, Presets and APPLY. Each one gets its own Color
                // local, numbered out of order, but all are computed from the same three text
                // values, so the row ends up one uniform color. If parsing fails at any of these
                // lines, the method stops there: earlier controls are themed and later ones are
                // left untouched.
                Logo_Start.Font = new Font("" + File_Font + "", 7f, FontStyle.Bold);
                Color Text_Logo_ForeColor4 = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Start.ForeColor = Text_Logo_ForeColor4;
                Logo_Appearance.Font = new Font("" + File_Font + "", 7f, FontStyle.Bold);
                Color Text_Logo_ForeColor11 = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Appearance.ForeColor = Text_Logo_ForeColor11;
                Logo_Features.Font = new Font("" + File_Font + "", 7f, FontStyle.Bold);
                Color Text_Logo_ForeColor7 = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Features.ForeColor = Text_Logo_ForeColor7;
                Logo_Remover.Font = new Font("" + File_Font + "", 7f, FontStyle.Bold);
                Color Text_Logo_ForeColor10 = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Remover.ForeColor = Text_Logo_ForeColor10;
                Logo_Services.Font = new Font("" + File_Font + "", 7f, FontStyle.Bold);
                Color Text_Logo_ForeColor9 = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Services.ForeColor = Text_Logo_ForeColor9;
                Logo_System.Font = new Font("" + File_Font + "", 7f, FontStyle.Bold);
                Color Text_Logo_ForeColor8 = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_System.ForeColor = Text_Logo_ForeColor8;
                Logo_Unattended.Font = new Font("" + File_Font + "", 7f, FontStyle.Bold);
                Color Text_Logo_ForeColor5 = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Unattended.ForeColor = Text_Logo_ForeColor5;
                Logo_Presets.Font = new Font("" + File_Font + "", 7f, FontStyle.Bold);
                Color Text_Logo_ForeColor6 = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Presets.ForeColor = Text_Logo_ForeColor6;
                Logo_APPLY.Font = new Font("" + File_Font + "", 7f, FontStyle.Bold);
                Color Text_Logo_ForeColor12 = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_APPLY.ForeColor = Text_Logo_ForeColor12;
                // The _Available controls for Appearance, Features, Remover, Services, System,
                // Unattended and Presets use a larger 10-point bold font with the same color.
                // Start and APPLY have no counterpart in this group.
                Logo_Appearance_Available.Font = new Font("" + File_Font + "", 10f, FontStyle.Bold);
                Color Text_Logo_ForeColor17 = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Appearance_Available.ForeColor = Text_Logo_ForeColor17;
                Logo_Features_Available.Font = new Font("" + File_Font + "", 10f, FontStyle.Bold);
                Color Text_Logo_ForeColor13 = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Features_Available.ForeColor = Text_Logo_ForeColor13;
                Logo_Remover_Available.Font = new Font("" + File_Font + "", 10f, FontStyle.Bold);
                Color Text_Logo_ForeColor16 = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Remover_Available.ForeColor = Text_Logo_ForeColor16;
                Logo_Services_Available.Font = new Font("" + File_Font + "", 10f, FontStyle.Bold);
                Color Text_Logo_ForeColor15 = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Services_Available.ForeColor = Text_Logo_ForeColor15;
                Logo_System_Available.Font = new Font("" + File_Font + "", 10f, FontStyle.Bold);
                Color Text_Logo_ForeColor14 = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_System_Available.ForeColor = Text_Logo_ForeColor14;
                Logo_Unattended_Available.Font = new Font("" + File_Font + "", 10f, FontStyle.Bold);
                Color Text_Logo_ForeColor2 = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Unattended_Available.ForeColor = Text_Logo_ForeColor2;
                Logo_Presets_Available.Font = new Font("" + File_Font + "", 10f, FontStyle.Bold);
                Color Text_Logo_ForeColor = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Presets_Available.ForeColor = Text_Logo_ForeColor;
                // Remover_WindowsEdition gets 10-point bold but no color, so it keeps its current
                // ForeColor. Informations, right after it, gets both font and color.
                Remover_WindowsEdition.Font = new Font("" + File_Font + "", 10f, FontStyle.Bold);
                Informations.Font = new Font("" + File_Font + "", 10f, FontStyle.Bold);
                Color Text_Information_ForeColor = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Informations.ForeColor = Text_Information_ForeColor;
                // Informations_Text is 9-point bold and keeps its own color. Remover_Components
                // and Remover_Components_Text below are both 10-point bold and both colored.
                Informations_Text.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Components.Font = new Font("" + File_Font + "", 10f, FontStyle.Bold);
                Color Text_Components_ForeColor = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Remover_Components.ForeColor = Text_Components_ForeColor;
                Remover_Components_Text.Font = new Font("" + File_Font + "", 10f, FontStyle.Bold);
                Color Text_ComponentsText_ForeColor = Color.FromArgb((byte)System.Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)System.Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Remover_Components_Text.ForeColor = Text_ComponentsText_ForeColor;
                // This is the only control set to 8 points. The panel controls that follow use 9,
                // apart from two context menu controls raised to 10.
                Remover_Panel_Presets_DataBaseInformations.Font = new Font("" + File_Font + "", 8f);
                // From here on only fonts change, not colors. Remover_Panel_Appearance_Tab is
                // regular. Each Appearance option is then a bold caption followed by a regular
                // _Text control. From WinReducerThemePack onward, a regular _Open control is
                // added, so each trio shares one family and size and differs only in style.
                Remover_Panel_Appearance_Tab.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_ActivateDesktopContextMenu.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_SafeMode.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_SafeMode_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_Hibernate.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_Hibernate_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_Logout.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_Logout_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_Restart.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_Restart_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_Shutdown.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_Shutdown_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_HybridShutdown.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_HybridShutdown_Text.Font = new Font("" + File_Font + "", 9f);
                // ActivateThemeSupport, like ActivateDesktopContextMenu before it and
                // ActivateVariousCustomizations later, is a single bold control with no _Text or
                // _Open companion.
                Remover_Panel_Appearance_ActivateThemeSupport.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_WinReducerThemePack.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_WinReducerThemePack_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_WinReducerThemePack_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_BackgroundBoot.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_BackgroundBoot_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_BackgroundBoot_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_BackgroundBootWindow.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_BackgroundBootWindow_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_BackgroundBootWindow_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_BackgroundLockscreen.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_BackgroundLockscreen_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_BackgroundLockscreen_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_BackgroundLogo.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_BackgroundLogo_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_BackgroundLogo_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_BackgroundPicturePassword.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_BackgroundPicturePassword_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_BackgroundPicturePassword_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_BackgroundWallpaper.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_BackgroundWallpaper_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_BackgroundWallpaper_Open.Font = new Font("" + File_Font + "", 9f);
                // The Mouse group repeats the caption, _Text, _Open trio for each name from
                // MouseArrow through MouseWorking. A new mouse entry on the form needs a matching
                // trio here, or it keeps its designer font.
                Remover_Panel_Appearance_MouseArrow.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_MouseArrow_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseArrow_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseBusy.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_MouseBusy_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseBusy_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseCross.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_MouseCross_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseCross_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseHelp.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_MouseHelp_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseHelp_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseLink.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_MouseLink_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseLink_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseMove.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_MouseMove_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseMove_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MousePen.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_MousePen_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MousePen_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseResizeDiagonal1.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_MouseResizeDiagonal1_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseResizeDiagonal1_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseResizeDiagonal2.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_MouseResizeDiagonal2_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseResizeDiagonal2_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseResizeHorizontal.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_MouseResizeHorizontal_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseResizeHorizontal_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseResizeVertical.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_MouseResizeVertical_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseResizeVertical_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseText.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_MouseText_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseText_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseUnavailable.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_MouseUnavailable_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseUnavailable_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseUp.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_MouseUp_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseUp_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseWorking.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_MouseWorking_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseWorking_Open.Font = new Font("" + File_Font + "", 9f);
                // FileReplacer_Imageres, FileReplacer_Shell32 and WindowsTheme use the same trio
                // layout as the mouse entries above.
                Remover_Panel_Appearance_FileReplacer_Imageres.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_FileReplacer_Imageres_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_FileReplacer_Imageres_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_FileReplacer_Shell32.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_FileReplacer_Shell32_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_FileReplacer_Shell32_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_WindowsTheme.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_WindowsTheme_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_WindowsTheme_Open.Font = new Font("" + File_Font + "", 9f);
                // After ActivateVariousCustomizations the companions switch to the _Check suffix.
                // ControlPanelView through TaskbarSize each pair a bold caption with a regular
                // _Check control.
                Remover_Panel_Appearance_ActivateVariousCustomizations.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_ControlPanelView.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_ControlPanelView_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_ModernUIBackground.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_ModernUIBackground_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_ModernUIColor.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_ModernUIColor_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_ModernUIColorHighlight.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_ModernUIColorHighlight_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_ModernUIColorLogin.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_ModernUIColorLogin_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_MouseSensitivity.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_MouseSensitivity_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_OpenFilesClick.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_OpenFilesClick_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_TaskbarPosition.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_TaskbarPosition_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Appearance_TaskbarSize.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Appearance_TaskbarSize_Check.Font = new Font("" + File_Font + "", 9f);
                // The Features panel starts with a regular Remover_Panel_Features_Choices. It then
                // pairs each bold feature caption with a regular _Choices control, from DirectPlay
                // through XPS.
                Remover_Panel_Features_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_DirectPlay.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_DirectPlay_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_HyperV.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_HyperV_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_InternetExplorer.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_InternetExplorer_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_Framework35.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_Framework35_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_Framework45AdvServices.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_Framework45AdvServices_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_Printing_LPR.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_Printing_LPR_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_Printing_LPD.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_Printing_LPD_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_PrintingInternet.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_PrintingInternet_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_PrintingFax.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_PrintingFax_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_RemoteAccessConnection.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_RemoteAccessConnection_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_RemoteDifferentialAPI.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_RemoteDifferentialAPI_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_SimpleTCP.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_SimpleTCP_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_SNMP.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_SNMP_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_SMB1.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_SMB1_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_Telnet.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_Telnet_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_TFTP.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_TFTP_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_TIFF.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_TIFF_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_WindowsDefender.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_WindowsDefender_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_WindowsMediaPlayer.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_WindowsMediaPlayer_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_WindowsMobilePC.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_WindowsMobilePC_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_WindowsPowershell.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_WindowsPowershell_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_WindowsPowershell.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_WindowsPowershell_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_WindowsSearch.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_WindowsSearch_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_Workfolders.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_Workfolders_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Features_XPS.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Features_XPS_Choices.Font = new Font("" + File_Font + "", 9f);
                // The Services panel mirrors that layout. A regular Remover_Panel_Services_Choices
                // comes first, then a bold caption and a regular _Check control for each service,
                // from ActiveX through WWANAutoConfig.
                Remover_Panel_Services_Choices.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_ActiveX.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_ActiveX_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_AppReadiness.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_AppReadiness_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_ApplicationExperience.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_ApplicationExperience_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_BackgroundIntelligentTransferService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_Beep.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_Beep_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_BitLockerDriveEncryptionService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_BlockLevelBackupEngineService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_BlockLevelBackupEngineService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_BluetoothSupportService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_BluetoothSupportService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_BranchCache.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_BranchCache_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_ComEventSystemService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_ComEventSystemService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_ComSystemApplication.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_ComSystemApplication_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_DiagnosticPolicyServices.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_DiagnosticPolicyServices_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_FamilySafety.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_FamilySafety_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_FaxService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_FaxService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_FileHistoryService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_FileHistoryService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_HomeGroupListenerandProvider.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_HomeGroupListenerandProvider_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_HyperVServices.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_HyperVServices_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_InternetConnectionSharing.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_InternetConnectionSharing_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_MicrosoftiSCSIInitiatorService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_NetworkConnectedDevicesAutoSetup.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_OfflineFiles.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_OfflineFiles_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_OptimizeDrives.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_OptimizeDrives_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_PNRPService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_PNRPService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_PrinterSupportServices.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_PrinterSupportServices_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_ProgramCompatibilityAssistantService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_QualityWindowsAudioVideoExperience.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_RemoteAccessManagerServices.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_RemoteAccessManagerServices_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_RemoteDesktopServices.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_RemoteDesktopServices_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_RemoteRegistry.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_RemoteRegistry_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_SecondaryLogon.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_SecondaryLogon_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_SecurityCenter.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_SecurityCenter_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_SensorMonitoringService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_SensorMonitoringService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_SmartCardServices.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_SmartCardServices_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_SNMPServices.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_SNMPServices_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_SSDPDiscovery.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_SSDPDiscovery_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_SSTPService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_SSTPService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_Superfetch.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_Superfetch_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_SystemEventNotificationService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_SystemEventNotificationService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_TelephonyService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_TelephonyService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_TelnetService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_TelnetService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_TouchKeyboardandHandwritingPanelService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_UPnPDeviceHost.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_UPnPDeviceHost_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_VolumeShadowCopy.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_VolumeShadowCopy_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_WindowsConnectNow.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_WindowsConnectNow_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_WindowsBiometricService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_WindowsBiometricService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_WindowsDefenderService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_WindowsDefenderService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_WindowsErrorReportingService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_WindowsErrorReportingService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_WindowsFirewall.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_WindowsFirewall_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_WindowsSearchService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_WindowsSearchService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_WindowsStoreService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_WindowsStoreService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_WindowsTime.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_WindowsTime_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_WindowsUpdate.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_WindowsUpdate_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_WLANAutoConfig.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_WLANAutoConfig_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_WorkFoldersService.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_WorkFoldersService_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Services_WWANAutoConfig.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Services_WWANAutoConfig_Check.Font = new Font("" + File_Font + "", 9f);
                // The System panel's tab control is regular. Drivers, NetFramework35 and Updates
                // each use the bold caption, regular _Text and regular _Open trio.
                Remover_Panel_System_Tab.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Drivers.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Drivers_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Drivers_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_NetFramework35.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_NetFramework35_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_NetFramework35_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Updates.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Updates_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Updates_Open.Font = new Font("" + File_Font + "", 9f);
                // Updates_Tool is a lone bold control with no companions.
                Remover_Panel_System_Updates_Tool.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                // The user folder entries from Contacts through Searches, and the three system
                // folder entries after them, repeat the trio of one bold caption with regular
                // _Text and _Open controls.
                Remover_Panel_System_Tab_UserFolders_Contacts.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Contacts_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_Contacts_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_Desktop.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Desktop_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_Desktop_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_Documents.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Documents_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_Documents_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_Downloads.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Downloads_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_Downloads_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_Favorites.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Favorites_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_Favorites_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_Links.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Links_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_Links_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_Music.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Music_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_Music_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_Pictures.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Pictures_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_Pictures_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_Videos.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Videos_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_Videos_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_SavedGames.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_SavedGames_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_SavedGames_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_Searches.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Searches_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_UserFolders_Searches_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_SystemFolders_IETemp.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Tab_SystemFolders_IETemp_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_SystemFolders_IETemp_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_SystemFolders_LocalTemp.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Tab_SystemFolders_LocalTemp_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_SystemFolders_LocalTemp_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_SystemFolders_WindowsTemp.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Tab_SystemFolders_WindowsTemp_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_SystemFolders_WindowsTemp_Open.Font = new Font("" + File_Font + "", 9f);
                // In the WPI_Methods group, OEMFolder is a trio. OOBE_FileList and
                // OOBE_FileOptions are regular, OOBE_FileAdd is bold, and OOBE_ConTextMenu is
                // raised to 10-point bold.
                Remover_Panel_System_Tab_WPI_Methods_OEMFolder.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Tab_WPI_Methods_OEMFolder_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_WPI_Methods_OEMFolder_Open.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_WPI_Methods_OOBE_FileAdd.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_WPI_Methods_OOBE_ConTextMenu.Font = new Font("" + File_Font + "", 10f, FontStyle.Bold);
                // The RegistryIntegrator Add, Check and Save controls are bold and its _Text
                // control is regular. Its ContextMenu is 10-point bold, like the OOBE one.
                Remover_Panel_System_Tab_RegistryIntegrator_Add.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Tab_RegistryIntegrator_Check.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Tab_RegistryIntegrator_Save.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_System_Tab_RegistryIntegrator_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_System_Tab_RegistryIntegrator_ContextMenu.Font = new Font("" + File_Font + "", 10f, FontStyle.Bold);
                // The Unattended panel opens with Activated_Text at 10-point bold. The remaining
                // captions are 9-point bold, and their companions are 9-point regular.
                Remover_Panel_Unattended_Activated_Text.Font = new Font("" + File_Font + "", 10f, FontStyle.Bold);
                Remover_Panel_Unattended_AcceptEULA.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_ComputerName.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_ComputerName_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Unattended_HideBootImageSelection.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_HideLocalAccount.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_HideOnlineAccount.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_HideWirelessSetup.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_HideNetworkLocation.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_HideNetworkLocation_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Unattended_PowerScheme.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_PowerScheme_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Unattended_ProtectyourPC.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_ProtectyourPC_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Unattended_ScreenResolution.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                // ScreenResolution has four regular companions suffixed _H, _V, _B and _Hz instead
                // of a single _Text or _Check.
                Remover_Panel_Unattended_ScreenResolution_H.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Unattended_ScreenResolution_V.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Unattended_ScreenResolution_B.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Unattended_ScreenResolution_Hz.Font = new Font("" + File_Font + "", 9f);
                // SerialNumber, and later WorkGroup, UserPassword, AdministratorDisplayName and
                // AdministratorPassword, pair a bold caption with a regular _Text control.
                Remover_Panel_Unattended_SerialNumber.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_SerialNumber_Text.Font = new Font("" + File_Font + "", 9f);
                // Language, Keyboard, DPI and the turn-off and cleanup options that follow pair a
                // bold caption with a regular _Check control.
                Remover_Panel_Unattended_Language.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_Language_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Unattended_Keyboard.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_Keyboard_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Unattended_DPI.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_DPI_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Unattended_TurnOffComputerSleep.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_TurnOffComputerSleep_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Unattended_TurnOffDisplay.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_TurnOffDisplay_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Unattended_WinsxsDismCleanup.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_WinsxsDismCleanup_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Unattended_WorkGroup.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_WorkGroup_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Unattended_UserPassword.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_UserPassword_Text.Font = new Font("" + File_Font + "", 9f);
                // AdministratorAccount has no companion, and neither do the two Autologon controls
                // or TurnOffPasswordExpiration further down. UserAccount has two companions, _Text
                // and _Group, both regular.
                Remover_Panel_Unattended_AdministratorAccount.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_AdministratorDisplayName.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_AdministratorDisplayName_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Unattended_AdministratorPassword.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_AdministratorPassword_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Unattended_UserAccount.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_UserAccount_Text.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Unattended_UserAccount_Group.Font = new Font("" + File_Font + "", 9f);
                Remover_Panel_Unattended_Administrator_Autologon.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_User_Autologon.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Unattended_TurnOffPasswordExpiration.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                // Admin_User_Separate is regular and has no caption partner.
                Remover_Panel_Unattended_Admin_User_Separate.Font = new Font("" + File_Font + "", 9f);
                // The Presets options are all single bold controls with no companions.
                Remover_Panel_Presets_AutomaticRemovingProcess.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Presets_ProtectImportantFiles.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Presets_ProtectMetroUIApps.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Presets_ProtectMSOffice.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Presets_ProtectSysprep.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Presets_ProtectVirtualBox.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Presets_WMwarePlayerandWorkstation.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Presets_ProtectWindowsActivationGUI.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);
                Remover_Panel_Presets_ProtectWindowsSearch.Font = new Font("" + File_Font + "", 9f, FontStyle.Bold);

                // The theme file is parsed only after every font and color is set. A malformed
                // Theme.xml therefore throws XmlException from Load with the styling already
                // applied, and the three action controls keep their current text. If the file
                // disappears between the Exists check and this Load, an IO exception is raised
                // instead.
                xmlDocument = new XmlDocument();
                xmlDocument.Load("" + File_Theme + @"\Theme.xml");
                // GetElementsByTagName matches every element named exactly Icons,
                // case-sensitively, at any depth, not just one directly under the root. If there
                // are no matches, the loop body never runs and the three action controls stay as
                // they are.
                xmlNodeList = xmlDocument.GetElementsByTagName("Icons");
                // Matches are visited in document order, and each can change the controls. For
                // example, a first Icons with Text="true" sets bottom-right alignment; a later one
                // with Text="false" then also clears the captions, and the alignment stays in
                // place.
                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    // Only the first attribute of each Icons element is examined, so Text has to
                    // be written first. An element whose first attribute has another name is
                    // skipped, even if Text appears later. Item(0) returns null for an element
                    // with no attributes, so each Icons element is expected to carry at least one.
                    if ((xmlNodeList.Item(i)).Attributes.Item(0).Name == "Text")
                    {
                        // The comparison is ordinal and case-sensitive. "true" takes this branch,
                        // "false" or an empty value takes the next one, and anything else, such as
                        // "True" or "yes", leaves the controls unchanged.
                        if ((xmlNodeList.Item(i)).Attributes.Item(0).InnerText == "true")
                        {
                            // With Text set to true, the captions are kept and aligned to the
                            // bottom-right corner of each of the three controls.
                            Remover_Load.TextAlign = ContentAlignment.BottomRight;
                            Remover_Save.TextAlign = ContentAlignment.BottomRight;
                            Remover_Apply.TextAlign = ContentAlignment.BottomRight;
                        }
                        else if ((xmlNodeList.Item(i)).Attributes.Item(0).InnerText == "false" || (xmlNodeList.Item(i)).Attributes.Item(0).InnerText == "")
                        {
                            // With Text false or empty, the three captions are replaced by empty
                            // strings. Nothing in this method restores them, so a later call with
                            // Text true only changes alignment, and the controls stay without text
                            // until other code sets it.
                            Remover_Load.Text = "";
                            Remover_Save.Text = "";
                            Remover_Apply.Text = "";
                        }
                    }
                }
            }
        }
    }
}
