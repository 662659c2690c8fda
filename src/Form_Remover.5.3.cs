/*
 * Loads appearance settings for the Remover form, either from a whole .wr8 theme pack or one file
 * at a time. Choosing a pack puts its path in the shared BGW field and starts bGW_ThemePack. Its
 * DoWork clears Folder_Apps\ThemePack, runs 7z.exe to extract the pack there and sets BGW back to
 * "0". RunWorkerCompleted then fills the preview and each text box whose expected file turned up
 * in that folder. Every other Open handler shows a file dialog and copies the chosen path into one
 * text box, with no background work.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Data.SqlClient;
using System.DirectoryServices;
namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        #region "=== TAB: APPEARANCE ==="
        /// <summary>
        /// Picks a theme pack, starting in the THEMES folder under Folder_Integrate and showing
        /// only .wr8 files. On OK the path always goes into the text box, but extraction starts
        /// only when the worker is idle. A pack picked while an earlier one is still extracting is
        /// shown in the box and never unpacked, unless it is picked again later.
        /// </summary>
        private void Remover_Panel_Appearance_WinReducerThemePack_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenWR8File = null;
            PathOpenWR8File = new OpenFileDialog();
            PathOpenWR8File.InitialDirectory = "" + Folder_Integrate + "\\THEMES";
            PathOpenWR8File.Filter = "Theme Pack|*.wr8";

            // Cancel, or closing the dialog, leaves the text box, BGW and the extracted folder as
            // they were.
            if (PathOpenWR8File.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_WinReducerThemePack_Text.Text = "" + PathOpenWR8File.FileName + "";

                // The IsBusy guard is needed because calling RunWorkerAsync on a BackgroundWorker
                // that is already running throws InvalidOperationException. BGW is set only inside
                // this guard, so a pack that is still extracting never has its path replaced part
                // way through.
                if (!bGW_ThemePack.IsBusy)
                {
                    // Get the path for use in BackgroundWorker
                    BGW = "" + Remover_Panel_Appearance_WinReducerThemePack_Text.Text + "";

                    // Start BackgroundWorker
                    bGW_ThemePack.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, so it touches only the file system and a child process,
        /// never a control. It reads its input from the BGW field, not from e.Argument. The order
        /// is delete, extract, reset. The folder is always cleared, so if BGW does not name an
        /// existing file the completed handler finds an empty folder and every text box keeps its
        /// previous value.
        /// </summary>
        private void bGW_ThemePack_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Delete old folder
            Process DeleteFolder1 = null;

            // Removing the previous extraction first keeps files from an older pack out of the
            // File.Exists checks in RunWorkerCompleted. Without it, a cursor the new pack lacks
            // would still be picked up from the old one.
            if (Directory.Exists("" + Folder_Apps + "\\ThemePack"))
            {
                // Directory.Delete without the recursive flag throws IOException on a folder that
                // isn't empty, and an extracted pack always has files. Any exception here ends
                // DoWork early, so nothing is extracted and BGW is not reset.
                Directory.Delete("" + Folder_Apps + "\\ThemePack", true); //recursive, subdirectories listed
            }
            // ------------------------------------------------------------

            if (File.Exists("" + BGW + ""))
            {
                // set values up for process
                DeleteFolder1 = new Process();
                DeleteFolder1 = new Process();
                // 7z.exe is expected to sit directly in Folder_Apps. A missing executable makes
                // Start throw inside DoWork.
                DeleteFolder1.StartInfo.FileName = "" + Folder_Apps + "\\7z.exe";
                // CreateNoWindow only has an effect when UseShellExecute is false, so the two
                // settings together keep a console window from appearing while the archive
                // unpacks.
                DeleteFolder1.StartInfo.UseShellExecute = false;
                DeleteFolder1.StartInfo.CreateNoWindow = true;

                // Extract ThemePack
                DeleteFolder1.StartInfo.Arguments = "x \"" + BGW + "\" -o\"" + Folder_Apps + "\\ThemePack\" -r";
                // Example of the arguments set just above: with Folder_Apps = C:\Tool\Apps and BGW
                // = D:\Packs\Blue.wr8, the command line becomes x "D:\Packs\Blue.wr8"
                // -o"C:\Tool\Apps\ThemePack" -r. That extracts with full paths into the ThemePack
                // folder, which keeps the Cursors subfolder the completed handler looks in.
                DeleteFolder1.Start();
                // Blocking the worker thread here means RunWorkerCompleted starts only after 7z
                // has finished writing. The exit code is not read, so a pack that fails to extract
                // shows up only as files the completed handler cannot find.
                DeleteFolder1.WaitForExit();
                // Close frees the Process object's handles; the child process has already ended
                // because of WaitForExit.
                DeleteFolder1.Close();
            }

            // Reset value
            BGW = "0";
        }

        /// <summary>
        /// Runs after DoWork returns, on the thread that started the worker (here the UI thread),
        /// so it can set control text directly. Every step is guarded by File.Exists, so a pack may
        /// hold any subset of the known files. A text box is written only when its file is present;
        /// otherwise it keeps whatever the user or an earlier pack put there.
        /// </summary>
        private void bGW_ThemePack_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The stream is kept outside the using block so it can be closed explicitly once the
            // bitmap copy exists.
            FileStream fs = null;

            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Preview.jpg"))
            {
                // The preview is read through a FileStream rather than by file name, which would
                // keep the JPEG locked. The picture is copied into a new bitmap, so the stream can be
                // closed straight after.
                fs = new FileStream("" + Folder_Apps + "\\ThemePack\\Preview.jpg", FileMode.Open);
                // This sets the layout mode of the preview control; the picture itself goes into
                // its Image property below.
                Remover_Panel_Appearance_WinReducerThemePack_Preview.BackgroundImageLayout = ImageLayout.Tile;
                // The using block disposes the decoded image once it has been copied. The copy
                // made below is what the control keeps.
                using (System.Drawing.Image img = System.Drawing.Image.FromStream(fs))
                {
                    Remover_Panel_Appearance_WinReducerThemePack_Preview.Image = new System.Drawing.Bitmap(img);
                }
                // The stream must be released before the next DoWork runs. An open handle on
                // Preview.jpg would make the recursive Directory.Delete of the ThemePack folder
                // fail with an IOException.
                fs.Close();
            }

            // Each file the pack can supply has a fixed name at the root of the extracted folder,
            // and each feeds exactly one text box. Theme.theme feeds the Windows theme box. On a
            // case-insensitive Windows file system, a file named theme.theme also matches.
            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Theme.theme"))
            {
                Remover_Panel_Appearance_WindowsTheme_Text.Text = "" + Folder_Apps + "\\ThemePack\\Theme.theme";
            }

            // Boot.bmp and Bootw.bmp are separate files, feeding the boot background box and the
            // boot window box.
            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Boot.bmp"))
            {
                Remover_Panel_Appearance_BackgroundBoot_Text.Text = "" + Folder_Apps + "\\ThemePack\\Boot.bmp";
            }

            

            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Bootw.bmp"))
            {
                Remover_Panel_Appearance_BackgroundBootWindow_Text.Text = "" + Folder_Apps + "\\ThemePack\\Bootw.bmp";
            }

            // The lock screen and picture password images are read as .png files from the pack.
            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Lockscreen.png"))
            {
                Remover_Panel_Appearance_BackgroundLockscreen_Text.Text = "" + Folder_Apps + "\\ThemePack\\Lockscreen.png";
            }

            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Logo.bmp"))
            {
                Remover_Panel_Appearance_BackgroundLogo_Text.Text = "" + Folder_Apps + "\\ThemePack\\Logo.bmp";
            }

            if (File.Exists("" + Folder_Apps + "\\ThemePack\\PicturePassword.png"))
            {
                Remover_Panel_Appearance_BackgroundPicturePassword_Text.Text = "" + Folder_Apps + "\\ThemePack\\PicturePassword.png";
            }

            // The wallpaper is looked for only as Wallpaper.jpg; a wallpaper stored under any
            // other name or extension is ignored.
            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Wallpaper.jpg"))
            {
                Remover_Panel_Appearance_BackgroundWallpaper_Text.Text = "" + Folder_Apps + "\\ThemePack\\Wallpaper.jpg";
            }

            // Each cursor role may come as a static .cur or an animated .ani in the Cursors
            // subfolder. The .cur check runs first and the .ani check second, so when both exist
            // the .ani path overwrites the .cur path. For example, with arrow.cur and arrow.ani
            // both present, the arrow box ends up holding ...\Cursors\arrow.ani. When neither
            // exists the outer test fails and the box is left alone.
            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\arrow.cur") || File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\arrow.ani"))
            {
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\arrow.cur"))
                {
                    Remover_Panel_Appearance_MouseArrow_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\arrow.cur";
                }
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\arrow.ani"))
                {
                    Remover_Panel_Appearance_MouseArrow_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\arrow.ani";
                }
            }

            // The busy cursor follows the same rule: .cur first, then .ani, which takes precedence
            // if both are present.
            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\busy.cur") || File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\busy.ani"))
            {
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\busy.cur"))
                {
                    Remover_Panel_Appearance_MouseBusy_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\busy.cur";
                }
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\busy.ani"))
                {
                    Remover_Panel_Appearance_MouseBusy_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\busy.ani";
                }
            }

            // Same precedence for the cross cursor. If the pack has only cross.cur, that path
            // stays in the box.
            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\cross.cur") || File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\cross.ani"))
            {
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\cross.cur"))
                {
                    Remover_Panel_Appearance_MouseCross_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\cross.cur";
                }
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\cross.ani"))
                {
                    Remover_Panel_Appearance_MouseCross_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\cross.ani";
                }
            }

            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\help.cur") || File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\help.ani"))
            {
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\help.cur"))
                {
                    Remover_Panel_Appearance_MouseHelp_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\help.cur";
                }
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\help.ani"))
                {
                    Remover_Panel_Appearance_MouseHelp_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\help.ani";
                }
            }

            // Link, move and pen cursors below repeat the same two-step check, each writing only
            // its own text box.
            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\link.cur") || File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\link.ani"))
            {
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\link.cur"))
                {
                    Remover_Panel_Appearance_MouseLink_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\link.cur";
                }
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\link.ani"))
                {
                    Remover_Panel_Appearance_MouseLink_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\link.ani";
                }
            }

            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\move.cur") || File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\move.ani"))
            {
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\move.cur"))
                {
                    Remover_Panel_Appearance_MouseMove_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\move.cur";
                }
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\move.ani"))
                {
                    Remover_Panel_Appearance_MouseMove_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\move.ani";
                }
            }

            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\pen.cur") || File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\pen.ani"))
            {
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\pen.cur"))
                {
                    Remover_Panel_Appearance_MousePen_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\pen.cur";
                }
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\pen.ani"))
                {
                    Remover_Panel_Appearance_MousePen_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\pen.ani";
                }
            }

            // The numbered archive names resize_diagonal_01 and resize_diagonal_02 map to the
            // Diagonal1 and Diagonal2 boxes respectively.
            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_01.cur") || File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_01.ani"))
            {
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_01.cur"))
                {
                    Remover_Panel_Appearance_MouseResizeDiagonal1_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_01.cur";
                }
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_01.ani"))
                {
                    Remover_Panel_Appearance_MouseResizeDiagonal1_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_01.ani";
                }
            }

            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_02.cur") || File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_02.ani"))
            {
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_02.cur"))
                {
                    Remover_Panel_Appearance_MouseResizeDiagonal2_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_02.cur";
                }
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_02.ani"))
                {
                    Remover_Panel_Appearance_MouseResizeDiagonal2_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\resize_diagonal_02.ani";
                }
            }

            // Horizontal and vertical resize cursors are matched by their full names,
            // resize_horizontal and resize_vertical.
            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\resize_horizontal.cur") || File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\resize_horizontal.ani"))
            {
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\resize_horizontal.cur"))
                {
                    Remover_Panel_Appearance_MouseResizeHorizontal_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\resize_horizontal.cur";
                }
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\resize_horizontal.ani"))
                {
                    Remover_Panel_Appearance_MouseResizeHorizontal_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\resize_horizontal.ani";
                }
            }

            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\resize_vertical.cur") || File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\resize_vertical.ani"))
            {
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\resize_vertical.cur"))
                {
                    Remover_Panel_Appearance_MouseResizeVertical_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\resize_vertical.cur";
                }
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\resize_vertical.ani"))
                {
                    Remover_Panel_Appearance_MouseResizeVertical_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\resize_vertical.ani";
                }
            }

            // Text, unavailable and up cursors follow, each with the .ani file winning over the
            // .cur file.
            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\text.cur") || File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\text.ani"))
            {
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\text.cur"))
                {
                    Remover_Panel_Appearance_MouseText_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\text.cur";
                }
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\text.ani"))
                {
                    Remover_Panel_Appearance_MouseText_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\text.ani";
                }
            }

            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\unavailable.cur") || File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\unavailable.ani"))
            {
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\unavailable.cur"))
                {
                    Remover_Panel_Appearance_MouseUnavailable_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\unavailable.cur";
                }
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\unavailable.ani"))
                {
                    Remover_Panel_Appearance_MouseUnavailable_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\unavailable.ani";
                }
            }

            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\up.cur") || File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\up.ani"))
            {
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\up.cur"))
                {
                    Remover_Panel_Appearance_MouseUp_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\up.cur";
                }
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\up.ani"))
                {
                    Remover_Panel_Appearance_MouseUp_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\up.ani";
                }
            }

            // The working cursor is the last role checked. Nothing after it reads the folder, so
            // the extracted files stay on disk until the next pack choice deletes them.
            if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\working.cur") || File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\working.ani"))
            {
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\working.cur"))
                {
                    Remover_Panel_Appearance_MouseWorking_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\working.cur";
                }
                if (File.Exists("" + Folder_Apps + "\\ThemePack\\Cursors\\working.ani"))
                {
                    Remover_Panel_Appearance_MouseWorking_Text.Text = "" + Folder_Apps + "\\ThemePack\\Cursors\\working.ani";
                }
            }
        }

        /// <summary>
        /// Picks a boot background by hand. Unlike the theme pack dialog, it starts in the
        /// process's current working directory, which this code does not set. It only writes the
        /// text box: the file is not checked, copied or loaded.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundBoot_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            // Only .bmp files are offered, matching the Boot.bmp name a theme pack uses for this
            // slot.
            PathOpenimagesFile.Filter = "Bitmap|*.bmp";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                // A manual choice overwrites any path a theme pack put here. Likewise, picking a
                // pack later overwrites this choice, but only if the pack contains Boot.bmp.
                Remover_Panel_Appearance_BackgroundBoot_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Same pattern for the boot window background, also limited to .bmp files.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundBootWindow_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "Bitmap|*.bmp";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_BackgroundBootWindow_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Lock screen picker. Its filter offers only .jpg files.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundLockscreen_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "JPG|*.jpg";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_BackgroundLockscreen_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Logo picker, limited to .bmp files, writing the logo text box.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundLogo_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "Bitmap|*.bmp";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_BackgroundLogo_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Picture password picker, limited to .png files.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundPicturePassword_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "PNG|*.png";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_BackgroundPicturePassword_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Wallpaper picker, limited to .jpg files, which matches the Wallpaper.jpg name the theme
        /// pack handler looks for.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundWallpaper_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "JPG|*.jpg";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_BackgroundWallpaper_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Each cursor picker uses a single filter entry with two patterns joined by a semicolon,
        /// so static .cur and animated .ani files are listed together under one label. Whichever
        /// file is chosen, its full path goes into the matching text box, replacing any cursor a
        /// theme pack set.
        /// </summary>
        private void Remover_Panel_Appearance_MouseArrow_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "Arrow Cursor|*.cur;*.ani";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseArrow_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Busy cursor picker, writing the same text box the busy.cur and busy.ani pack files fill.
        /// </summary>
        private void Remover_Panel_Appearance_MouseBusy_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "Busy Cursor|*.cur;*.ani";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseBusy_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Cross cursor picker, with the same two-pattern filter.
        /// </summary>
        private void Remover_Panel_Appearance_MouseCross_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "Cross Cursor|*.cur;*.ani";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseCross_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Help cursor picker. As with the others, cancelling leaves the box unchanged.
        /// </summary>
        private void Remover_Panel_Appearance_MouseHelp_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "Help Cursor|*.cur;*.ani";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseHelp_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Link cursor picker.
        /// </summary>
        private void Remover_Panel_Appearance_MouseLink_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "Link Cursor|*.cur;*.ani";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseLink_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Move cursor picker.
        /// </summary>
        private void Remover_Panel_Appearance_MouseMove_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "Move Cursor|*.cur;*.ani";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseMove_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Pen cursor picker.
        /// </summary>
        private void Remover_Panel_Appearance_MousePen_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "Pen Cursor|*.cur;*.ani";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MousePen_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Diagonal resize cursor 1 picker; its box is the one the pack's resize_diagonal_01 files
        /// fill.
        /// </summary>
        private void Remover_Panel_Appearance_MouseResizeDiagonal1_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "Resize Diagonal 1 Cursor|*.cur;*.ani";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseResizeDiagonal1_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Diagonal resize cursor 2 picker, paired with the pack's resize_diagonal_02 files.
        /// </summary>
        private void Remover_Panel_Appearance_MouseResizeDiagonal2_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "Resize Diagonal 2 Cursor|*.cur;*.ani";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseResizeDiagonal2_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Horizontal resize cursor picker.
        /// </summary>
        private void Remover_Panel_Appearance_MouseResizeHorizontal_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "Resize Horizontal Cursor|*.cur;*.ani";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseResizeHorizontal_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Vertical resize cursor picker.
        /// </summary>
        private void Remover_Panel_Appearance_MouseResizeVertical_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "Resize Vertical Cursor|*.cur;*.ani";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseResizeVertical_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Text cursor picker.
        /// </summary>
        private void Remover_Panel_Appearance_MouseText_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "Text Cursor|*.cur;*.ani";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseText_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Unavailable cursor picker.
        /// </summary>
        private void Remover_Panel_Appearance_MouseUnavailable_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "Unavailable Cursor|*.cur;*.ani";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseUnavailable_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Up cursor picker.
        /// </summary>
        private void Remover_Panel_Appearance_MouseUp_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "Up Cursor|*.cur;*.ani";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseUp_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }

        /// <summary>
        /// Working cursor picker, the last of the manual cursor slots. Like every handler here, it
        /// creates a new dialog on each click and sets only its own text box.
        /// </summary>
        private void Remover_Panel_Appearance_MouseWorking_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog PathOpenimagesFile = null;
            PathOpenimagesFile = new OpenFileDialog();
            PathOpenimagesFile.InitialDirectory = Directory.GetCurrentDirectory();
            PathOpenimagesFile.Filter = "Working Cursor|*.cur;*.ani";

            if (PathOpenimagesFile.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseWorking_Text.Text = "" + PathOpenimagesFile.FileName + "";
            }
        }
        #endregion
    }
}
