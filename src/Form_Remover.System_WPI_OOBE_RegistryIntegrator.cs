/*
 * Builds two panels of the remover form. The first panel assembles a command list in a text box
 * and copies chosen installers into a subfolder of Folder_Apps. The second loads, scans and saves
 * .reg text in Folder_Integrate. For an installer, the add button parks the path and name in two
 * text controls; the background worker copies the file, and its completion handler appends a
 * quoted launch line and shows the hidden controls again. Every hover handler rereads the
 * File_Language XML to fill Informations and Informations_Text, and every MouseLeave handler
 * writes the resting texts back. The registry check reports its result through the shared
 * Error_Code field, and the check box pictures come from the paths held in Options_Folders_ON and
 * Options_Folders_OFF.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Resources;
using System.ComponentModel;
using System.DirectoryServices;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover : System.Windows.Forms.Form {
		
		/// <summary>
		/// Treats the options list as a command menu: each index from 1 to 10 appends one fixed
		/// line plus a newline to the file list, and index 11 opens a web page. Every branch sets
		/// the selection back to 0 so the same entry can be picked again. Because of that reset,
		/// every later test in this call fails, so at most one branch runs. When the reset changes
		/// the index, the handler is entered again with index 0, which no branch matches.
		/// </summary>
		private void Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// Holds the exception from opening the page, only so its message can be shown.
			System.Exception error = null;
			
			// The list is only appended to, never cleared, so lines pile up in the order entries
			// are picked; picking index 1 and then index 8, for example, leaves the fixed line for
			// 1 directly above PAUSE.
			if (Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex == 1) {
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("Color 08");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("\n");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex = 0;
			}
			
			if (Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex == 2) {
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("Color 0F");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("\n");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex = 0;
			}
			
			if (Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex == 3) {
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("Color 80");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("\n");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex = 0;
			}
			
			if (Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex == 4) {
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("Color 8F");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("\n");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex = 0;
			}
			
			if (Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex == 5) {
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("Color F0");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("\n");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex = 0;
			}
			
			if (Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex == 6) {
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("Color F2");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("\n");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex = 0;
			}
			
			if (Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex == 7) {
				// Index 7 appends its line of asterisks right after the existing text, while
				// indexes 9 and 10 write a newline first, so their banner lines have a blank line
				// above them.
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("@echo  **************************************");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("\n");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex = 0;
			}
			
			if (Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex == 8) {
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("PAUSE");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("\n");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex = 0;
			}
			
			if (Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex == 9) {
				// This leading newline separates the banner from the previous command line.
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("\n");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("@echo  **********     REGISTRY     ***********");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("\n");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex = 0;
			}
			
			if (Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex == 10) {
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("\n");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("@echo  **********     SOFTWARE     ***********");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("\n");
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex = 0;
			}
			
			if (Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex == 11) {
				try {
					// Starting a process from a web address relies on the shell to open it. If
					// that fails, the exception is caught here and its message is shown with the
					// Hand icon instead of leaving the event handler.
					System.Diagnostics.Process.Start("http://forum.example/f23-silent-switches-for-software-installations");
				} catch (System.Exception caught) {
					error = caught;
					System.Windows.Forms.MessageBox.Show("" + error.Message + "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				
				// The reset runs whether or not the page opened, so the list never stays on index
				// 11.
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.SelectedIndex = 0;
			}
		}
		
		/// <summary>
		/// Starts adding an installer. The chosen file's full path and bare name are stored in two
		/// text controls, which the worker and its completion handler read back, so those controls
		/// must stay unchanged until the copy finishes.
		/// </summary>
		private void Remover_Panel_System_Tab_WPI_Methods_OOBE_FileAdd_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dialog = null;
			dialog = new OpenFileDialog();
			// The dialog opens in the process's current directory and lists only .exe and .msi
			// files.
			dialog.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
			dialog.Filter = "Files|*.exe;*.msi";
			
			
			if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				
				// The target subfolder is created here on the UI thread before the worker starts,
				// so the copy itself never has to create it; CreateDirectory also creates any
				// missing parent folders.
				if (!System.IO.Directory.Exists("" + Folder_Apps + "" + @"\WinReducerPI")) {
					System.IO.Directory.CreateDirectory("" + Folder_Apps + "" + @"\WinReducerPI");
				}
				
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileNamePath.Text = "" + dialog.FileName + "";
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileName.Text = "" + dialog.SafeFileName + "";
				// Hiding the add button, the options and the list while the copy runs keeps
				// RunWorkerAsync from being called again while the worker is busy, which would
				// throw InvalidOperationException; the Wait control stands in their place until
				// completion.
				Remover_Panel_System_Tab_WPI_Methods_OOBE_Activate.Visible = false;
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.Visible = false;
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileAdd.Visible = false;
				Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.Visible = false;
				Remover_Panel_System_Tab_WPI_Methods_OOBE_Wait.Visible = true;
				bGW_WPI_AddFile.RunWorkerAsync();
			}
		}
		
		/// <summary>
		/// Runs on a thread-pool thread. An exception from the copy is caught by the
		/// BackgroundWorker and handed to RunWorkerCompleted in its Error property instead of being
		/// thrown here.
		/// </summary>
		private void bGW_WPI_AddFile_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			WR8_WPI_AddFile();
		}
		
		/// <summary>
		/// Copies the picked file into the subfolder under its own name, replacing a file of that
		/// name because overwrite is true; picking C:\Setup\tool.msi, for example, writes tool.msi
		/// into that subfolder of Folder_Apps.
		/// </summary>
		private void WR8_WPI_AddFile()
		{
			System.IO.File.Copy("" + Remover_Panel_System_Tab_WPI_Methods_OOBE_FileNamePath.Text + "", "" + Folder_Apps + @"\WinReducerPI\" + Remover_Panel_System_Tab_WPI_Methods_OOBE_FileName.Text + "", true);
		}
		
		/// <summary>
		/// Runs back on the UI thread once the worker ends. It hides Wait, appends the launch line
		/// for the copied file and shows again the four controls that the add button hid.
		/// </summary>
		private void bGW_WPI_AddFile_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			Remover_Panel_System_Tab_WPI_Methods_OOBE_Wait.Visible = false;
			// The appended path starts with the %CDROM% variable, then the subfolder, then the
			// file name, all inside double quotes; for tool.msi the line ends in \tool.msi". The
			// quotes keep a name containing spaces as one token when the line is run as a command.
			Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("\"%CDROM%\\WinReducerPI\\" + Remover_Panel_System_Tab_WPI_Methods_OOBE_FileName.Text + "\"");
			Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.AppendText("\n");
			Remover_Panel_System_Tab_WPI_Methods_OOBE_Activate.Visible = true;
			Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.Visible = true;
			Remover_Panel_System_Tab_WPI_Methods_OOBE_FileAdd.Visible = true;
			Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.Visible = true;
		}
		
		/// <summary>
		/// A right-click opens the context menu at offset 0,0 of the list, its top-left corner, not
		/// at the cursor.
		/// </summary>
		private void Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
			if (e.Button == MouseButtons.Right) {
				Remover_Panel_System_Tab_WPI_Methods_OOBE_ConTextMenu.Show(Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList, 0, 0);
			}
		}
		
		/// <summary>
		/// Maps the clicked menu item to Copy, Cut or Paste by its displayed text, so the menu
		/// items must carry the same strings as the first three attribute values of the language
		/// file's ContextMenu1 element. An item whose text matches none of them does nothing.
		/// </summary>
		private void Remover_Panel_System_Tab_WPI_Methods_OOBE_ConTextMenu_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			int index = 0;
			XmlNodeList nodes = null;
			XmlDocument document = null;
			document = new XmlDocument();
			document.XmlResolver = null;
			// The language file is read again on every click, so the labels always follow its
			// current content; it must exist and be well-formed XML, or Load throws.
			document.Load("" + File_Language + "");
			nodes = document.GetElementsByTagName("Remover");
			
			for (index = 0; index < nodes.Count; index++) {
				
				// Each Remover element is tested by the name of its first attribute, so each one
				// needs at least one attribute: Attributes.Item returns null past the end, and
				// reading Name from that throws.
				if ((nodes.Item(index).Attributes.Item(0).Name == "ContextMenu1")) {
					
					// Attribute positions are fixed: 0 holds the copy label, 1 the cut label and 2
					// the paste label. The three tests are independent, so two equal labels would
					// run both actions on one click.
					if (e.ClickedItem.Text == "" + nodes.Item(index).Attributes.Item(0).InnerText + "") {
						Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.Copy();
					}
					
					
					if (e.ClickedItem.Text == "" + nodes.Item(index).Attributes.Item(1).InnerText + "") {
						Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.Cut();
					}
					
					
					if (e.ClickedItem.Text == "" + nodes.Item(index).Attributes.Item(2).InnerText + "") {
						Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.Paste();
					}
				}
			}
		}
		
		/// <summary>
		/// Draws the on or off picture at 0,0, scaled to 50 by 35 pixels, over the check box, using
		/// the file paths held in Options_Folders_ON and Options_Folders_OFF. The image is loaded
		/// from disk on every paint and disposed by the using block, so the file is not held open
		/// between paints. When the file is missing, only the control's own painting shows.
		/// </summary>
		private void Remover_Panel_System_Tab_WPI_Methods_OOBE_Activate_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			
			if ((Remover_Panel_System_Tab_WPI_Methods_OOBE_Activate.Checked == true)) {
				
				if (System.IO.File.Exists("" + Options_Folders_ON.Text + "")) {
					using (System.Drawing.Image image = System.Drawing.Image.FromFile("" + Options_Folders_ON.Text + "")) {
						e.Graphics.DrawImage(image, 0, 0, 50, 35);
					}
				}
			} else {
				
				if (System.IO.File.Exists("" + Options_Folders_OFF.Text + "")) {
					using (System.Drawing.Image image = System.Drawing.Image.FromFile("" + Options_Folders_OFF.Text + "")) {
						e.Graphics.DrawImage(image, 0, 0, 50, 35);
					}
				}
			}
		}
		
		/// <summary>
		/// Fills the help panel for the activate check box: the title comes from attribute 1 and
		/// the body from attribute 2 of the Tips element whose first attribute value is the OOBE
		/// Configuration key. The matching hover handlers below use the same lookup and change only
		/// the body index: 3 for the add button, 4 for the list and 5 for the options.
		/// </summary>
		private void Remover_Panel_System_Tab_WPI_Methods_OOBE_Activate_MouseHover(object sender, System.EventArgs e)
		{
			XmlNodeList nodes = null;
			int removerIndex = 0;
			int tipIndex = 0;
			XmlDocument document = null;
			string found = null;
			document = null;
			nodes = null;
			found = "0";
			document = new XmlDocument();
			// With XmlResolver set to null, loading the document does not fetch any external DTDs
			// or entities it refers to.
			document.XmlResolver = null;
			document.Load("" + File_Language + "");
			nodes = document.GetElementsByTagName("Tips");
			
			// The loop does not stop at a match, so if several Tips elements share the key, the
			// last one's texts are shown.
			for (tipIndex = 0; tipIndex < nodes.Count; tipIndex++) {
				
				if (nodes.Item(tipIndex).Attributes.Item(0).InnerText == "OOBE Configuration") {
					Informations.Text = "" + nodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + nodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
					found = "1";
				}
			}
			
			
			// found is a string flag, "0" or "1". When no Tips entry matched, the Remover element
			// whose first attribute is named Informations supplies the title from attribute 0 and
			// a generic hover body from attribute 2.
			if (found == "0") {
				nodes = document.GetElementsByTagName("Remover");
				
				for (removerIndex = 0; removerIndex < nodes.Count; removerIndex++) {
					
					if ((nodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")) {
						Informations.Text = "" + nodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + nodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
					}
				}
			}
		}
		
		/// <summary>
		/// Restores the resting texts: attribute 0 of the Informations element as the title and
		/// attribute 1 as the body. Attribute 1 is therefore the idle text, while attribute 2 is
		/// the generic hover fallback.
		/// </summary>
		private void Remover_Panel_System_Tab_WPI_Methods_OOBE_Activate_MouseLeave(object sender, System.EventArgs e)
		{
			int index = 0;
			XmlNodeList nodes = null;
			XmlDocument document = null;
			document = new XmlDocument();
			document.XmlResolver = null;
			document.Load("" + File_Language + "");
			nodes = document.GetElementsByTagName("Remover");
			
			for (index = 0; index < nodes.Count; index++) {
				
				if ((nodes.Item(index).Attributes.Item(0).Name == "Informations")) {
					Informations.Text = "" + nodes.Item(index).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + nodes.Item(index).Attributes.Item(1).InnerText + "";
				}
			}
		}
		
		/// <summary>
		/// Same lookup as the activate hover, except that the body comes from attribute 3 of the
		/// matching Tips element.
		/// </summary>
		private void Remover_Panel_System_Tab_WPI_Methods_OOBE_FileAdd_MouseHover(object sender, System.EventArgs e)
		{
			XmlNodeList nodes = null;
			int removerIndex = 0;
			int tipIndex = 0;
			XmlDocument document = null;
			string found = null;
			document = null;
			nodes = null;
			found = "0";
			document = new XmlDocument();
			document.XmlResolver = null;
			document.Load("" + File_Language + "");
			nodes = document.GetElementsByTagName("Tips");
			
			for (tipIndex = 0; tipIndex < nodes.Count; tipIndex++) {
				
				if (nodes.Item(tipIndex).Attributes.Item(0).InnerText == "OOBE Configuration") {
					Informations.Text = "" + nodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + nodes.Item(tipIndex).Attributes.Item(3).InnerText + "";
					found = "1";
				}
			}
			
			
			if (found == "0") {
				nodes = document.GetElementsByTagName("Remover");
				
				for (removerIndex = 0; removerIndex < nodes.Count; removerIndex++) {
					
					if ((nodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")) {
						Informations.Text = "" + nodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + nodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
					}
				}
			}
		}
		
		/// <summary>
		/// Writes back the same resting texts as every other MouseLeave handler in this panel.
		/// </summary>
		private void Remover_Panel_System_Tab_WPI_Methods_OOBE_FileAdd_MouseLeave(object sender, System.EventArgs e)
		{
			int index = 0;
			XmlNodeList nodes = null;
			XmlDocument document = null;
			document = new XmlDocument();
			document.XmlResolver = null;
			document.Load("" + File_Language + "");
			nodes = document.GetElementsByTagName("Remover");
			
			for (index = 0; index < nodes.Count; index++) {
				
				if ((nodes.Item(index).Attributes.Item(0).Name == "Informations")) {
					Informations.Text = "" + nodes.Item(index).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + nodes.Item(index).Attributes.Item(1).InnerText + "";
				}
			}
		}
		
		/// <summary>
		/// Same lookup again, with the body taken from attribute 4.
		/// </summary>
		private void Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList_MouseHover(object sender, System.EventArgs e)
		{
			XmlNodeList nodes = null;
			int removerIndex = 0;
			int tipIndex = 0;
			XmlDocument document = null;
			string found = null;
			document = null;
			nodes = null;
			found = "0";
			document = new XmlDocument();
			document.XmlResolver = null;
			document.Load("" + File_Language + "");
			nodes = document.GetElementsByTagName("Tips");
			
			for (tipIndex = 0; tipIndex < nodes.Count; tipIndex++) {
				
				if (nodes.Item(tipIndex).Attributes.Item(0).InnerText == "OOBE Configuration") {
					Informations.Text = "" + nodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + nodes.Item(tipIndex).Attributes.Item(4).InnerText + "";
					found = "1";
				}
			}
			
			
			if (found == "0") {
				nodes = document.GetElementsByTagName("Remover");
				
				for (removerIndex = 0; removerIndex < nodes.Count; removerIndex++) {
					
					if ((nodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")) {
						Informations.Text = "" + nodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + nodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
					}
				}
			}
		}
		
		/// <summary>
		/// Pointer left the list, so the resting texts return.
		/// </summary>
		private void Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList_MouseLeave(object sender, System.EventArgs e)
		{
			int index = 0;
			XmlNodeList nodes = null;
			XmlDocument document = null;
			document = new XmlDocument();
			document.XmlResolver = null;
			document.Load("" + File_Language + "");
			nodes = document.GetElementsByTagName("Remover");
			
			for (index = 0; index < nodes.Count; index++) {
				
				if ((nodes.Item(index).Attributes.Item(0).Name == "Informations")) {
					Informations.Text = "" + nodes.Item(index).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + nodes.Item(index).Attributes.Item(1).InnerText + "";
				}
			}
		}
		
		/// <summary>
		/// Same lookup, with the body taken from attribute 5, the last index this panel uses.
		/// </summary>
		private void Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions_MouseHover(object sender, System.EventArgs e)
		{
			XmlNodeList nodes = null;
			int removerIndex = 0;
			int tipIndex = 0;
			XmlDocument document = null;
			string found = null;
			document = null;
			nodes = null;
			found = "0";
			document = new XmlDocument();
			document.XmlResolver = null;
			document.Load("" + File_Language + "");
			nodes = document.GetElementsByTagName("Tips");
			
			for (tipIndex = 0; tipIndex < nodes.Count; tipIndex++) {
				
				if (nodes.Item(tipIndex).Attributes.Item(0).InnerText == "OOBE Configuration") {
					Informations.Text = "" + nodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + nodes.Item(tipIndex).Attributes.Item(5).InnerText + "";
					found = "1";
				}
			}
			
			
			if (found == "0") {
				nodes = document.GetElementsByTagName("Remover");
				
				for (removerIndex = 0; removerIndex < nodes.Count; removerIndex++) {
					
					if ((nodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")) {
						Informations.Text = "" + nodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + nodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
					}
				}
			}
		}
		
		/// <summary>
		/// Pointer left the options list, so the resting texts return.
		/// </summary>
		private void Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions_MouseLeave(object sender, System.EventArgs e)
		{
			int index = 0;
			XmlNodeList nodes = null;
			XmlDocument document = null;
			document = new XmlDocument();
			document.XmlResolver = null;
			document.Load("" + File_Language + "");
			nodes = document.GetElementsByTagName("Remover");
			
			for (index = 0; index < nodes.Count; index++) {
				
				if ((nodes.Item(index).Attributes.Item(0).Name == "Informations")) {
					Informations.Text = "" + nodes.Item(index).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + nodes.Item(index).Attributes.Item(1).InnerText + "";
				}
			}
		}
		
		/// <summary>
		/// Loads a .reg file into the editor and records its full path and bare name; the save
		/// handler later uses these to choose the output name. The dialog opens in
		/// Folder_Integrate.
		/// </summary>
		private void Remover_Panel_System_Tab_RegistryIntegrator_Add_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dialog = null;
			StreamReader reader = null;
			dialog = new OpenFileDialog();
			dialog.InitialDirectory = "" + Folder_Integrate + "";
			dialog.Filter = "Reg File|*.reg";
			
			if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				
				Remover_Panel_System_Tab_RegistryIntegrator_Add_FileNamePath.Text = "" + dialog.FileName + "";
				Remover_Panel_System_Tab_RegistryIntegrator_Add_FileName.Text = "" + dialog.SafeFileName + "";
				
				
				// Reads the whole file in one call and replaces the editor's content. The
				// StreamReader path constructor detects a byte-order mark, so UTF-16 and UTF-8
				// files with a BOM are read as text.
				if (System.IO.File.Exists("" + dialog.FileName + "")) {
					reader = new StreamReader("" + dialog.FileName + "");
					Remover_Panel_System_Tab_RegistryIntegrator_Text.Text = "" + reader.ReadToEnd() + "";
					reader.Close();
				}
			}
		}
		
		/// <summary>
		/// Marks every occurrence of three keywords in the editor with a red background and a bold
		/// 9-point font named by File_Font, then reports in a message box whether any were found.
		/// Error_Code carries the result: "0" before the scans, "1" once any loop body runs, and
		/// empty again at the end. Earlier marks are not cleared before a new run.
		/// </summary>
		private void Remover_Panel_System_Tab_RegistryIntegrator_Check_Click(object sender, System.EventArgs e)
		{
			int position = 0;
			string keyword = null;
			XmlNodeList nodes = null;
			int errorIndex = 0;
			int validIndex = 0;
			XmlDocument document = null;
			nodes = null;
			
			position = 0;
			keyword = "HKEY_USERS";
			Error_Code = "0";
			
			// The loop runs while the search start lies before the keyword's last occurrence;
			// LastIndexOf is -1 when the keyword is absent, so the loop is skipped. Example: hits
			// at 10 and 50 give start 0, which selects 10 and moves the start to 11, which selects
			// 50 and moves it to 51, and 51 < 50 ends the loop with both hits marked.
			while (position < Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.LastIndexOf(keyword)) {
				
				// Find selects the next match at or after position, and the two Selection
				// properties then restyle exactly that selection.
				Remover_Panel_System_Tab_RegistryIntegrator_Text.Find(keyword, position, Remover_Panel_System_Tab_RegistryIntegrator_Text.TextLength, RichTextBoxFinds.None);
				
				Remover_Panel_System_Tab_RegistryIntegrator_Text.SelectionBackColor = System.Drawing.Color.Red;
				Remover_Panel_System_Tab_RegistryIntegrator_Text.SelectionFont = new System.Drawing.Font("" + File_Font + "", 9.0f, System.Drawing.FontStyle.Bold);
				
				// Adding 1 moves just past the start of the match found, so the next pass reaches
				// the following occurrence.
				position = Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.IndexOf(keyword, position) + 1;
				Error_Code = "1";
			}
			
			// Each keyword scan starts again from the beginning of the text.
			position = 0;
			keyword = "HKEY_CURRENT_CONFIG";
			
			while (position < Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.LastIndexOf(keyword)) {
				
				Remover_Panel_System_Tab_RegistryIntegrator_Text.Find(keyword, position, Remover_Panel_System_Tab_RegistryIntegrator_Text.TextLength, RichTextBoxFinds.None);
				
				Remover_Panel_System_Tab_RegistryIntegrator_Text.SelectionBackColor = System.Drawing.Color.Red;
				Remover_Panel_System_Tab_RegistryIntegrator_Text.SelectionFont = new System.Drawing.Font("" + File_Font + "", 9.0f, System.Drawing.FontStyle.Bold);
				
				position = Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.IndexOf(keyword, position) + 1;
				Error_Code = "1";
			}
			
			position = 0;
			// This keyword is matched as a plain substring anywhere in the text, including inside
			// values or comment lines.
			keyword = "ControlSet002";
			
			while (position < Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.LastIndexOf(keyword)) {
				
				Remover_Panel_System_Tab_RegistryIntegrator_Text.Find(keyword, position, Remover_Panel_System_Tab_RegistryIntegrator_Text.TextLength, RichTextBoxFinds.None);
				
				Remover_Panel_System_Tab_RegistryIntegrator_Text.SelectionBackColor = System.Drawing.Color.Red;
				Remover_Panel_System_Tab_RegistryIntegrator_Text.SelectionFont = new System.Drawing.Font("" + File_Font + "", 9.0f, System.Drawing.FontStyle.Bold);
				
				position = Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.IndexOf(keyword, position) + 1;
				Error_Code = "1";
			}
			
			document = new XmlDocument();
			document.XmlResolver = null;
			document.Load("" + File_Language + "");
			
			
			// Both branches look up the Remover element whose first attribute is named Registry4:
			// attribute 0 is the no-match text shown with the Asterisk icon, and attribute 1 is
			// the match text shown with the Hand icon.
			if (Error_Code == "0") {
				nodes = document.GetElementsByTagName("Remover");
				
				for (validIndex = 0; validIndex < nodes.Count; validIndex++) {
					
					if ((nodes.Item(validIndex).Attributes.Item(0).Name == "Registry4")) {
						System.Windows.Forms.MessageBox.Show("" + nodes.Item(validIndex).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			} else if (Error_Code == "1") {
				nodes = document.GetElementsByTagName("Remover");
				
				for (errorIndex = 0; errorIndex < nodes.Count; errorIndex++) {
					
					if ((nodes.Item(errorIndex).Attributes.Item(0).Name == "Registry4")) {
						System.Windows.Forms.MessageBox.Show("" + nodes.Item(errorIndex).Attributes.Item(1).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
			
			// After the message, Error_Code holds an empty string rather than the check's result.
			Error_Code = "";
		}
		
		/// <summary>
		/// Writes the editor text as plain text into Folder_Integrate. It keeps the loaded file's
		/// name while that source file still exists, and otherwise uses BelraTro.reg. An
		/// existing file of that name is replaced.
		/// </summary>
		private void Remover_Panel_System_Tab_RegistryIntegrator_Save_Click(object sender, System.EventArgs e)
		{
			XmlNodeList nodes = null;
			int failIndex = 0;
			int successIndex = 0;
			XmlDocument document = null;
			nodes = null;
			
			
			// The target folder is always Folder_Integrate, even when the file was loaded from
			// somewhere else; loading D:\x\fix.reg, for example, saves the text as fix.reg in
			// Folder_Integrate.
			if (System.IO.File.Exists("" + Remover_Panel_System_Tab_RegistryIntegrator_Add_FileNamePath.Text + "")) {
				Remover_Panel_System_Tab_RegistryIntegrator_Text.SaveFile("" + Folder_Integrate + @"\" + Remover_Panel_System_Tab_RegistryIntegrator_Add_FileName.Text + "", RichTextBoxStreamType.PlainText);
			} else {
				// The default name is written back into the name control, so the existence test
				// below and any later save use it too.
				Remover_Panel_System_Tab_RegistryIntegrator_Add_FileName.Text = "BelraTro.reg";
				Remover_Panel_System_Tab_RegistryIntegrator_Text.SaveFile("" + Folder_Integrate + @"\" + Remover_Panel_System_Tab_RegistryIntegrator_Add_FileName.Text + "", RichTextBoxStreamType.PlainText);
			}
			
			document = new XmlDocument();
			document.XmlResolver = null;
			document.Load("" + File_Language + "");
			
			// Success is judged by whether the target file exists after the write. Attribute 3 of
			// the Save element holds the success text and attribute 4 the failure text, each shown
			// after four leading spaces.
			if (System.IO.File.Exists("" + Folder_Integrate + @"\" + Remover_Panel_System_Tab_RegistryIntegrator_Add_FileName.Text + "")) {
				nodes = document.GetElementsByTagName("Remover");
				
				for (successIndex = 0; successIndex < nodes.Count; successIndex++) {
					
					if ((nodes.Item(successIndex).Attributes.Item(0).Name == "Save")) {
						System.Windows.Forms.MessageBox.Show("    " + nodes.Item(successIndex).Attributes.Item(3).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			} else {
				nodes = document.GetElementsByTagName("Remover");
				
				for (failIndex = 0; failIndex < nodes.Count; failIndex++) {
					
					if ((nodes.Item(failIndex).Attributes.Item(0).Name == "Save")) {
						System.Windows.Forms.MessageBox.Show("    " + nodes.Item(failIndex).Attributes.Item(4).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
		}
		
		/// <summary>
		/// Same right-click handling as the file list, anchored at the editor's top-left corner.
		/// </summary>
		private void Remover_Panel_System_Tab_RegistryIntegrator_Text_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
			if (e.Button == MouseButtons.Right) {
				Remover_Panel_System_Tab_RegistryIntegrator_ContextMenu.Show(Remover_Panel_System_Tab_RegistryIntegrator_Text, 0, 0);
			}
		}
		
		/// <summary>
		/// Uses the same ContextMenu1 labels as the file list menu, so both menus must carry
		/// identical item texts for Copy, Cut and Paste to be recognised.
		/// </summary>
		private void Remover_Panel_System_Tab_RegistryIntegrator_ContextMenu_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			int index = 0;
			XmlNodeList nodes = null;
			XmlDocument document = null;
			document = new XmlDocument();
			document.XmlResolver = null;
			document.Load("" + File_Language + "");
			nodes = document.GetElementsByTagName("Remover");
			
			for (index = 0; index < nodes.Count; index++) {
				
				if ((nodes.Item(index).Attributes.Item(0).Name == "ContextMenu1")) {
					
					if (e.ClickedItem.Text == "" + nodes.Item(index).Attributes.Item(0).InnerText + "") {
						Remover_Panel_System_Tab_RegistryIntegrator_Text.Copy();
					}
					
					
					if (e.ClickedItem.Text == "" + nodes.Item(index).Attributes.Item(1).InnerText + "") {
						Remover_Panel_System_Tab_RegistryIntegrator_Text.Cut();
					}
					
					
					if (e.ClickedItem.Text == "" + nodes.Item(index).Attributes.Item(2).InnerText + "") {
						Remover_Panel_System_Tab_RegistryIntegrator_Text.Paste();
					}
				}
			}
		}

        // If the CheckBox is checked then the Registry Integrator controls are enabled, otherwise they are disabled.
        private void Remover_Panel_System_Tab_RegistryIntegrator_Activate_CheckedChanged(object sender, EventArgs e)
        {

            // Enabling and disabling the editor together with the buttons also governs its menu: a
            // disabled editor receives no MouseDown, so its context menu cannot open while
            // unchecked.
            if (Remover_Panel_System_Tab_RegistryIntegrator_Activate.Checked)
            {
                Remover_Panel_System_Tab_RegistryIntegrator_Add.Enabled = true;
                Remover_Panel_System_Tab_RegistryIntegrator_Check.Enabled = true;
                Remover_Panel_System_Tab_RegistryIntegrator_Save.Enabled = true;
                Remover_Panel_System_Tab_RegistryIntegrator_Text.Enabled = true;
            }
            else
                if (!Remover_Panel_System_Tab_RegistryIntegrator_Activate.Checked)
                {
                    Remover_Panel_System_Tab_RegistryIntegrator_Add.Enabled = false;
                    Remover_Panel_System_Tab_RegistryIntegrator_Check.Enabled = false;
                    Remover_Panel_System_Tab_RegistryIntegrator_Save.Enabled = false;
                    Remover_Panel_System_Tab_RegistryIntegrator_Text.Enabled = false;
                }
        }

        // Check if a file exists and use it as part of the source for the CheckBox.
        private void Remover_Panel_System_Tab_RegistryIntegrator_Activate_Paint(object sender, PaintEventArgs e)
        {

            // Same 50 by 35 picture drawing as the OOBE activate box, with the image loaded and
            // disposed on each paint.
            if (Remover_Panel_System_Tab_RegistryIntegrator_Activate.Checked)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    using (Image Picture = Image.FromFile("" + Options_Folders_ON.Text + ""))
                    {
                        e.Graphics.DrawImage(Picture, 0, 0, 50, 35);
                    }
                }
            }
            else if
            (
                !Remover_Panel_System_Tab_RegistryIntegrator_Activate.Checked &&
                File.Exists("" + Options_Folders_OFF.Text + "")
            )
            {
                using (Image Picture = Image.FromFile("" + Options_Folders_OFF.Text + ""))
                {
                    e.Graphics.DrawImage(Picture, 0, 0, 50, 35);
                }
            }
        }

        // If a user hover with the mouse over the CheckBox then a Informations/Tips will be shown.
        private void Remover_Panel_System_Tab_RegistryIntegrator_Activate_MouseHover(object sender, EventArgs e)
        {
            int indexAttribute, indexRemover;
            string Found;
            XmlNodeList languageNodes;
            XmlDocument languageXml = null;
            Found = null;
            languageNodes = null;

            Found = "0";
            languageXml = new XmlDocument();
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");

            for (indexAttribute = 0; indexAttribute < languageNodes.Count; indexAttribute++)
            {
                // The Tips key here is the registry integrator's title string. This hover takes
                // the body from attribute 2, and the Add, Check and Save hovers take it from 3, 4
                // and 5.
                if (languageNodes.Item(indexAttribute).Attributes.Item(0).InnerText == "WinReducer Registry Integrator")
                {
                    
                    Informations.Text = "" + languageNodes.Item(indexAttribute).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(indexAttribute).Attributes.Item(2).InnerText + "";
                    Found = "1";
                }
            }

            // The fallback is the same Informations element and attribute 2 as in the OOBE hover
            // handlers.
            if (Found == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");

                for (indexRemover = 0; indexRemover < languageNodes.Count; indexRemover++)
                {
                    if (languageNodes.Item(indexRemover).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(indexRemover).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(indexRemover).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        // If a user move the mouse away from this place then return to the first layout.
        private void Remover_Panel_System_Tab_RegistryIntegrator_Activate_MouseLeave(object sender, EventArgs e)
        {
            int index;
            XmlNodeList languageNodes;
            XmlDocument languageXml = null;
            languageNodes = null;

            languageXml = new XmlDocument();
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");

            for (index = 0; index < languageNodes.Count; index++)
            {
                // Restores attribute 0 as the title and attribute 1 as the resting body.
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }

        //********************************************************************************//
        //Button - Add.
        //********************************************************************************//
        private void Remover_Panel_System_Tab_RegistryIntegrator_Add_MouseHover(object sender, EventArgs e)
        {
            int indexAttribute, indexRemover;
            string Found;
            XmlNodeList languageNodes;
            XmlDocument languageXml = null;
            Found = null;
            languageNodes = null;

            Found = "0";
            languageXml = new XmlDocument();
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");

            for (indexAttribute = 0; indexAttribute < languageNodes.Count; indexAttribute++)
            {
                // Body text for the Add button is attribute 3 of the matching Tips element.
                if (languageNodes.Item(indexAttribute).Attributes.Item(0).InnerText == "WinReducer Registry Integrator")
                {
                    Informations.Text = "" + languageNodes.Item(indexAttribute).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(indexAttribute).Attributes.Item(3).InnerText + "";
                    Found = "1";
                }
            }

            if (Found == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");

                for (indexRemover = 0; indexRemover < languageNodes.Count; indexRemover++)
                {
                    if (languageNodes.Item(indexRemover).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(indexRemover).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(indexRemover).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        // If a user move the mouse away from this place then return to the first layout.
        // Button - Add.
        private void Remover_Panel_System_Tab_RegistryIntegrator_Add_MouseLeave(object sender, EventArgs e)
        {
            int index;
            XmlNodeList languageNodes;
            XmlDocument languageXml = null;
            languageNodes = null;

            languageXml = new XmlDocument();
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");

            // Same restore as the other MouseLeave handlers: title from attribute 0, body from
            // attribute 1.
            for (index = 0; index < languageNodes.Count; index++)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }

        //********************************************************************************//
        //Button - Check.
        //********************************************************************************//
        private void Remover_Panel_System_Tab_RegistryIntegrator_Check_MouseHover(object sender, EventArgs e)
        {
            int indexAttribute, indexRemover;
            string Found;
            XmlNodeList languageNodes;
            XmlDocument languageXml = null;
            Found = null;
            languageNodes = null;

            Found = "0";
            languageXml = new XmlDocument();
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");

            for (indexAttribute = 0; indexAttribute < languageNodes.Count; indexAttribute++)
            {
                // Body text for the Check button is attribute 4 of the matching Tips element.
                if (languageNodes.Item(indexAttribute).Attributes.Item(0).InnerText == "WinReducer Registry Integrator")
                {
                    Informations.Text = "" + languageNodes.Item(indexAttribute).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(indexAttribute).Attributes.Item(4).InnerText + "";
                    Found = "1";
                }
            }

            if (Found == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");

                for (indexRemover = 0; indexRemover < languageNodes.Count; indexRemover++)
                {
                    if (languageNodes.Item(indexRemover).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(indexRemover).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(indexRemover).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        // If a user move the mouse away from this place then return to the first layout.
        // Button - Check.
        private void Remover_Panel_System_Tab_RegistryIntegrator_Check_MouseLeave(object sender, EventArgs e)
        {
            int index;
            XmlNodeList languageNodes;
            XmlDocument languageXml = null;
            languageNodes = null;

            languageXml = new XmlDocument();
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");

            // If several Informations elements exist, the last one's texts remain.
            for (index = 0; index < languageNodes.Count; index++)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }

        //********************************************************************************//
        //Button - Save.
        //********************************************************************************//
        private void Remover_Panel_System_Tab_RegistryIntegrator_Save_MouseHover(object sender, EventArgs e)
        {
            int indexAttribute, indexRemover;
            string Found;
            XmlNodeList languageNodes;
            XmlDocument languageXml = null;
            Found = null;
            languageNodes = null;

            Found = "0";
            languageXml = new XmlDocument();
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");

            for (indexAttribute = 0; indexAttribute < languageNodes.Count; indexAttribute++)
            {
                // Body text for the Save button is attribute 5 of the matching Tips element.
                if (languageNodes.Item(indexAttribute).Attributes.Item(0).InnerText == "WinReducer Registry Integrator")
                {
                    Informations.Text = "" + languageNodes.Item(indexAttribute).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(indexAttribute).Attributes.Item(5).InnerText + "";
                    Found = "1";
                }
            }

            if (Found == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");

                for (indexRemover = 0; indexRemover < languageNodes.Count; indexRemover++)
                {
                    if (languageNodes.Item(indexRemover).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(indexRemover).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(indexRemover).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        // If a user move the mouse away from this place then return to the first layout.
        // Button - Save.
        private void Remover_Panel_System_Tab_RegistryIntegrator_Save_MouseLeave(object sender, EventArgs e)
        {
            int index;
            XmlNodeList languageNodes;
            XmlDocument languageXml = null;
            languageNodes = null;

            languageXml = new XmlDocument();
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");

            for (index = 0; index < languageNodes.Count; index++)
            {
                // Only the Remover element whose first attribute is named Informations changes the
                // panel; other Remover elements are skipped.
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }
	}
}
