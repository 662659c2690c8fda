/*
 * Restyles the remover form from the active theme. When a Theme.xml file exists in the theme
 * folder, it gives a long, fixed list of controls a font built from the theme's font family, at
 * sizes and styles set by hand for each control. Headline and navigation controls also get one
 * colour, read from three colour text boxes. Once the fonts and colours are set, it loads the same
 * Theme.xml and reads every Icons element to decide whether the Load, Save and Apply buttons keep
 * their captions aligned to the bottom right or lose them. File_Theme, File_Font and the colour
 * boxes must hold their values before the call. Nothing is reset when the file is absent.
 */
namespace BelraTro
{
    using System.IO;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using System.DirectoryServices.AccountManagement;

    public partial class Form_Remover : Form
    {
        #region CUSTOMIZATION
        /// <summary>
        /// Does nothing unless the theme file exists, so without one every control keeps the font
        /// and colour set in the designer. The work runs in two phases in a fixed order: first the
        /// font and colour assignments, then the XML read of the Icons elements. The XML is loaded
        /// only after every font is set, so a Theme.xml that cannot be parsed still leaves the new
        /// fonts in place. Calling the method again rebuilds every font and re-reads the file, but
        /// captions cleared by an earlier call are not brought back.
        /// </summary>
        private void LauncherText()
        {
            // Holds every element named Icons in the theme file, in document order. It stays null
            // when the file is missing, because it is only filled inside the existence check
            // below.
            XmlNodeList xmlIcons;
            // Created only inside the existence check, so a missing theme never costs an XML
            // parse.
            XmlDocument xmlDoc = null;
            xmlIcons = null;

            // File.Exists returns false rather than throwing for a missing file or an unusable
            // path, so theming is skipped quietly in those cases. The checked path is the theme
            // folder followed by a single backslash and Theme.xml. For a folder value of
            // C:\Themes\Dark, the file tested is C:\Themes\Dark\Theme.xml.
            if (File.Exists(@"" + File_Theme + "\\Theme.xml"))
            {
                // Every font in this method uses the family name in File_Font; only the point size
                // and style vary per control. The Remover control itself gets 10 pt regular. Each
                // assignment builds a separate Font instance, so two controls with the same size
                // and style still hold different objects. To change the family, set File_Font
                // before this call rather than editing individual lines.
                Remover.Font = new Font("" + File_Font + "", 10, FontStyle.Regular);
                // The TakeOwner panel's text is 9 pt regular while its OK button on the next line
                // is 9 pt bold. This split between descriptive text and the control the user acts
                // on recurs through most of the method.
                Remover_Panel_Remover_TakeOwner_Panel_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Remover_TakeOwner_Panel_Text_OK.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);


                // Remover_Load opens the first group that also gets a foreground colour, at 9 pt
                // regular.
                Remover_Load.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                // The colour comes from three text boxes holding red, green and blue as decimal
                // text. Each value is parsed with Convert.ToInt16 and cast to byte, which in the
                // default unchecked context keeps only the low eight bits. So "30", "144", "255"
                // give an opaque 30, 144, 255, while "256" becomes 0 and "-1" becomes 255. Text
                // that is not a number, or that lies outside -32768 to 32767, makes
                // Convert.ToInt16 throw. That exception leaves the method with only the earlier
                // fonts applied.
                Remover_Load.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                // The Clear button gets the same 9 pt regular font as Load but no colour, so it
                // keeps the foreground the designer gave it.
                Remover_Load_Clear.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                // The loaded and saved status control is treated like Load: 9 pt regular plus the
                // theme colour.
                Remover_Loaded_Saved.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                // The three colour boxes are parsed again for every coloured control instead of
                // once. Their text does not change during this method, so every coloured control
                // ends up with exactly the same colour. A new colour typed into the boxes reaches
                // these controls only the next time this method runs.
                Remover_Loaded_Saved.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                // Save and Apply follow Load in font and colour. These three buttons are also the
                // only controls whose caption the Icons section at the end of the method can
                // realign or clear.
                Remover_Save.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Save.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Remover_Apply.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Apply.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));

