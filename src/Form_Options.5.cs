/*
 * Draws the Options form's folder and external-tool toggles as on/off pictures, and in a
 * background worker fetches and unpacks missing helper executables into Folder_Apps. Each Paint
 * handler draws the picture whose path is held in Options_Folders_ON or Options_Folders_OFF. When
 * the box is checked, the handler then clears it if its folder or executable is absent, so a
 * checked state lasts only while the target exists. bGW_VIP_DoWork compares each tool's label text
 * with an expected name. For any mismatch it downloads into Folder_Apps\Sources, unpacks through
 * cmd.exe, moves the executable up into Folder_Apps and deletes the scratch folder, reporting
 * failures through the language XML and BelraTro.log.
 */
namespace BelraTro {
	using System;
	using System.Diagnostics;
	using System.DirectoryServices;
	using System.Drawing;
	using System.IO;
	using System.Net;
	using System.Windows.Forms;
	using Microsoft.Win32;
	using System.Xml;

	/// <summary>
	/// The handlers below only read the path fields. Folder_Apps is both where the toggles look for
	/// tool executables and where the worker installs them.
	/// </summary>
	public class Form_Options : Form {
		private string Folder_Apps;
		private string Folder_Work;
		private string Folder_Extract;
		private string Folder_Integrate;
		private string Folder_ISO;
		private string Folder_Mount;
		/// <summary>
		/// Path of the XML file that is loaded on every download failure to find the error text
		/// shown to the user.
		/// </summary>
		private string File_Language;
		private CheckBox Options_Folders_Mount_Check = null;
		private CheckBox Options_Folders_Extract_Check = null;
		private CheckBox Options_Folders_Work_Check = null;
		private Label Options_ExternalSoft_Setacl_Text = null;
		private CheckBox Options_ExternalSoft_Setacl_Check = null;
		private Label Options_ExternalSoft_oscdimg_Text = null;
		private CheckBox Options_ExternalSoft_oscdimg_Check = null;
		private Label Options_ExternalSoft_Zip_Text = null;
		private CheckBox Options_ExternalSoft_Zip_Check = null;
		private Label Options_ExternalSoft_Reshacker_Text = null;
		private CheckBox Options_ExternalSoft_Reshacker_Check = null;
		private CheckBox Options_Folders_ISO_Check = null;
		/// <summary>
		/// The Text of these two labels is used as image file paths, not as display text: OFF for
		/// unchecked and ON for checked, shared by every Paint handler here.
		/// </summary>
		private Label Options_Folders_OFF = null;
		private Label Options_Folders_ON = null;
		private Label Options_ExternalSoft_ImageX_Text = null;
		private CheckBox Options_ExternalSoft_ImageX_Check = null;
		private CheckBox Options_Folders_Integrate_Check = null;
		/// <summary>
		/// Draws the picture scaled to 72x50 at the origin, over the box's normal look. If the
		/// image file is missing, nothing is drawn. When checked but Folder_Work no longer exists,
		/// it clears Checked, so the box repaints with the OFF picture.
		/// </summary>
		private void Options_Folders_Work_Check_Paint(Object sender, PaintEventArgs e) {
			if (Options_Folders_Work_Check.Checked == true)
			{
				if (File.Exists(@"" + Options_Folders_ON.Text + @"")) {
					// The using block disposes the image right after drawing, so Image.FromFile
					// does not keep the file locked between paints.
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_ON.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
				// This test runs after drawing, so the current paint still shows ON even when the
				// folder is gone.
				if (!Directory.Exists(@"" + Folder_Work + @""))
				{
					Options_Folders_Work_Check.Checked = false;
				}
			}
			else if (Options_Folders_Work_Check.Checked == false)
			{
				if (File.Exists(@"" + Options_Folders_OFF.Text + @"")) {
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_OFF.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
			}
		}
		/// <summary>
		/// Same pattern as the Work toggle, with the ON state kept only while Folder_Extract
		/// exists.
		/// </summary>
		private void Options_Folders_Extract_Check_Paint(Object sender, PaintEventArgs e) {
			if (Options_Folders_Extract_Check.Checked == true)
			{
				if (File.Exists(@"" + Options_Folders_ON.Text + @"")) {
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_ON.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
				if (!Directory.Exists(@"" + Folder_Extract + @""))
				{
					Options_Folders_Extract_Check.Checked = false;
				}
			}
			else if (Options_Folders_Extract_Check.Checked == false)
			{
				if (File.Exists(@"" + Options_Folders_OFF.Text + @"")) {
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_OFF.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
			}
		}
		/// <summary>
		/// Same pattern, with the ON state kept only while Folder_Integrate exists.
		/// </summary>
		private void Options_Folders_Integrate_Check_Paint(Object sender, PaintEventArgs e) {
			if (Options_Folders_Integrate_Check.Checked == true)
			{
				if (File.Exists(@"" + Options_Folders_ON.Text + @"")) {
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_ON.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
				if (!Directory.Exists(@"" + Folder_Integrate + @""))
				{
					Options_Folders_Integrate_Check.Checked = false;
				}
			}
			else if (Options_Folders_Integrate_Check.Checked == false)
			{
				if (File.Exists(@"" + Options_Folders_OFF.Text + @"")) {
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_OFF.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
			}
		}
		/// <summary>
		/// Same pattern, with the ON state kept only while Folder_ISO exists.
		/// </summary>
		private void Options_Folders_ISO_Check_Paint(Object sender, PaintEventArgs e) {
			if (Options_Folders_ISO_Check.Checked == true)
			{
				if (File.Exists(@"" + Options_Folders_ON.Text + @"")) {
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_ON.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
				if (!Directory.Exists(@"" + Folder_ISO + @""))
				{
					Options_Folders_ISO_Check.Checked = false;
				}
			}
			else if (Options_Folders_ISO_Check.Checked == false)
			{
				if (File.Exists(@"" + Options_Folders_OFF.Text + @"")) {
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_OFF.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
			}
		}
		/// <summary>
		/// Same pattern, with the ON state kept only while Folder_Mount exists.
		/// </summary>
		private void Options_Folders_Mount_Check_Paint(Object sender, PaintEventArgs e) {
			if (Options_Folders_Mount_Check.Checked == true)
			{
				if (File.Exists(@"" + Options_Folders_ON.Text + @"")) {
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_ON.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
				if (!Directory.Exists(@"" + Folder_Mount + @""))
				{
					Options_Folders_Mount_Check.Checked = false;
				}
			}
			else if (Options_Folders_Mount_Check.Checked == false)
			{
				if (File.Exists(@"" + Options_Folders_OFF.Text + @"")) {
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_OFF.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
			}
		}
		/// <summary>
		/// Unlike the folder toggles, this box needs two files: if either 7z.exe or 7z.dll is
		/// missing from Folder_Apps, the box is cleared.
		/// </summary>
		private void Options_ExternalSoft_Zip_Check_Paint(Object sender, PaintEventArgs e) {
			if (Options_ExternalSoft_Zip_Check.Checked == true)
			{
				if (File.Exists(@"" + Options_Folders_ON.Text + @"")) {
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_ON.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
				// Both files are required because the worker below runs 7z.exe directly, and the
				// exe depends on the dll beside it.
				if ((!File.Exists(@"" + Folder_Apps + @"\7z.exe") || !File.Exists(@"" + Folder_Apps + @"\7z.dll")))
				{
					Options_ExternalSoft_Zip_Check.Checked = false;
				}
			}
			else if (Options_ExternalSoft_Zip_Check.Checked == false)
			{
				if (File.Exists(@"" + Options_Folders_OFF.Text + @"")) {
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_OFF.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
			}
		}
		/// <summary>
		/// Same pattern, with the ON state kept only while Folder_Apps\ImageX.exe exists.
		/// </summary>
		private void Options_ExternalSoft_ImageX_Check_Paint(Object sender, PaintEventArgs e) {
			if (Options_ExternalSoft_ImageX_Check.Checked == true)
			{
				if (File.Exists(@"" + Options_Folders_ON.Text + @"")) {
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_ON.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
				if (!File.Exists(@"" + Folder_Apps + @"\ImageX.exe"))
				{
					Options_ExternalSoft_ImageX_Check.Checked = false;
				}
			}
			else if (Options_ExternalSoft_ImageX_Check.Checked == false)
			{
				if (File.Exists(@"" + Options_Folders_OFF.Text + @"")) {
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_OFF.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
			}
		}
		/// <summary>
		/// Same pattern, with the ON state kept only while Folder_Apps\oscdimg.exe exists.
		/// </summary>
		private void Options_ExternalSoft_oscdimg_Check_Paint(Object sender, PaintEventArgs e) {
			if (Options_ExternalSoft_oscdimg_Check.Checked == true)
			{
				if (File.Exists(@"" + Options_Folders_ON.Text + @"")) {
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_ON.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
				if (!File.Exists(@"" + Folder_Apps + @"\oscdimg.exe"))
				{
					Options_ExternalSoft_oscdimg_Check.Checked = false;
				}
			}
			else if (Options_ExternalSoft_oscdimg_Check.Checked == false)
			{
				if (File.Exists(@"" + Options_Folders_OFF.Text + @"")) {
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_OFF.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
			}
		}
		/// <summary>
		/// Same pattern, with the ON state kept only while Folder_Apps\SetACL.exe exists.
		/// </summary>
		private void Options_ExternalSoft_Setacl_Check_Paint(Object sender, PaintEventArgs e) {
			if (Options_ExternalSoft_Setacl_Check.Checked == true)
			{
				if (File.Exists(@"" + Options_Folders_ON.Text + @"")) {
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_ON.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
				if (!File.Exists(@"" + Folder_Apps + @"\SetACL.exe"))
				{
					Options_ExternalSoft_Setacl_Check.Checked = false;
				}
			}
			else if (Options_ExternalSoft_Setacl_Check.Checked == false)
			{
				if (File.Exists(@"" + Options_Folders_OFF.Text + @"")) {
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_OFF.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
			}
		}
		/// <summary>
		/// Same pattern, with the ON state kept only while Folder_Apps\ResHacker.exe exists.
		/// </summary>
		private void Options_ExternalSoft_Reshacker_Check_Paint(Object sender, PaintEventArgs e) {
			if (Options_ExternalSoft_Reshacker_Check.Checked == true)
			{
				if (File.Exists(@"" + Options_Folders_ON.Text + @"")) {
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_ON.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
				if (!File.Exists(@"" + Folder_Apps + @"\ResHacker.exe"))
				{
					Options_ExternalSoft_Reshacker_Check.Checked = false;
				}
			}
			else if (Options_ExternalSoft_Reshacker_Check.Checked == false)
			{
				if (File.Exists(@"" + Options_Folders_OFF.Text + @"")) {
					using (System.Drawing.Image img = System.Drawing.Image.FromFile(@"" + Options_Folders_OFF.Text + @"")) e.Graphics.DrawImage(img, 0, 0, 72, 50);
				}
			}
		}
		/// <summary>
		/// Handles each tool in its own try block, so one failed download does not stop the later
		/// ones. Order matters: the ImageX, oscdimg and SetACL steps unpack through
		/// Folder_Apps\7z.exe, which the first step supplies when the zip label does not already
		/// read "7zip".
		/// </summary>
		private void bGW_VIP_DoWork(System.Object sender, System.ComponentModel.DoWorkEventArgs e) {
			// One WebClient serves every download. DownloadFile blocks until the file is written,
			// or throws.
			WebClient webclient = new WebClient();
			// Sources is the scratch directory. It must exist first because DownloadFile does not
			// create missing folders.
			if ((!Directory.Exists(@"" + Folder_Apps + @"\Sources")))
			{
				Directory.CreateDirectory(@"" + Folder_Apps + @"\Sources");
			}
			// One Process object is reused. Each step sets Arguments and calls Start again, and
			// cmd /C runs the command line hidden and then exits.
			Process p = new Process();
			p.StartInfo.FileName = "cmd.exe";
			p.StartInfo.UseShellExecute = false;
			p.StartInfo.CreateNoWindow = true;
			// Any label text other than exactly "7zip" counts as the tool being absent.
			if (Options_ExternalSoft_Zip_Text.Text != "7zip")
			{
				try {
					webclient.DownloadFile(@"http://dl.7-zip.org/7z933.msi", @"" + Folder_Apps + @"\Sources\7z933_x32.msi");
					// msiexec /a does an administrative install: it only extracts the package's
					// files under TARGETDIR, here Sources\7zip, with basic progress UI from /qb.
					p.StartInfo.Arguments = "/C MSIEXEC /a \"" + Folder_Apps + @"\Sources\7z933_x32.msi" + "\" /qb TARGETDIR=\"" + @"" + Folder_Apps + @"\Sources\" + @"7zip" + @"""";
					p.Start();
					// Waiting is required so the extracted files exist before the moves below
					// check for them.
					p.WaitForExit();
					p.Close();
					if ((File.Exists(@"" + Folder_Apps + @"\Sources\7zip\Files\7-Zip\7z.dll")))
					{
						// File.Move throws if the target already exists. That jumps to the catch
						// and skips the cleanup of Sources\7zip.
						System.IO.File.Move(@"" + Folder_Apps + @"\Sources\7zip\Files\7-Zip\7z.dll", @"" + Folder_Apps + @"\7z.dll");
					}
					if ((File.Exists(@"" + Folder_Apps + @"\Sources\7zip\Files\7-Zip\7z.exe")))
					{
						System.IO.File.Move(@"" + Folder_Apps + @"\Sources\7zip\Files\7-Zip\7z.exe", @"" + Folder_Apps + @"\7z.exe");
					}
					if ((Directory.Exists(@"" + Folder_Apps + @"\Sources\7zip")))
					{
						// Deletes the extracted tree recursively. The downloaded .msi stays in
						// Sources.
						System.IO.Directory.Delete(@"" + Folder_Apps + @"\Sources\7zip", true);
					}
				} catch ( System.Exception  Exception) {
					String message = "" + Exception.Message + "";
					XmlDocument xml;
					XmlNodeList xnList;
					xml = new XmlDocument();
					// The language file is reloaded on each failure. The loop shows one error box
					// for each Update element whose first attribute is named Error, using that
					// attribute's value as the text.
					xml.Load(@"" + File_Language + @"");
					xnList = xml.GetElementsByTagName("Update");
					Int32 i = 0;
					while (i < xnList.Count)
					{
						if (xnList.Item(i).Attributes.Item(0).Name == "Error")
						{
							MessageBox.Show("" + xnList.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						i += 1;
					}
					// AppendText opens BelraTro.log relative to the current working directory,
					// creating it if absent, and adds one line per failure.
					StreamWriter W001 = System.IO.File.AppendText("BelraTro.log");
					W001.WriteLine("ERROR : Software Detection ==> Unable to download necessary files to install \"7zip\", try again later or let me know ...");
					W001.Flush();
					W001.Close();
				}
			}
			// Downloads a toolkit archive, unpacks it with 7z.exe, runs the GetWaikTools.exe it
			// contains with the flags as written, then keeps only Waik_4_1\x86\imagex.exe.
			if (Options_ExternalSoft_ImageX_Text.Text != "ImageX")
			{
				try {
					webclient.DownloadFile(@"http://tools-mirror.example/uploads/getwaiktools.7z", @"" + Folder_Apps + @"\Sources\getwaiktools.7z");
					// The whole command is wrapped in an extra pair of quotes, so cmd /C strips
					// only the outer pair and the quoted paths keep any spaces. With Folder_Apps =
					// C:\A the command is: ""C:\A\7z.exe" x "C:\A\Sources\getwaiktools.7z"
					// -o"C:\A\Sources\getwaiktools" -r".
					p.StartInfo.Arguments = "/C \"\"" + Folder_Apps + @"\7z.exe"" x" + " " + "\"" + @"" + Folder_Apps + @"\Sources\getwaiktools.7z" + "\"" + " " + @"-o" + "\"" + Folder_Apps + @"\Sources\getwaiktools" + @""" -r""";
					p.Start();
					p.WaitForExit();
					// The second run starts only after the unpack has exited, because
					// GetWaikTools.exe is one of the unpacked files and writes its output into the
					// same folder.
					p.StartInfo.Arguments = "/C \"\"" + Folder_Apps + @"\Sources\getwaiktools\GetWaikTools.exe"" -win8.1 -folder:""" + @"" + Folder_Apps + @"\Sources\getwaiktools" + "\" -silent\"";
					p.Start();
					p.WaitForExit();
					p.Close();
					if ((File.Exists(@"" + Folder_Apps + @"\Sources\getwaiktools\Waik_4_1\x86\imagex.exe")))
					{
						System.IO.File.Move(@"" + Folder_Apps + @"\Sources\getwaiktools\Waik_4_1\x86\imagex.exe", @"" + Folder_Apps + @"\ImageX.exe");
					}
					if ((Directory.Exists(@"" + Folder_Apps + @"\Sources\getwaiktools")))
					{
						// The whole toolkit folder is removed here. If the oscdimg step below also
						// runs, it must download and unpack the archive again.
						System.IO.Directory.Delete(@"" + Folder_Apps + @"\Sources\getwaiktools", true);
					}
				} catch ( System.Exception  Exception) {
					String message = "" + Exception.Message + "";
					XmlDocument xml;
					XmlNodeList xnList;
					xml = new XmlDocument();
					xml.Load(@"" + File_Language + @"");
					xnList = xml.GetElementsByTagName("Update");
					Int32 i = 0;
					while (i < xnList.Count)
					{
						if (xnList.Item(i).Attributes.Item(0).Name == "Error")
						{
							MessageBox.Show("" + xnList.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						i += 1;
					}
					StreamWriter W001 = System.IO.File.AppendText("BelraTro.log");
					W001.WriteLine("ERROR : Software Detection ==> Unable to download necessary files to install \"GetWaikTools\", try again later or let me know ...");
					W001.Flush();
					W001.Close();
				}
			}
			// Same sequence as the ImageX step, but it keeps Waik_4_1\x86\oscdimg.exe. A second
			// download overwrites getwaiktools.7z in Sources.
			if (Options_ExternalSoft_oscdimg_Text.Text != "oscdimg")
			{
				try {
					webclient.DownloadFile(@"http://tools-mirror.example/uploads/getwaiktools.7z", @"" + Folder_Apps + @"\Sources\getwaiktools.7z");
					p.StartInfo.Arguments = "/C \"\"" + Folder_Apps + @"\7z.exe"" x" + " " + "\"" + @"" + Folder_Apps + @"\Sources\getwaiktools.7z" + "\"" + " " + @"-o" + "\"" + Folder_Apps + @"\Sources\getwaiktools" + @""" -r""";
					p.Start();
					p.WaitForExit();
					p.StartInfo.Arguments = "/C \"\"" + Folder_Apps + @"\Sources\getwaiktools\GetWaikTools.exe"" -win8.1 -folder:""" + @"" + Folder_Apps + @"\Sources\getwaiktools" + "\" -silent\"";
					p.Start();
					p.WaitForExit();
					p.Close();
					if ((File.Exists(@"" + Folder_Apps + @"\Sources\getwaiktools\Waik_4_1\x86\oscdimg.exe")))
					{
						System.IO.File.Move(@"" + Folder_Apps + @"\Sources\getwaiktools\Waik_4_1\x86\oscdimg.exe", @"" + Folder_Apps + @"\oscdimg.exe");
					}
					if ((Directory.Exists(@"" + Folder_Apps + @"\Sources\getwaiktools")))
					{
						System.IO.Directory.Delete(@"" + Folder_Apps + @"\Sources\getwaiktools", true);
					}
				} catch ( System.Exception  Exception) {
					String message = "" + Exception.Message + "";
					XmlDocument xml;
					XmlNodeList xnList;
					xml = new XmlDocument();
					xml.Load(@"" + File_Language + @"");
					xnList = xml.GetElementsByTagName("Update");
					Int32 i = 0;
					while (i < xnList.Count)
					{
						if (xnList.Item(i).Attributes.Item(0).Name == "Error")
						{
							MessageBox.Show("" + xnList.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						i += 1;
					}
					StreamWriter W001 = System.IO.File.AppendText("BelraTro.log");
					W001.WriteLine("ERROR : Software Detection ==> Unable to download necessary files to install \"GetWaikTools\", try again later or let me know ...");
					W001.Flush();
					W001.Close();
				}
			}
			// No unpacking here. The second download writes the executable straight to
			// Folder_Apps\ResHacker.exe, and the setup file is only saved in Sources. If the first
			// download throws, the second is not tried.
			if (Options_ExternalSoft_Reshacker_Text.Text != "ResHacker")
			{
				try {
					webclient.DownloadFile(@"http://reshack-host.example/resourcehacker/reshack_setup.exe", @"" + Folder_Apps + @"\Sources\reshack_setup.exe");
					webclient.DownloadFile(@"http://tools-mirror.example/uploads/reshacker.exe", @"" + Folder_Apps + @"\ResHacker.exe");
				} catch ( System.Exception  Exception) {
					String message = "" + Exception.Message + "";
					XmlDocument xml;
					XmlNodeList xnList;
					xml = new XmlDocument();
					xml.Load(@"" + File_Language + @"");
					xnList = xml.GetElementsByTagName("Update");
					Int32 i = 0;
					while (i < xnList.Count)
					{
						if (xnList.Item(i).Attributes.Item(0).Name == "Error")
						{
							MessageBox.Show("" + xnList.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						i += 1;
					}
					StreamWriter W001 = System.IO.File.AppendText("BelraTro.log");
					W001.WriteLine("ERROR : Software Detection ==> Unable to download necessary files to install \"ResHacker\", try again later or let me know ...");
					W001.Flush();
					W001.Close();
				}
			}
			// The zip is unpacked into Sources itself, which creates the "SetACL (executable
			// version)" folder that the 32 bit executable is taken from.
			if (Options_ExternalSoft_Setacl_Text.Text != "SetACL")
			{
				try {
					webclient.DownloadFile(@"http://setacl-host.example/downloads/SetACL/current/SetACL%20(executable%20version).zip", @"" + Folder_Apps + @"\Sources\SetACL (executable version).zip");
					// With Folder_Apps = C:\A the command is: ""C:\A\7z.exe" x
					// "C:\A\Sources\SetACL (executable version).zip" -o"C:\A\Sources" -r". The
					// quotes matter because the archive name contains spaces and parentheses.
					p.StartInfo.Arguments = "/C \"\"" + Folder_Apps + @"\7z.exe"" x" + " " + "\"" + @"" + Folder_Apps + @"\Sources\SetACL (executable version).zip"" -o" + "\"" + Folder_Apps + @"\Sources" + @""" -r""";
					p.Start();
					p.WaitForExit();
					p.Close();
					if ((File.Exists(@"" + Folder_Apps + @"\Sources\SetACL (executable version)\32 bit\SetACL.exe")))
					{
						System.IO.File.Move(@"" + Folder_Apps + @"\Sources\SetACL (executable version)\32 bit\SetACL.exe", @"" + Folder_Apps + @"\SetACL.exe");
					}
					if ((Directory.Exists(@"" + Folder_Apps + @"\Sources\SetACL (executable version)")))
					{
						// Only the extracted folder is deleted. The zip remains in Sources next to
						// the other downloads.
						System.IO.Directory.Delete(@"" + Folder_Apps + @"\Sources\SetACL (executable version)", true);
					}
				} catch ( System.Exception  Exception) {
					String message = "" + Exception.Message + "";
					XmlDocument xml;
					XmlNodeList xnList;
					xml = new XmlDocument();
					xml.Load(@"" + File_Language + @"");
					xnList = xml.GetElementsByTagName("Update");
					Int32 i = 0;
					while (i < xnList.Count)
					{
						if (xnList.Item(i).Attributes.Item(0).Name == "Error")
						{
							MessageBox.Show("" + xnList.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						i += 1;
					}
					StreamWriter W001 = System.IO.File.AppendText("BelraTro.log");
					W001.WriteLine("ERROR : Software Detection ==> Unable to download necessary files to install \"SetACL\", try again later or let me know ...");
					W001.Flush();
					W001.Close();
				}
			}
		}
	}
}
