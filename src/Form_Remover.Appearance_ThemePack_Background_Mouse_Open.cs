/*
 * Lets the user choose appearance files (a packed theme, boot and logon images, wallpaper and
 * cursor files) and stores each chosen path as the text of a matching text box on the form.
 * Picking a .wr8 pack puts its path in the shared BGW field and starts the bGW_ThemePack
 * background worker. Its DoWork handler empties the ThemePack folder under Folder_Apps, unpacks
 * the archive there with 7z.exe and resets BGW. RunWorkerCompleted then shows Preview.jpg and
 * fills each text box whose expected file name appeared in the unpacked folder. The other handlers
 * either open a file dialog with a fixed filter and copy the chosen path into one text box, or
 * show a message with the expected image format.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.DirectoryServices;


namespace BelraTro
{
    public partial class Form_Remover : Form
    {
         #region ====================Appearance
        /// <summary>
        /// The IsBusy test comes first in the &amp;&amp; so the dialog is not shown at all while an
        /// extraction is still running. Calling RunWorkerAsync on a busy BackgroundWorker throws
        /// InvalidOperationException. The dialog opens in the THEMES folder under Folder_Integrate
        /// and lists only .wr8 files.
        /// </summary>
        private void Remover_Panel_Appearance_WinReducerThemePack_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog;
            FileDialog = new OpenFileDialog();
            // Adding the empty strings leaves the text unchanged, so the result is just
            // Folder_Integrate followed by \THEMES.
            FileDialog.InitialDirectory = @"" + Folder_Integrate + "\\THEMES";
            FileDialog.Filter = "Theme Pack|*.wr8";
            if (!bGW_ThemePack.IsBusy && FileDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_WinReducerThemePack_Text.Text = @"" + FileDialog.FileName + "";
                // BGW must be set before RunWorkerAsync because DoWork reads it on the worker
                // thread. The handler passes no argument object, so this field is the only way the
                // chosen path reaches the worker.
                BGW = @"" + Remover_Panel_Appearance_WinReducerThemePack_Text.Text + "";
                bGW_ThemePack.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, so it touches no controls and only reads BGW and
        /// Folder_Apps. Each step blocks this thread until it is done. RunWorkerCompleted fires
        /// only after this method returns, so the extracted files are complete by the time they are
        /// read.
        /// </summary>
        private void bGW_ThemePack_DoWork(object sender, DoWorkEventArgs e)
        {
            Process sevenZipProcess = null;
            // The old ThemePack folder is removed before extracting so that files from an earlier
            // pack cannot remain and be picked up by the completion handler.
            if (Directory.Exists(@"" + Folder_Apps + "\\ThemePack"))
            {
                // The delete is recursive. Any exception thrown here ends DoWork early, and
                // BackgroundWorker passes it to RunWorkerCompleted in e.Error instead of letting
                // it reach the UI thread.
                Directory.Delete(@"" + Folder_Apps + "\\ThemePack", true);
            }

            // If the chosen archive no longer exists, extraction is skipped. The folder was
            // already deleted, so the completion handler then finds no files and changes no text
            // box.
            if (File.Exists(@"" + BGW +""))
            {
                sevenZipProcess = new Process();
                sevenZipProcess = new System.Diagnostics.Process();
                sevenZipProcess.StartInfo.FileName = @"" + Folder_Apps + "\\7z.exe";
                // UseShellExecute must be false for CreateNoWindow to take effect. 7z.exe then
                // starts directly, with no console window shown.
                sevenZipProcess.StartInfo.UseShellExecute = false;
                sevenZipProcess.StartInfo.CreateNoWindow = true;
                // Worked example: with BGW = C:\T\dark.wr8 and Folder_Apps = C:\A, the arguments
                // are x "C:\T\dark.wr8" -o"C:\A\ThemePack" -r. The x command keeps the folder
                // paths stored in the archive, which is what puts cursor files under
                // ThemePack\Cursors. The -o switch takes its path with no space after it.
                sevenZipProcess.StartInfo.Arguments = @"x """ + BGW + "\" -o\"" + Folder_Apps + @"\ThemePack"" -r";
                sevenZipProcess.Start();
                // Waits for 7-Zip to finish on the worker thread, so the UI stays responsive. The
                // exit code is not read, so a failed extraction shows up only as files missing
                // later.
                sevenZipProcess.WaitForExit();
                sevenZipProcess.Close();
            }
            // BGW is reset to "0" after every run, whether or not extraction took place. It holds
            // the chosen path only between the click and the end of DoWork.
            BGW = @"0";
        }

        /// <summary>
        /// Runs on the UI thread once DoWork ends, and maps fixed file names in
        /// Folder_Apps\ThemePack to text boxes. A box is written only when its file exists, so
        /// boxes for assets the pack lacks keep whatever path they held before.
        /// </summary>
        private void bGW_ThemePack_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (File.Exists(@""+Folder_Apps+"\\ThemePack\\Preview.jpg"))
            {
                FileStream Stream;
                // The image is read through a FileStream rather than loaded straight from the file
                // path.
                Stream = new FileStream( @"" + Folder_Apps + "\\ThemePack\\Preview.jpg", FileMode.Open, FileAccess.Read);
                using (Image Loaded = Image.FromStream(Stream))
                {
                    // An Image created from a stream needs that stream to stay open for the
                    // image's lifetime. Copying it into a new Bitmap and disposing the original
                    // lets the stream be closed. Preview.jpg is then not held open when the next
                    // extraction deletes the folder.
                    Remover_Panel_Appearance_WinReducerThemePack_Preview.Image = new Bitmap(Loaded);
                }
                Stream.Close(); // make sure to close the stream to avoid locking files.
                Remover_Panel_Appearance_WinReducerThemePack_Preview.BackgroundImageLayout = ImageLayout.Zoom;
            }

            

            // Only the exact name Theme.theme is recognised. A .theme file with any other name in
            // the pack leaves the Windows theme box unchanged.
            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Theme.theme"))
            {
                Remover_Panel_Appearance_WindowsTheme_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Theme.theme";
            }

            // Each background asset is matched by one fixed name and extension. For example, a
            // pack holding Wallpaper.png instead of Wallpaper.jpg would leave the wallpaper box
            // unchanged, because only Wallpaper.jpg is checked.
            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Boot.bmp"))
            {
                Remover_Panel_Appearance_BackgroundBoot_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Boot.bmp";
            }

            // Bootw.bmp and Boot.bmp are separate names feeding two separate boxes. A pack can
            // supply either one without the other.
            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Bootw.bmp"))
            {
                Remover_Panel_Appearance_BackgroundBootWindow_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Bootw.bmp";
            }

            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Lockscreen.png"))
            {
                Remover_Panel_Appearance_BackgroundLockscreen_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Lockscreen.png";
            }

            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Logo.bmp"))
            {
                Remover_Panel_Appearance_BackgroundLogo_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Logo.bmp";
            }

            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\PicturePassword.png"))
            {
                Remover_Panel_Appearance_BackgroundPicturePassword_Text.Text = @"" + Folder_Apps + "\\ThemePack\\PicturePassword.png";
            }

            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Wallpaper.jpg"))
            {
                Remover_Panel_Appearance_BackgroundWallpaper_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Wallpaper.jpg";
            }

            // Each cursor block follows the same pattern. The outer test passes if a .cur or an
            // .ani of that name exists in ThemePack\Cursors, and the inner tests write the path.
            // The .ani test runs second, so when both files exist the .ani path overwrites the
            // .cur path. Example: with arrow.cur and arrow.ani both present, the box ends as
            // ...\Cursors\arrow.ani.
            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\arrow.cur") || File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\arrow.ani"))
            {
                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\arrow.cur")) 
                {
                    Remover_Panel_Appearance_MouseArrow_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\arrow.cur";
                }

                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\arrow.ani"))
                {
                    Remover_Panel_Appearance_MouseArrow_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\arrow.ani";
                }
            }

            // Same .cur-then-.ani order as the arrow block: busy.ani wins if both busy files are
            // present.
            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\busy.cur") || File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\busy.ani"))
            {
                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\busy.cur"))
                {
                    Remover_Panel_Appearance_MouseBusy_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\busy.cur";
                }

                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\busy.ani"))
                {
                    Remover_Panel_Appearance_MouseBusy_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\busy.ani";
                }
            }

            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\cross.cur") || File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\cross.ani"))
            {
                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\cross.cur"))
                {
                    Remover_Panel_Appearance_MouseCross_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\cross.cur";
                }

                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\cross.ani"))
                {
                    Remover_Panel_Appearance_MouseCross_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\cross.ani";
                }
            }
            // The help cursor follows the same rule. If neither help.cur nor help.ani exists, the
            // help box keeps its earlier value.
            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\help.cur") || File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\help.ani"))
            {
                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\help.cur"))
                {
                    Remover_Panel_Appearance_MouseHelp_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\help.cur";
                }

                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\help.ani"))
                {
                    Remover_Panel_Appearance_MouseHelp_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\help.ani";
                }
            }

            // Each cursor block looks up its files independently. A pack may supply any subset of
            // cursors, and only those boxes change.
            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\link.cur") || File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\link.ani"))
            {
                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\link.cur"))
                {
                    Remover_Panel_Appearance_MouseLink_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\link.cur";
                }

                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\link.ani"))
                {
                    Remover_Panel_Appearance_MouseLink_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\link.ani";
                }
            }

            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\move.cur") || File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\move.ani"))
            {
                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\move.cur"))
                {
                    Remover_Panel_Appearance_MouseMove_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\move.cur";
                }

                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\move.ani"))
                {
                    Remover_Panel_Appearance_MouseMove_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\move.ani";
                }
            }

            // The pen cursor follows the same rule; pen.ani takes precedence over pen.cur.
            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\pen.cur") || File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\pen.ani"))
            {
                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\pen.cur"))
                {
                    Remover_Panel_Appearance_MousePen_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\pen.cur";
                }

                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\pen.ani"))
                {
                    Remover_Panel_Appearance_MousePen_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\pen.ani";
                }
            }

            // The archive names use the suffixes _01 and _02, while the boxes are named Diagonal1
            // and Diagonal2. This block feeds the first box from resize_diagonal_01.
            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_01.cur") || File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_01.ani"))
            {
                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_01.cur"))
                {
                    Remover_Panel_Appearance_MouseResizeDiagonal1_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_01.cur";
                }

                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_01.ani"))
                {
                    Remover_Panel_Appearance_MouseResizeDiagonal1_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_01.ani";
                }
            }

            // resize_diagonal_02 feeds the second diagonal box. Swapping the suffixes in a pack
            // swaps which box gets which cursor.
            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_02.cur") || File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_02.ani"))
            {
                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_02.cur"))
                {
                    Remover_Panel_Appearance_MouseResizeDiagonal2_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_02.cur";
                }

                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_02.ani"))
                {
                    Remover_Panel_Appearance_MouseResizeDiagonal2_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_02.ani";
                }
            }

            // The horizontal resize cursor is matched by the name resize_horizontal, with the
            // usual .ani-over-.cur order.
            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_horizontal.cur") || File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_horizontal.ani"))
            {
                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_horizontal.cur"))
                {
                    Remover_Panel_Appearance_MouseResizeHorizontal_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_horizontal.cur";
                }

                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_horizontal.ani"))
                {
                    Remover_Panel_Appearance_MouseResizeHorizontal_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_horizontal.ani";
                }
            }

            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_vertical.cur") || File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_vertical.ani"))
            {
                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_vertical.cur"))
                {
                    Remover_Panel_Appearance_MouseResizeVertical_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_vertical.cur";
                }

                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_vertical.ani"))
                {
                    Remover_Panel_Appearance_MouseResizeVertical_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\resize_vertical.ani";
                }
            }

            // The text cursor, like the other cursors, uses the lowercase name text.cur or
            // text.ani.
            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\text.cur") || File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\text.ani"))
            {
                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\text.cur"))
                {
                    Remover_Panel_Appearance_MouseText_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\text.cur";
                }

                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\text.ani"))
                {
                    Remover_Panel_Appearance_MouseText_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\text.ani";
                }
            }

            // The unavailable cursor follows the same rule, with unavailable.ani winning over
            // unavailable.cur.
            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\unavailable.cur") || File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\unavailable.ani"))
            {
                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\unavailable.cur"))
                {
                    Remover_Panel_Appearance_MouseUnavailable_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\unavailable.cur";
                }

                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\unavailable.ani"))
                {
                    Remover_Panel_Appearance_MouseUnavailable_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\unavailable.ani";
                }
            }

            // The up cursor is matched by up.cur or up.ani.
            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\up.cur") || File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\up.ani"))
            {
                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\up.cur"))
                {
                    Remover_Panel_Appearance_MouseUp_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\up.cur";
                }

                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\up.ani"))
                {
                    Remover_Panel_Appearance_MouseUp_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\up.ani";
                }
            }

            // This is the last cursor block. A pack with no Cursors folder fails every one of
            // these tests, so all mouse boxes keep their previous paths.
            if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\working.cur") || File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\working.ani"))
            {
                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\working.cur"))
                {
                    Remover_Panel_Appearance_MouseWorking_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\working.cur";
                }

                if (File.Exists(@"" + Folder_Apps + "\\ThemePack\\Cursors\\working.ani"))
                {
                    Remover_Panel_Appearance_MouseWorking_Text.Text = @"" + Folder_Apps + "\\ThemePack\\Cursors\\working.ani";
                }
            }

        }
        /// <summary>
        /// Each Type_Click handler only shows a hint of the expected format and, where given, the
        /// pixel size. The dialog title comes from the matching label's Text. For example, this one
        /// shows " --&gt; Bmp (1024x768)" titled with the boot background label. Nothing is read or
        /// checked against the chosen file.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundBoot_Type_Click(object sender, EventArgs e)
        {
            MessageBox.Show(@" --> Bmp (1024x768)", "" + Remover_Panel_Appearance_BackgroundBoot.Text + "", MessageBoxButtons.OK);
        }

        private void Remover_Panel_Appearance_BackgroundBootWindow_Type_Click(object sender, EventArgs e)
        {
            MessageBox.Show(@" --> Bmp (672x512)", "" + Remover_Panel_Appearance_BackgroundBootWindow.Text + "", MessageBoxButtons.OK);
        }

        private void Remover_Panel_Appearance_BackgroundLockscreen_Type_Click(object sender, EventArgs e)
        {
            // The lock screen hint names only Png, while its Open dialog also offers JPG.
            MessageBox.Show(@" --> Png", "" + Remover_Panel_Appearance_BackgroundLockscreen.Text + "", MessageBoxButtons.OK);
        }

        private void Remover_Panel_Appearance_BackgroundLogo_Type_Click(object sender, EventArgs e)
        {
            MessageBox.Show(@" --> Bmp (240x150)", "" + Remover_Panel_Appearance_BackgroundLogo.Text + "", MessageBoxButtons.OK);
        }

        private void Remover_Panel_Appearance_BackgroundPicturePassword_Type_Click(object sender, EventArgs e)
        {
            MessageBox.Show(@" --> Png", "" + Remover_Panel_Appearance_BackgroundPicturePassword.Text + "", MessageBoxButtons.OK);
        }

        private void Remover_Panel_Appearance_BackgroundWallpaper_Type_Click(object sender, EventArgs e)
        {
            MessageBox.Show(@" --> Jpg", "" + Remover_Panel_Appearance_BackgroundWallpaper.Text + "", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Each Open_Click handler starts the dialog in the process's current directory and writes
        /// the chosen path into one box. Cancelling leaves the box unchanged. OpenFileDialog leaves
        /// RestoreDirectory false by default, so browsing in one dialog can change the folder where
        /// the next one opens.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundBoot_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog;
            FileDialog = new OpenFileDialog();
            FileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            // Boot backgrounds are limited to .bmp files, matching the Boot.bmp name the pack
            // loader looks for.
            FileDialog.Filter = "Bitmap|*.bmp";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_BackgroundBoot_Text.Text = @"" + FileDialog.FileName + "";
            }
        }

        private void Remover_Panel_Appearance_BackgroundBootWindow_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog;
            FileDialog = new OpenFileDialog();
            FileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            FileDialog.Filter = "Bitmap|*.bmp";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_BackgroundBootWindow_Text.Text = @"" + FileDialog.FileName + "";
            }
        }

        private void Remover_Panel_Appearance_BackgroundLockscreen_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog;
            FileDialog = new OpenFileDialog();
            FileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            // Two filter entries are shown in the dialog's type list. PNG, listed first, is the
            // default, and the user must switch to JPG to see .jpg files.
            FileDialog.Filter = "PNG|*.png|JPG|*.jpg";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_BackgroundLockscreen_Text.Text = @"" + FileDialog.FileName + "";
            }
        }

        private void Remover_Panel_Appearance_BackgroundLogo_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog;
            FileDialog = new OpenFileDialog();
            FileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            FileDialog.Filter = "Bitmap|*.bmp";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_BackgroundLogo_Text.Text = @"" + FileDialog.FileName + "";
            }
        }

        private void Remover_Panel_Appearance_BackgroundPicturePassword_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog;
            FileDialog = new OpenFileDialog();
            FileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            // The picture password accepts PNG only, matching the PicturePassword.png name the
            // pack loader checks.
            FileDialog.Filter = "PNG|*.png";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_BackgroundPicturePassword_Text.Text = @"" + FileDialog.FileName + "";
            }
        }

        private void Remover_Panel_Appearance_BackgroundWallpaper_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog;
            FileDialog = new OpenFileDialog();
            FileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            // The wallpaper accepts JPG only, matching the Wallpaper.jpg name the pack loader
            // checks.
            FileDialog.Filter = "JPG|*.jpg";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_BackgroundWallpaper_Text.Text = @"" + FileDialog.FileName + "";
            }
        }

        private void Remover_Panel_Appearance_MouseArrow_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog;
            FileDialog = new OpenFileDialog();
            FileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            // Each cursor filter is a single entry with two patterns separated by a semicolon, so
            // .cur and .ani files appear together. Only the label before the pipe differs between
            // the cursor handlers.
            FileDialog.Filter = "Arrow Cursor|*.cur;*.ani";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseArrow_Text.Text = @"" + FileDialog.FileName + "";
            }
        }

        private void Remover_Panel_Appearance_MouseBusy_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog;
            FileDialog = new OpenFileDialog();
            FileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            FileDialog.Filter = "Busy Cursor|*.cur;*.ani";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseBusy_Text.Text = @"" + FileDialog.FileName + "";
            }
        }

        private void Remover_Panel_Appearance_MouseCross_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog;
            FileDialog = new OpenFileDialog();
            FileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            FileDialog.Filter = "Cross Cursor|*.cur;*.ani";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseCross_Text.Text = @"" + FileDialog.FileName + "";
            }
        }

        private void Remover_Panel_Appearance_MouseHelp_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog;
            FileDialog = new OpenFileDialog();
            FileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            FileDialog.Filter = "Help Cursor|*.cur;*.ani";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseHelp_Text.Text = @"" + FileDialog.FileName + "";
            }
        }

        private void Remover_Panel_Appearance_MouseLink_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog;
            FileDialog = new OpenFileDialog();
            FileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            FileDialog.Filter = "Link Cursor|*.cur;*.ani";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseLink_Text.Text = @"" + FileDialog.FileName + "";
            }
        }

        private void Remover_Panel_Appearance_MouseMove_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog;
            FileDialog = new OpenFileDialog();
            FileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            FileDialog.Filter = "Move Cursor|*.cur;*.ani";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseMove_Text.Text = @"" + FileDialog.FileName + "";
            }
        }

        private void Remover_Panel_Appearance_MousePen_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog;
            FileDialog = new OpenFileDialog();
            FileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            FileDialog.Filter = "Pen Cursor|*.cur;*.ani";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MousePen_Text.Text = @"" + FileDialog.FileName + "";
            }
        }

        private void Remover_Panel_Appearance_MouseResizeDiagonal1_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog;
            FileDialog = new OpenFileDialog();
            FileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            // Fills the first diagonal box, the same one the pack loader fills from
            // resize_diagonal_01.
            FileDialog.Filter = "Resize Diagonal 1 Cursor|*.cur;*.ani";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseResizeDiagonal1_Text.Text = @"" + FileDialog.FileName + "";
            }
        }


        private void Remover_Panel_Appearance_MouseResizeDiagonal2_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog;
            FileDialog = new OpenFileDialog();
            FileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            // Fills the second diagonal box, which pairs with resize_diagonal_02 in a pack.
            FileDialog.Filter = "Resize Diagonal 2 Cursor|*.cur;*.ani";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseResizeDiagonal2_Text.Text = @"" + FileDialog.FileName + "";
            }
        }

        private void Remover_Panel_Appearance_MouseResizeHorizontal_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog;
            FileDialog = new OpenFileDialog();
            FileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            FileDialog.Filter = "Resize Horizontal Cursor|*.cur;*.ani";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseResizeHorizontal_Text.Text = @"" + FileDialog.FileName + "";
            }
        }

        /// <summary>
        /// Fills the vertical resize box. Whichever file the user picks here replaces any path a
        /// pack wrote earlier, and a later pack replaces it again only if it contains
        /// resize_vertical.cur or .ani.
        /// </summary>
        private void Remover_Panel_Appearance_MouseResizeVertical_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog;
            FileDialog = new OpenFileDialog();
            FileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            FileDialog.Filter = "Resize Vertical Cursor|*.cur;*.ani";
            if (FileDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseResizeVertical_Text.Text = @"" + FileDialog.FileName + "";
            }
        }
          #endregion
    }
}
