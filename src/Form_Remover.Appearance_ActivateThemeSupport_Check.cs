/*
 * Keeps the Appearance panel's theme-related controls in step with the theme-support check, and
 * draws that check as an ON or OFF picture. The CheckedChanged handler sets Enabled on one fixed
 * list of controls: true when the check is on, false when it is off. As a result, the whole theme
 * section can be used only while theme support is active. The paint handler reads the image paths
 * from the Options_Folders_ON and Options_Folders_OFF controls at each repaint. Neither handler
 * keeps state of its own; the check's Checked value is their only input besides those paths.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Both branches set Enabled on the same controls in the same order, one to true and one to
        /// false. A control listed in only one branch would keep whatever state it last had after
        /// the check flips back, leaving the section half enabled.
        /// </summary>
        private void Remover_Panel_Appearance_ActivateThemeSupport_Check_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Checked is read from the control itself rather than from the event arguments, so
            // calling this method directly gives the same result as a user's click on the check.
            if (true == this.Remover_Panel_Appearance_ActivateThemeSupport_Check.Checked) {
                // Each row is a triple of the base control plus its _Text and _Open controls,
                // switched together so that no row is left partly enabled. The WinReducerThemePack
                // row comes first.
                this.Remover_Panel_Appearance_WinReducerThemePack.Enabled = true;
                this.Remover_Panel_Appearance_WinReducerThemePack_Text.Enabled = true;
                this.Remover_Panel_Appearance_WinReducerThemePack_Open.Enabled = true;
                // The six Background rows, BackgroundBoot through BackgroundWallpaper, follow as
                // the same kind of triple.
                this.Remover_Panel_Appearance_BackgroundBoot.Enabled = true;
                this.Remover_Panel_Appearance_BackgroundBoot_Text.Enabled = true;
                this.Remover_Panel_Appearance_BackgroundBoot_Open.Enabled = true;
                this.Remover_Panel_Appearance_BackgroundBootWindow.Enabled = true;
                this.Remover_Panel_Appearance_BackgroundBootWindow_Text.Enabled = true;
                this.Remover_Panel_Appearance_BackgroundBootWindow_Open.Enabled = true;
                this.Remover_Panel_Appearance_BackgroundLockscreen.Enabled = true;
                this.Remover_Panel_Appearance_BackgroundLockscreen_Text.Enabled = true;
                this.Remover_Panel_Appearance_BackgroundLockscreen_Open.Enabled = true;
                this.Remover_Panel_Appearance_BackgroundLogo.Enabled = true;
                this.Remover_Panel_Appearance_BackgroundLogo_Text.Enabled = true;
                this.Remover_Panel_Appearance_BackgroundLogo_Open.Enabled = true;
                this.Remover_Panel_Appearance_BackgroundPicturePassword.Enabled = true;
                this.Remover_Panel_Appearance_BackgroundPicturePassword_Text.Enabled = true;
                this.Remover_Panel_Appearance_BackgroundPicturePassword_Open.Enabled = true;
                this.Remover_Panel_Appearance_BackgroundWallpaper.Enabled = true;
                this.Remover_Panel_Appearance_BackgroundWallpaper_Text.Enabled = true;
                this.Remover_Panel_Appearance_BackgroundWallpaper_Open.Enabled = true;
                // Fifteen Mouse rows follow, MouseArrow through MouseWorking, again as triples.
                // MouseText_Text is the _Text member of the MouseText row, not a row of its own.
                this.Remover_Panel_Appearance_MouseArrow.Enabled = true;
                this.Remover_Panel_Appearance_MouseArrow_Text.Enabled = true;
                this.Remover_Panel_Appearance_MouseArrow_Open.Enabled = true;
                this.Remover_Panel_Appearance_MouseBusy.Enabled = true;
                this.Remover_Panel_Appearance_MouseBusy_Text.Enabled = true;
                this.Remover_Panel_Appearance_MouseBusy_Open.Enabled = true;
                this.Remover_Panel_Appearance_MouseCross.Enabled = true;
                this.Remover_Panel_Appearance_MouseCross_Text.Enabled = true;
                this.Remover_Panel_Appearance_MouseCross_Open.Enabled = true;
                this.Remover_Panel_Appearance_MouseHelp.Enabled = true;
                this.Remover_Panel_Appearance_MouseHelp_Text.Enabled = true;
                this.Remover_Panel_Appearance_MouseHelp_Open.Enabled = true;
                this.Remover_Panel_Appearance_MouseLink.Enabled = true;
                this.Remover_Panel_Appearance_MouseLink_Text.Enabled = true;
                this.Remover_Panel_Appearance_MouseLink_Open.Enabled = true;
                this.Remover_Panel_Appearance_MouseMove.Enabled = true;
                this.Remover_Panel_Appearance_MouseMove_Text.Enabled = true;
                this.Remover_Panel_Appearance_MouseMove_Open.Enabled = true;
                this.Remover_Panel_Appearance_MousePen.Enabled = true;
                this.Remover_Panel_Appearance_MousePen_Text.Enabled = true;
                this.Remover_Panel_Appearance_MousePen_Open.Enabled = true;
                // MouseResizeDiagonal1 and MouseResizeDiagonal2 are two separate triples, each
                // with its own _Text and _Open control.
                this.Remover_Panel_Appearance_MouseResizeDiagonal1.Enabled = true;
                this.Remover_Panel_Appearance_MouseResizeDiagonal1_Text.Enabled = true;
                this.Remover_Panel_Appearance_MouseResizeDiagonal1_Open.Enabled = true;
                this.Remover_Panel_Appearance_MouseResizeDiagonal2.Enabled = true;
                this.Remover_Panel_Appearance_MouseResizeDiagonal2_Text.Enabled = true;
                this.Remover_Panel_Appearance_MouseResizeDiagonal2_Open.Enabled = true;
                this.Remover_Panel_Appearance_MouseResizeHorizontal.Enabled = true;
                this.Remover_Panel_Appearance_MouseResizeHorizontal_Text.Enabled = true;
                this.Remover_Panel_Appearance_MouseResizeHorizontal_Open.Enabled = true;
                this.Remover_Panel_Appearance_MouseResizeVertical.Enabled = true;
                this.Remover_Panel_Appearance_MouseResizeVertical_Text.Enabled = true;
                this.Remover_Panel_Appearance_MouseResizeVertical_Open.Enabled = true;
                this.Remover_Panel_Appearance_MouseText.Enabled = true;
                this.Remover_Panel_Appearance_MouseText_Text.Enabled = true;
                this.Remover_Panel_Appearance_MouseText_Open.Enabled = true;
                this.Remover_Panel_Appearance_MouseUnavailable.Enabled = true;
                this.Remover_Panel_Appearance_MouseUnavailable_Text.Enabled = true;
                this.Remover_Panel_Appearance_MouseUnavailable_Open.Enabled = true;
                this.Remover_Panel_Appearance_MouseUp.Enabled = true;
                this.Remover_Panel_Appearance_MouseUp_Text.Enabled = true;
                this.Remover_Panel_Appearance_MouseUp_Open.Enabled = true;
                this.Remover_Panel_Appearance_MouseWorking.Enabled = true;
                this.Remover_Panel_Appearance_MouseWorking_Text.Enabled = true;
                this.Remover_Panel_Appearance_MouseWorking_Open.Enabled = true;
                // The two FileReplacer rows, Imageres and Shell32, are triples as well.
                this.Remover_Panel_Appearance_FileReplacer_Imageres.Enabled = true;
                this.Remover_Panel_Appearance_FileReplacer_Imageres_Text.Enabled = true;
                this.Remover_Panel_Appearance_FileReplacer_Imageres_Open.Enabled = true;
                this.Remover_Panel_Appearance_FileReplacer_Shell32.Enabled = true;
                this.Remover_Panel_Appearance_FileReplacer_Shell32_Text.Enabled = true;
                this.Remover_Panel_Appearance_FileReplacer_Shell32_Open.Enabled = true;
                // The four ModernUI entries break the pattern: each is a pair of the base control
                // and a _Check control, with no _Text or _Open member. Enabling them also lets
                // those checks be toggled again.
                this.Remover_Panel_Appearance_ModernUIBackground.Enabled = true;
                this.Remover_Panel_Appearance_ModernUIBackground_Check.Enabled = true;
                this.Remover_Panel_Appearance_ModernUIColorHighlight.Enabled = true;
                this.Remover_Panel_Appearance_ModernUIColorHighlight_Check.Enabled = true;
                this.Remover_Panel_Appearance_ModernUIColor.Enabled = true;
                this.Remover_Panel_Appearance_ModernUIColor_Check.Enabled = true;
                this.Remover_Panel_Appearance_ModernUIColorLogin.Enabled = true;
                this.Remover_Panel_Appearance_ModernUIColorLogin_Check.Enabled = true;
                // WindowsTheme closes the list. Any control added to the theme section needs a
                // matching line here and another in the false branch below.
                this.Remover_Panel_Appearance_WindowsTheme.Enabled = true;
                this.Remover_Panel_Appearance_WindowsTheme_Text.Enabled = true;
                this.Remover_Panel_Appearance_WindowsTheme_Open.Enabled = true;
            } else if (false == this.Remover_Panel_Appearance_ActivateThemeSupport_Check.Checked) {
                // The theme pack triple is disabled first, mirroring the order above, so the two
                // branches can be compared line by line whenever the list changes.
                this.Remover_Panel_Appearance_WinReducerThemePack.Enabled = false;
                this.Remover_Panel_Appearance_WinReducerThemePack_Text.Enabled = false;
                this.Remover_Panel_Appearance_WinReducerThemePack_Open.Enabled = false;
                // The Background triples are disabled next. A disabled _Open control no longer
                // receives clicks, so none of these rows can be used while theme support is off.
                this.Remover_Panel_Appearance_BackgroundBoot.Enabled = false;
                this.Remover_Panel_Appearance_BackgroundBoot_Text.Enabled = false;
                this.Remover_Panel_Appearance_BackgroundBoot_Open.Enabled = false;
                this.Remover_Panel_Appearance_BackgroundBootWindow.Enabled = false;
                this.Remover_Panel_Appearance_BackgroundBootWindow_Text.Enabled = false;
                this.Remover_Panel_Appearance_BackgroundBootWindow_Open.Enabled = false;
                this.Remover_Panel_Appearance_BackgroundLockscreen.Enabled = false;
                this.Remover_Panel_Appearance_BackgroundLockscreen_Text.Enabled = false;
                this.Remover_Panel_Appearance_BackgroundLockscreen_Open.Enabled = false;
                this.Remover_Panel_Appearance_BackgroundLogo.Enabled = false;
                this.Remover_Panel_Appearance_BackgroundLogo_Text.Enabled = false;
                this.Remover_Panel_Appearance_BackgroundLogo_Open.Enabled = false;
                this.Remover_Panel_Appearance_BackgroundPicturePassword.Enabled = false;
                this.Remover_Panel_Appearance_BackgroundPicturePassword_Text.Enabled = false;
                this.Remover_Panel_Appearance_BackgroundPicturePassword_Open.Enabled = false;
                this.Remover_Panel_Appearance_BackgroundWallpaper.Enabled = false;
                this.Remover_Panel_Appearance_BackgroundWallpaper_Text.Enabled = false;
                this.Remover_Panel_Appearance_BackgroundWallpaper_Open.Enabled = false;
                // All fifteen Mouse triples go off together, in the same order in which they were
                // enabled.
                this.Remover_Panel_Appearance_MouseArrow.Enabled = false;
                this.Remover_Panel_Appearance_MouseArrow_Text.Enabled = false;
                this.Remover_Panel_Appearance_MouseArrow_Open.Enabled = false;
                this.Remover_Panel_Appearance_MouseBusy.Enabled = false;
                this.Remover_Panel_Appearance_MouseBusy_Text.Enabled = false;
                this.Remover_Panel_Appearance_MouseBusy_Open.Enabled = false;
                this.Remover_Panel_Appearance_MouseCross.Enabled = false;
                this.Remover_Panel_Appearance_MouseCross_Text.Enabled = false;
                this.Remover_Panel_Appearance_MouseCross_Open.Enabled = false;
                this.Remover_Panel_Appearance_MouseHelp.Enabled = false;
                this.Remover_Panel_Appearance_MouseHelp_Text.Enabled = false;
                this.Remover_Panel_Appearance_MouseHelp_Open.Enabled = false;
                this.Remover_Panel_Appearance_MouseLink.Enabled = false;
                this.Remover_Panel_Appearance_MouseLink_Text.Enabled = false;
                this.Remover_Panel_Appearance_MouseLink_Open.Enabled = false;
                this.Remover_Panel_Appearance_MouseMove.Enabled = false;
                this.Remover_Panel_Appearance_MouseMove_Text.Enabled = false;
                this.Remover_Panel_Appearance_MouseMove_Open.Enabled = false;
                this.Remover_Panel_Appearance_MousePen.Enabled = false;
                this.Remover_Panel_Appearance_MousePen_Text.Enabled = false;
                this.Remover_Panel_Appearance_MousePen_Open.Enabled = false;
                this.Remover_Panel_Appearance_MouseResizeDiagonal1.Enabled = false;
                this.Remover_Panel_Appearance_MouseResizeDiagonal1_Text.Enabled = false;
                this.Remover_Panel_Appearance_MouseResizeDiagonal1_Open.Enabled = false;
                this.Remover_Panel_Appearance_MouseResizeDiagonal2.Enabled = false;
                this.Remover_Panel_Appearance_MouseResizeDiagonal2_Text.Enabled = false;
                this.Remover_Panel_Appearance_MouseResizeDiagonal2_Open.Enabled = false;
                this.Remover_Panel_Appearance_MouseResizeHorizontal.Enabled = false;
                this.Remover_Panel_Appearance_MouseResizeHorizontal_Text.Enabled = false;
                this.Remover_Panel_Appearance_MouseResizeHorizontal_Open.Enabled = false;
                this.Remover_Panel_Appearance_MouseResizeVertical.Enabled = false;
                this.Remover_Panel_Appearance_MouseResizeVertical_Text.Enabled = false;
                this.Remover_Panel_Appearance_MouseResizeVertical_Open.Enabled = false;
                this.Remover_Panel_Appearance_MouseText.Enabled = false;
                this.Remover_Panel_Appearance_MouseText_Text.Enabled = false;
                this.Remover_Panel_Appearance_MouseText_Open.Enabled = false;
                this.Remover_Panel_Appearance_MouseUnavailable.Enabled = false;
                this.Remover_Panel_Appearance_MouseUnavailable_Text.Enabled = false;
                this.Remover_Panel_Appearance_MouseUnavailable_Open.Enabled = false;
                this.Remover_Panel_Appearance_MouseUp.Enabled = false;
                this.Remover_Panel_Appearance_MouseUp_Text.Enabled = false;
                this.Remover_Panel_Appearance_MouseUp_Open.Enabled = false;
                this.Remover_Panel_Appearance_MouseWorking.Enabled = false;
                this.Remover_Panel_Appearance_MouseWorking_Text.Enabled = false;
                this.Remover_Panel_Appearance_MouseWorking_Open.Enabled = false;
                // The Imageres and Shell32 FileReplacer triples are disabled here.
                this.Remover_Panel_Appearance_FileReplacer_Imageres.Enabled = false;
                this.Remover_Panel_Appearance_FileReplacer_Imageres_Text.Enabled = false;
                this.Remover_Panel_Appearance_FileReplacer_Imageres_Open.Enabled = false;
                this.Remover_Panel_Appearance_FileReplacer_Shell32.Enabled = false;
                this.Remover_Panel_Appearance_FileReplacer_Shell32_Text.Enabled = false;
                this.Remover_Panel_Appearance_FileReplacer_Shell32_Open.Enabled = false;
                // The ModernUI pairs are disabled along with their _Check controls. Their checked
                // state stays as it was but cannot be changed until theme support is turned on
                // again.
                this.Remover_Panel_Appearance_ModernUIBackground.Enabled = false;
                this.Remover_Panel_Appearance_ModernUIBackground_Check.Enabled = false;
                this.Remover_Panel_Appearance_ModernUIColorHighlight.Enabled = false;
                this.Remover_Panel_Appearance_ModernUIColorHighlight_Check.Enabled = false;
                this.Remover_Panel_Appearance_ModernUIColor.Enabled = false;
                this.Remover_Panel_Appearance_ModernUIColor_Check.Enabled = false;
                this.Remover_Panel_Appearance_ModernUIColorLogin.Enabled = false;
                this.Remover_Panel_Appearance_ModernUIColorLogin_Check.Enabled = false;
                // WindowsTheme is the last triple switched off, matching the end of the true
                // branch.
                this.Remover_Panel_Appearance_WindowsTheme.Enabled = false;
                this.Remover_Panel_Appearance_WindowsTheme_Text.Enabled = false;
                this.Remover_Panel_Appearance_WindowsTheme_Open.Enabled = false;
            }
        }

        /// <summary>
        /// Paints the theme-support check as a picture. The ON or OFF path is read from the Text of
        /// Options_Folders_ON or Options_Folders_OFF at each repaint, so a changed path is used at
        /// the next paint.
        /// </summary>
        private void Remover_Panel_Appearance_ActivateThemeSupport_Check_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (true == this.Remover_Panel_Appearance_ActivateThemeSupport_Check.Checked) {
  			    // File.Exists guards the load, so a missing image leaves the control without a
  			    // picture instead of throwing. The using block disposes the image after drawing,
  			    // which frees the file that Image.FromFile keeps open.
  			    if (System.IO.File.Exists("" + this.Options_Folders_ON.Text + ""))
                    using (Image Check_Image = Image.FromFile("" + this.Options_Folders_ON.Text + ""))
        				e.Graphics.DrawImage(Check_Image, 0, 0, 72, 50);
            } else {
                // This branch runs with the check off and draws the OFF image at the top-left
                // corner, scaled to 72 by 50 pixels whatever the image's own size.
                if (!this.Remover_Panel_Appearance_ActivateThemeSupport_Check.Checked)
                    if (System.IO.File.Exists("" + this.Options_Folders_OFF.Text + ""))
                        using (Image Check_Image = Image.FromFile("" + this.Options_Folders_OFF.Text + ""))
        				    e.Graphics.DrawImage(Check_Image, 0, 0, 72, 50);
            }
        }
    }
}