                // Each Logo_ control is named after a section and gets 7 pt regular, the smallest
                // size this method uses, plus the theme colour. Every Logo_ control from Start to
                // APPLY is handled the same way.
                Logo_Start.Font = new Font("" + File_Font + "", 7, FontStyle.Regular);
                Logo_Start.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Appearance.Font = new Font("" + File_Font + "", 7, FontStyle.Regular);
                Logo_Appearance.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Features.Font = new Font("" + File_Font + "", 7, FontStyle.Regular);
                Logo_Features.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Remover.Font = new Font("" + File_Font + "", 7, FontStyle.Regular);
                Logo_Remover.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Services.Font = new Font("" + File_Font + "", 7, FontStyle.Regular);
                Logo_Services.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_System.Font = new Font("" + File_Font + "", 7, FontStyle.Regular);
                Logo_System.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Unattended.Font = new Font("" + File_Font + "", 7, FontStyle.Regular);
                Logo_Unattended.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Presets.Font = new Font("" + File_Font + "", 7, FontStyle.Regular);
                Logo_Presets.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                // Logo_APPLY differs from its neighbours only in the capitalisation of its name;
                // it gets the same 7 pt regular font and theme colour.
                Logo_APPLY.Font = new Font("" + File_Font + "", 7, FontStyle.Regular);
                Logo_APPLY.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));

                // The _Available companions are larger, at 10 pt regular, and also take the theme
                // colour. No Logo_Start_Available or Logo_APPLY_Available appears in this list, so
                // those two sections only get the 7 pt setting above.
                Logo_Appearance_Available.Font = new Font("" + File_Font + "", 10, FontStyle.Regular);
                Logo_Appearance_Available.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Features_Available.Font = new Font("" + File_Font + "", 10, FontStyle.Regular);
                Logo_Features_Available.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Remover_Available.Font = new Font("" + File_Font + "", 10, FontStyle.Regular);
                Logo_Remover_Available.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Services_Available.Font = new Font("" + File_Font + "", 10, FontStyle.Regular);
                Logo_Services_Available.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_System_Available.Font = new Font("" + File_Font + "", 10, FontStyle.Regular);
                Logo_System_Available.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Unattended_Available.Font = new Font("" + File_Font + "", 10, FontStyle.Regular);
                Logo_Unattended_Available.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Logo_Presets_Available.Font = new Font("" + File_Font + "", 10, FontStyle.Regular);
                Logo_Presets_Available.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                // The Windows edition control gets 10 pt regular but no colour, unlike the
                // _Available controls at the same size just above it.
                Remover_WindowsEdition.Font = new Font("" + File_Font + "", 10, FontStyle.Regular);
                // The Informations header is 9 pt bold and coloured, while Informations_Text two
                // lines down is 9 pt regular with no colour. Most later groups follow this header
                // and body pairing, though they drop the colour.
                Informations.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Informations.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Informations_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                // Remover_Components and its _Text companion are both 10 pt bold and both
                // coloured, breaking the usual bold-header, regular-body rule. Changing one
                // without the other makes them look different.
                Remover_Components.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);
                Remover_Components.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Remover_Components_Text.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);
                Remover_Components_Text.ForeColor = System.Drawing.Color.FromArgb((byte)Convert.ToInt16("" + Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                // The presets database information control is the only one given 8 pt in this
                // method.
                Remover_Panel_Presets_DataBaseInformations.Font = new Font("" + File_Font + "", 8, FontStyle.Regular);

                //System,Appearance,Features,Removal and Disable

                Remover_Panel_Appearance_Tab.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                // From here on, the control named after an option is mostly 9 pt bold, and its
                // _Text, _Open, _Check or _Choices companions are 9 pt regular. None of these
                // panel controls get a colour, so they keep the designer foreground. A control
                // added in the designer gets no theme font until a line for it is added here.
                // ActivateDesktopContextMenu is a bold heading with no companion.
                Remover_Panel_Appearance_ActivateDesktopContextMenu.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_SafeMode.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_SafeMode_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_Hibernate.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_Hibernate_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_Logout.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_Logout_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_Restart.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_Restart_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_Shutdown.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_Shutdown_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_HybridShutdown.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_HybridShutdown_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                // ActivateThemeSupport is another standalone bold heading with no companion, like
                // ActivateDesktopContextMenu at the start of this group.
                Remover_Panel_Appearance_ActivateThemeSupport.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_WinReducerThemePack.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_WinReducerThemePack_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_WinReducerThemePack_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                // Each Background entry has four controls: a 9 pt bold heading, a 9 pt regular
                // _Text, a 9 pt regular _Open, and a _Type at 7 pt regular, the same small size as
                // the Logo_ controls. Only these entries carry a _Type control, so a resize of
                // this group means touching all four lines of each entry.
                Remover_Panel_Appearance_BackgroundBoot.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_BackgroundBoot_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_BackgroundBoot_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_BackgroundBoot_Type.Font = new Font("" + File_Font + "", 7, FontStyle.Regular);
                Remover_Panel_Appearance_BackgroundBootWindow.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_BackgroundBootWindow_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_BackgroundBootWindow_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_BackgroundBootWindow_Type.Font = new Font("" + File_Font + "", 7, FontStyle.Regular);
                Remover_Panel_Appearance_BackgroundLockscreen.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_BackgroundLockscreen_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_BackgroundLockscreen_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_BackgroundLockscreen_Type.Font = new Font("" + File_Font + "", 7, FontStyle.Regular);
                Remover_Panel_Appearance_BackgroundLogo.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_BackgroundLogo_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_BackgroundLogo_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_BackgroundLogo_Type.Font = new Font("" + File_Font + "", 7, FontStyle.Regular);
                Remover_Panel_Appearance_BackgroundPicturePassword.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_BackgroundPicturePassword_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_BackgroundPicturePassword_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_BackgroundPicturePassword_Type.Font = new Font("" + File_Font + "", 7, FontStyle.Regular);
                Remover_Panel_Appearance_BackgroundWallpaper.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_BackgroundWallpaper_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_BackgroundWallpaper_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_BackgroundWallpaper_Type.Font = new Font("" + File_Font + "", 7, FontStyle.Regular);
                // The fifteen mouse cursor entries, from MouseArrow through MouseWorking, each use
                // three controls: a bold heading, a regular _Text and a regular _Open, with no
                // _Type.
                Remover_Panel_Appearance_MouseArrow.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_MouseArrow_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseArrow_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseBusy.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_MouseBusy_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseBusy_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseCross.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_MouseCross_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseCross_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseHelp.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_MouseHelp_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseHelp_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseLink.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_MouseLink_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseLink_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseMove.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_MouseMove_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseMove_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MousePen.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_MousePen_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MousePen_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseResizeDiagonal1.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_MouseResizeDiagonal1_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseResizeDiagonal1_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseResizeDiagonal2.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_MouseResizeDiagonal2_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseResizeDiagonal2_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseResizeHorizontal.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_MouseResizeHorizontal_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseResizeHorizontal_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseResizeVertical.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_MouseResizeVertical_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseResizeVertical_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                // MouseText's companion is named MouseText_Text. Despite the repeated word, it
                // takes the regular companion style, while MouseText itself stays bold.
                Remover_Panel_Appearance_MouseText.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_MouseText_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseText_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseUnavailable.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_MouseUnavailable_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseUnavailable_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseUp.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_MouseUp_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseUp_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseWorking.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_MouseWorking_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_MouseWorking_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                // The FileReplacer entries for Imageres and Shell32 use the same heading, _Text
                // and _Open triple as the cursor entries, all at 9 pt.
                Remover_Panel_Appearance_FileReplacer_Imageres.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_FileReplacer_Imageres_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_FileReplacer_Imageres_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_FileReplacer_Shell32.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_FileReplacer_Shell32_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_FileReplacer_Shell32_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                // WindowsTheme closes the file-picking part of the Appearance group with the same
                // three-control layout.
                Remover_Panel_Appearance_WindowsTheme.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_WindowsTheme_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Appearance_WindowsTheme_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                // ActivateVariousCustomizations is a standalone bold heading. After it, the
                // companions change from _Text and _Open pairs to single _Check controls.
                Remover_Panel_Appearance_ActivateVariousCustomizations.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);

                // Each customization from ControlPanelView to TaskbarSize pairs a 9 pt bold name
                // with a 9 pt regular _Check control. Both lines of a pair must change together to
                // keep the layout consistent.
                Remover_Panel_Appearance_ControlPanelView.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_ControlPanelView_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Appearance_ModernUIBackground.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_ModernUIBackground_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Appearance_ModernUIColor.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_ModernUIColor_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Appearance_ModernUIColorHighlight.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_ModernUIColorHighlight_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Appearance_ModernUIColorLogin.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_ModernUIColorLogin_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Appearance_MouseSensitivity.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_MouseSensitivity_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Appearance_OpenFilesClick.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_OpenFilesClick_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Appearance_TaskbarPosition.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_TaskbarPosition_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Appearance_TaskbarSize.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Appearance_TaskbarSize_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);




                // Remover_Panel_Features_Choices has no bold partner and is set to 9 pt regular.
                // Each feature below then pairs a bold name with a regular _Choices control.
                Remover_Panel_Features_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_DirectPlay.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_DirectPlay_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_HyperV.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_HyperV_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_InternetExplorer.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_InternetExplorer_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                // Framework35 here belongs to the Features panel and is separate from
                // Remover_Panel_System_NetFramework35 in the System group, so each needs its own
                // font lines.
                Remover_Panel_Features_Framework35.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_Framework35_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_Framework45AdvServices.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_Framework45AdvServices_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                // LPR and LPD are two separate features whose names share the Printing_ prefix.
                // Each still has its own bold name and regular _Choices line.
                Remover_Panel_Features_Printing_LPR.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_Printing_LPR_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_Printing_LPD.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_Printing_LPD_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_PrintingInternet.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_PrintingInternet_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_PrintingFax.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_PrintingFax_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_RemoteAccessConnection.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_RemoteAccessConnection_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_RemoteDifferentialAPI.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_RemoteDifferentialAPI_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_SimpleTCP.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_SimpleTCP_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_SNMP.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_SNMP_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_SMB1.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_SMB1_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_Telnet.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_Telnet_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_TFTP.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_TFTP_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_TIFF.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_TIFF_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                // WindowsDefender in Features and WindowsDefenderService in Services are different
                // controls. Restyling one leaves the other unchanged.
                Remover_Panel_Features_WindowsDefender.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_WindowsDefender_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_WindowsMediaPlayer.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_WindowsMediaPlayer_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_WindowsMobilePC.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_WindowsMobilePC_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_WindowsPowershell.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_WindowsPowershell_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_WindowsSearch.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_WindowsSearch_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_Workfolders.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_Workfolders_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Features_XPS.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Features_XPS_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);




                // Remover_Panel_Services_Choices gets 9 pt regular with no bold partner, like the
                // Features opener. Every service below pairs a bold name with a regular _Check
                // control.
                Remover_Panel_Services_Choices.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_ActiveX.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_ActiveX_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_AppReadiness.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_AppReadiness_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_ApplicationExperience.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_ApplicationExperience_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_BackgroundIntelligentTransferService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_Beep.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_Beep_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_BitLockerDriveEncryptionService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_BlockLevelBackupEngineService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_BlockLevelBackupEngineService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_BluetoothSupportService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_BluetoothSupportService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_BranchCache.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_BranchCache_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_ComEventSystemService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_ComEventSystemService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_ComSystemApplication.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_ComSystemApplication_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_DiagnosticPolicyServices.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_DiagnosticPolicyServices_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_FamilySafety.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_FamilySafety_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_FaxService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_FaxService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_FileHistoryService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_FileHistoryService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_HomeGroupListenerandProvider.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_HomeGroupListenerandProvider_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                // HyperVServices is separate from the Features panel's HyperV entry; both appear
                // in this method and both must be kept if either panel changes.
                Remover_Panel_Services_HyperVServices.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_HyperVServices_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_InternetConnectionSharing.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_InternetConnectionSharing_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_MicrosoftiSCSIInitiatorService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_NetworkConnectedDevicesAutoSetup.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_OfflineFiles.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_OfflineFiles_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_OptimizeDrives.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_OptimizeDrives_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_PNRPService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_PNRPService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_PrinterSupportServices.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_PrinterSupportServices_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_ProgramCompatibilityAssistantService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_QualityWindowsAudioVideoExperience.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_RemoteAccessManagerServices.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_RemoteAccessManagerServices_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_RemoteDesktopServices.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_RemoteDesktopServices_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_RemoteRegistry.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_RemoteRegistry_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_SecondaryLogon.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_SecondaryLogon_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_SecurityCenter.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_SecurityCenter_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_SensorMonitoringService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_SensorMonitoringService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_SmartCardServices.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_SmartCardServices_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_SNMPServices.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_SNMPServices_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_SSDPDiscovery.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_SSDPDiscovery_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_SSTPService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_SSTPService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_Superfetch.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_Superfetch_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_SystemEventNotificationService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_SystemEventNotificationService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_TelephonyService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_TelephonyService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_TelnetService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_TelnetService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_TouchKeyboardandHandwritingPanelService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_UPnPDeviceHost.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_UPnPDeviceHost_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_VolumeShadowCopy.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_VolumeShadowCopy_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_WindowsConnectNow.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_WindowsConnectNow_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_WindowsBiometricService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_WindowsBiometricService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_WindowsDefenderService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_WindowsDefenderService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_WindowsErrorReportingService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_WindowsErrorReportingService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_WindowsFirewall.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_WindowsFirewall_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                // WindowsSearchService follows the service pattern. It is distinct from both
                // Features_WindowsSearch and the ProtectWindowsSearch preset near the end of the
                // method.
                Remover_Panel_Services_WindowsSearchService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_WindowsSearchService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_WindowsStoreService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_WindowsStoreService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_WindowsTime.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_WindowsTime_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_WindowsUpdate.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_WindowsUpdate_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_WLANAutoConfig.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_WLANAutoConfig_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_WorkFoldersService.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_WorkFoldersService_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Services_WWANAutoConfig.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Services_WWANAutoConfig_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);




                // The System tab control gets 9 pt regular. The entries after it return to the
                // heading, _Text and _Open triple used in Appearance.
                Remover_Panel_System_Tab.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                // Drivers, NetFramework35 and Updates each use a bold heading plus regular _Text
                // and _Open controls.
                Remover_Panel_System_Drivers.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Drivers_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Drivers_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_System_NetFramework35.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_NetFramework35_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_NetFramework35_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_System_Updates.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Updates_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Updates_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                // Updates_Tool is bold with no companion, even though it comes right after the
                // Updates _Open control.
                Remover_Panel_System_Updates_Tool.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);

                // Eleven user folder entries, from Contacts through Searches, each use a bold
                // heading plus regular _Text and _Open controls.
                Remover_Panel_System_Tab_UserFolders_Contacts.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Contacts_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Tab_UserFolders_Contacts_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_System_Tab_UserFolders_Desktop.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Desktop_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Tab_UserFolders_Desktop_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_System_Tab_UserFolders_Documents.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Documents_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Tab_UserFolders_Documents_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_System_Tab_UserFolders_Downloads.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Downloads_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Tab_UserFolders_Downloads_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_System_Tab_UserFolders_Favorites.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Favorites_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Tab_UserFolders_Favorites_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_System_Tab_UserFolders_Links.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Links_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Tab_UserFolders_Links_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_System_Tab_UserFolders_Music.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Music_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Tab_UserFolders_Music_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_System_Tab_UserFolders_Pictures.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Pictures_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Tab_UserFolders_Pictures_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_System_Tab_UserFolders_Videos.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Videos_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Tab_UserFolders_Videos_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_System_Tab_UserFolders_SavedGames.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_SavedGames_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Tab_UserFolders_SavedGames_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_System_Tab_UserFolders_Searches.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Tab_UserFolders_Searches_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Tab_UserFolders_Searches_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                // The three system folder entries, IETemp, LocalTemp and WindowsTemp, repeat the
                // same three-control layout.
                Remover_Panel_System_Tab_SystemFolders_IETemp.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Tab_SystemFolders_IETemp_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Tab_SystemFolders_IETemp_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_System_Tab_SystemFolders_LocalTemp.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Tab_SystemFolders_LocalTemp_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Tab_SystemFolders_LocalTemp_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_System_Tab_SystemFolders_WindowsTemp.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Tab_SystemFolders_WindowsTemp_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Tab_SystemFolders_WindowsTemp_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                // OEMFolder under the WPI methods keeps the heading, _Text and _Open triple.
                Remover_Panel_System_Tab_WPI_Methods_OEMFolder.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Tab_WPI_Methods_OEMFolder_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Tab_WPI_Methods_OEMFolder_Open.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                // The OOBE controls break the triple. FileList and FileOptions are regular,
                // FileAdd is bold, and ConTextMenu is 10 pt bold. That makes it one of only two 10
                // pt bold context-menu controls here, the other being the RegistryIntegrator one a
                // few lines below.
                Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Tab_WPI_Methods_OOBE_FileAdd.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Tab_WPI_Methods_OOBE_ConTextMenu.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);

                // In the RegistryIntegrator group, Add, Check and Save are all bold and only _Text
                // is regular. So a _Check control is bold here even though _Check companions are
                // regular everywhere else. The style is set line by line, not from the name's
                // suffix.
                Remover_Panel_System_Tab_RegistryIntegrator_Add.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Tab_RegistryIntegrator_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Tab_RegistryIntegrator_Save.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_System_Tab_RegistryIntegrator_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_System_Tab_RegistryIntegrator_ContextMenu.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);


                //UNATTENDED
                Remover_Panel_Unattended_Activated_Text.Font = new Font("" + File_Font + "", 10, FontStyle.Bold);

                // Several unattended options, such as AcceptEULA and the Hide entries up to
                // HideWirelessSetup, are single bold controls with no companion.
                Remover_Panel_Unattended_AcceptEULA.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);

                // ComputerName pairs a bold heading with a regular _Text control.
                Remover_Panel_Unattended_ComputerName.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_ComputerName_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Unattended_HideBootImageSelection.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);

                Remover_Panel_Unattended_HideLocalAccount.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);

                Remover_Panel_Unattended_HideOnlineAccount.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);

                Remover_Panel_Unattended_HideWirelessSetup.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);

                // HideNetworkLocation is the only Hide entry with a companion, a regular _Check
                // control.
                Remover_Panel_Unattended_HideNetworkLocation.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_HideNetworkLocation_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Unattended_PowerScheme.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_PowerScheme_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Unattended_ProtectyourPC.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_ProtectyourPC_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                // ScreenResolution has one bold heading and four regular companions: _H, _V, _B
                // and _Hz. All four need matching lines so they keep the same size.
                Remover_Panel_Unattended_ScreenResolution.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_ScreenResolution_H.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Unattended_ScreenResolution_V.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Unattended_ScreenResolution_B.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Unattended_ScreenResolution_Hz.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                // SerialNumber is a heading and _Text pair, and ActivateAutoActivation after it is
                // a bold control on its own.
                Remover_Panel_Unattended_SerialNumber.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_SerialNumber_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Unattended_ActivateAutoActivation.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);

                // Language, Keyboard, DPI, the two TimeZone entries and the three TurnOff entries
                // each pair a bold heading with a regular _Check.
                Remover_Panel_Unattended_Language.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_Language_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Unattended_Keyboard.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_Keyboard_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Unattended_DPI.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_DPI_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Unattended_TimeZone.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_TimeZone_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                // The TimeZoneDisabelAutoDaylight names are used here exactly as the form's fields
                // are declared. Any rename must change both the declaration and these two lines.
                Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Unattended_TurnOffComputerSleep.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_TurnOffComputerSleep_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Unattended_TurnOffDisplay.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_TurnOffDisplay_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Unattended_TurnOffHDD.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_TurnOffHDD_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                // WinsxsDismCleanup and WinsxsDismCleanup_ResetBase are two separate heading and
                // _Check pairs, each with its own lines.
                Remover_Panel_Unattended_WinsxsDismCleanup.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_WinsxsDismCleanup_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Unattended_WorkGroup.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_WorkGroup_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                // UserPassword pairs a bold heading with a regular _Text control.
                Remover_Panel_Unattended_UserPassword.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_UserPassword_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                // AdministratorAccount is a bold control with no companion. It is followed by the
                // DisplayName and Password pairs, each a bold heading with a regular _Text.
                Remover_Panel_Unattended_AdministratorAccount.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_AdministratorDisplayName.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_AdministratorDisplayName_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                Remover_Panel_Unattended_AdministratorPassword.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_AdministratorPassword_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                // UserAccount has two regular companions, _Text and _Group, both at 9 pt.
                Remover_Panel_Unattended_UserAccount.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_UserAccount_Text.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Unattended_UserAccount_Group.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);


                // The two Autologon controls and TurnOffPasswordExpiration are bold toggles with
                // no companion.
                Remover_Panel_Unattended_Administrator_Autologon.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Unattended_User_Autologon.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);

                Remover_Panel_Unattended_TurnOffPasswordExpiration.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);

                // Admin_User_Separate is set to 9 pt regular and has no bold partner.
                Remover_Panel_Unattended_Admin_User_Separate.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);


                // The three eDrive controls, eDrive, Provisionning and TCG, are all 9 pt bold with
                // no regular companions.
                Remover_Panel_Unattended_eDrive.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);

                Remover_Panel_Unattended_eDrive_Provisionning.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);

                Remover_Panel_Unattended_eDrive_TCG.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);

                // PRESETS

                Remover_Panel_Presets_AutomaticRemovingProcess.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                // AutomaticRemovingProcess is the bold heading set just above. Its ISO and EXPERT
                // companions are 9 pt regular.
                Remover_Panel_Presets_AutomaticRemovingProcess_ISO.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);
                Remover_Panel_Presets_AutomaticRemovingProcess_EXPERT.Font = new Font("" + File_Font + "", 9, FontStyle.Regular);

                // Each Protect preset is a bold control with no companion.
                // WMwarePlayerandWorkstation lacks the Protect prefix but gets the same 9 pt bold
                // setting.
                Remover_Panel_Presets_ProtectImportantFiles.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);

                Remover_Panel_Presets_ProtectMetroUIApps.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Presets_ProtectMSOffice.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Presets_ProtectMSAccount.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);

                Remover_Panel_Presets_ProtectSysprep.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);

                Remover_Panel_Presets_ProtectVirtualBox.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Presets_WMwarePlayerandWorkstation.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);

                Remover_Panel_Presets_ProtectWindowsActivationGUI.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Presets_ProtectWindowsMediaCenter.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Presets_ProtectWindowsMediaPlayer.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Presets_ProtectWindowsSearch.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);
                Remover_Panel_Presets_ProtectWindowsUpdate.Font = new Font("" + File_Font + "", 9, FontStyle.Bold);


                // Second phase: the theme file is now parsed in full. Earlier the file was only
                // tested for existence. If the XML is malformed, Load throws an XmlException,
                // which leaves the method after every font is set and before any Icons element is
                // read.
                xmlDoc = new XmlDocument();
                xmlDoc.Load(@"" + File_Theme + "\\Theme.xml");
                // GetElementsByTagName matches elements named exactly Icons, case-sensitively and
                // at any depth, in document order. With no match, the count is zero, the loop
                // never runs, and the three buttons keep their captions and alignment.
                xmlIcons = xmlDoc.GetElementsByTagName("Icons");
                // Icons elements are applied one after another, so their effects add up. A "true"
                // element followed by a "false" one leaves the captions empty and aligned bottom
                // right, because the "true" branch never restores text.
                for (int i = 0; i < xmlIcons.Count; i++)
                {

                    // Only the first attribute is checked, by position. An element written with
                    // another attribute before Text is therefore ignored. Each Icons element is
                    // expected to carry at least one attribute: with none, Attributes.Item(0)
                    // yields null and reading Name from it throws NullReferenceException.
                    if (xmlIcons.Item(i).Attributes.Item(0).Name == "Text")
                    {
                        // The comparison is ordinal and case-sensitive. Values such as "True" or
                        // "1" match neither branch and leave all three buttons untouched.
                        if (xmlIcons.Item(i).Attributes.Item(0).InnerText == "true")
                        {
                            // Only the caption position changes here. The Text property is left as
                            // it is, so a caption cleared by an earlier Icons element or an
                            // earlier call stays empty.
                            Remover_Load.TextAlign = ContentAlignment.BottomRight;
                            Remover_Save.TextAlign = ContentAlignment.BottomRight;
                            Remover_Apply.TextAlign = ContentAlignment.BottomRight;
                        }
                        else if (xmlIcons.Item(i).Attributes.Item(0).InnerText == "false" || xmlIcons.Item(i).Attributes.Item(0).InnerText == "")
                        {
                            // Reached for a Text value of "false" or an explicitly empty one. It
                            // blanks all three captions at once and leaves their alignment as it
                            // was. Nothing in this method puts the captions back, so the buttons
                            // stay without text until other code sets it again.
                            Remover_Load.Text = ""; Remover_Save.Text = ""; Remover_Apply.Text = "";
                        }
                    }
                }
            }

        }
        //CUSTOMIZE END










        #endregion CUSTOMIZE
    }
}
