/*
 * Handles the remover form's preset toolbar and option toggles: hover and leave text, checkbox
 * painting, the database link, and loading, saving and applying preset files. Each text handler
 * reloads the XML file at File_Language and searches the "Remover" elements. It finds an entry by
 * the name of its first attribute and then reads attributes by position. Loading checks the chosen
 * file's marker element, copies the file to LOADED_Temp.wccf in Folder_Apps, then calls
 * ClearSettings before Load_Process. Saving and applying both call Apply_Process; saving then
 * copies Temp.xml from Folder_Apps to the chosen path.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Media;
using System.Resources;
using System.Security.Permissions;
using System.Security.AccessControl;
using System.Linq.Expressions;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        #region DESCRIPTION

        /// <summary>
        /// Restores the default info panel when the pointer leaves the Windows Search option, using
        /// the entry whose first attribute is named "Informations". Its attributes 0 and 1 become
        /// the heading and body text.
        /// </summary>
        private void Remover_Presets_ProtectWindowsSearch_MouseLeave(object sender, EventArgs e)
        {
            int i; XmlNodeList mylist = null; XmlDocument doc = null; mylist = null; doc = new XmlDocument();
            doc.Load(@"" + File_Language + "");
            mylist = doc.GetElementsByTagName("Remover");
            for (i = 0; i < mylist.Count; i++)
            {
                // Entries are matched on the attribute's name, not its value. The loop never
                // breaks, so if several elements match, the last one's text is what stays in the
                // labels.
                if (mylist.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + mylist.Item(i).Attributes.Item(0).InnerText +"";
                    Informations_Text.Text = @"" + mylist.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Draws the on or off image over the checkbox face. Options_Folders_ON.Text and
        /// Options_Folders_OFF.Text hold the image paths, so changing those fields changes every
        /// toggle's look at its next repaint.
        /// </summary>
        private void Remover_Presets_AutomaticRemovingProcess_Check_Paint(object sender, PaintEventArgs e)
        {
            bool bolResult; bolResult = true;
            // Checked is compared with true here and with false in the else-if, so exactly one of
            // the two images is chosen on each paint.
            if (Remover_Panel_Presets_AutomaticRemovingProcess_Check.Checked == bolResult)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    // The image is disposed as soon as it is drawn, so the file is not held open
                    // between repaints. It is scaled into a 50 by 35 rectangle at the top-left
                    // corner, whatever its real size.
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0,50,35);
                }
            }
            else if (Remover_Panel_Presets_AutomaticRemovingProcess_Check.Checked == !bolResult)
            {
                // If the chosen image file does not exist, nothing is drawn for this state.
                if (File.Exists(@"" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
        }

        /// <summary>
        /// Same on/off drawing as the other toggles, keyed to the important-files protection
        /// checkbox.
        /// </summary>
        private void Remover_Presets_ProtectImportantFiles_Check_Paint(object sender, PaintEventArgs e)
        {
            bool bolResult; bolResult = true;
            if (Remover_Panel_Presets_ProtectImportantFiles_Check.Checked == bolResult)
            {
                // Path existence is checked on every paint, so an image file added or removed
                // while the form is open shows up at the next repaint.
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Presets_ProtectImportantFiles_Check.Checked == !bolResult)
            {
                if (File.Exists(@"" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
        }

        /// <summary>
        /// Same on/off drawing, keyed to the Metro UI apps protection checkbox.
        /// </summary>
        private void Remover_Presets_ProtectMetroUIApps_Check_Paint(object sender, PaintEventArgs e)
        {
            bool bolResult; bolResult = true;
            if (Remover_Panel_Presets_ProtectMetroUIApps_Check.Checked == bolResult)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Presets_ProtectMetroUIApps_Check.Checked == !bolResult)
            {
                if (File.Exists(@"" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
        }

        /// <summary>
        /// Same on/off drawing, keyed to the MS Office protection checkbox.
        /// </summary>
        private void Remover_Presets_ProtectMSOffice_Check_Paint(object sender, PaintEventArgs e)
        {
            bool bolResult; bolResult = true;
            if (Remover_Panel_Presets_ProtectMSOffice_Check.Checked == bolResult)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Presets_ProtectMSOffice_Check.Checked == !bolResult)
            {
                if (File.Exists(@"" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
        }

        /// <summary>
        /// Same on/off drawing, keyed to the Sysprep protection checkbox.
        /// </summary>
        private void Remover_Presets_ProtectSysprep_Check_Paint(object sender, PaintEventArgs e)
        {
            bool bolResult; bolResult = true;
            if (Remover_Panel_Presets_ProtectSysprep_Check.Checked == bolResult)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Presets_ProtectSysprep_Check.Checked == !bolResult)
            {
                if (File.Exists(@"" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
        }

        /// <summary>
        /// Same on/off drawing, keyed to the VirtualBox protection checkbox.
        /// </summary>
        private void Remover_Presets_ProtectVirtualBox_Check_Paint(object sender, PaintEventArgs e)
        {
            bool bolResult; bolResult = true;
            if (Remover_Panel_Presets_ProtectVirtualBox_Check.Checked == bolResult)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Presets_ProtectVirtualBox_Check.Checked == !bolResult)
            {
                if (File.Exists(@"" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
        }

        /// <summary>
        /// Same on/off drawing, keyed to the VMware Player and Workstation checkbox.
        /// </summary>
        private void Remover_Presets_WMwarePlayerandWorkstation_Check_Paint(object sender, PaintEventArgs e)
        {
            bool bolResult; bolResult = true;
            if (Remover_Panel_Presets_WMwarePlayerandWorkstation_Check.Checked == bolResult)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Presets_WMwarePlayerandWorkstation_Check.Checked == !bolResult)
            {
                if (File.Exists(@"" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
        }

        /// <summary>
        /// Same on/off drawing, keyed to the Windows Activation GUI protection checkbox.
        /// </summary>
        private void Remover_Presets_ProtectWindowsActivationGUI_Check_Paint(object sender, PaintEventArgs e)
        {
            bool bolResult; bolResult = true;
            if (Remover_Panel_Presets_ProtectWindowsActivationGUI_Check.Checked == bolResult)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Presets_ProtectWindowsActivationGUI_Check.Checked == !bolResult)
            {
                if (File.Exists(@"" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
        }

        /// <summary>
        /// Same on/off drawing, keyed to the Windows Search protection checkbox.
        /// </summary>
        private void Remover_Presets_ProtectWindowsSearch_Check_Paint(object sender, PaintEventArgs e)
        {
            bool bolResult; bolResult = true;
            if (Remover_Panel_Presets_ProtectWindowsSearch_Check.Checked == bolResult)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Presets_ProtectWindowsSearch_Check.Checked == !bolResult)
            {
                if (File.Exists(@"" + Options_Folders_OFF.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
        }

        /// <summary>
        /// Opens the database information page through the shell. The language file is read only
        /// when that launch throws.
        /// </summary>
        private void Remover_Panel_Presets_DataBaseInformations_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int i; String strText = null; Exception objError = null; XmlNodeList mylist = null; XmlDocument doc = null; objError = null; doc = null; mylist = null;
            try
            {
                // Process.Start hands the address to the system's default handler, so the result
                // depends on what is registered for it.
                Process.Start(@"" + "http://www.toolsite.example/WR81_Database.html" + "");
            }
            catch (Exception ex)
            {
                // The exception message is kept in strText but is not shown. The user sees only
                // the localized error text.
                objError = ex;
                strText = @"" + objError.Message + "";
                doc = new XmlDocument();
                doc.Load(@"" + File_Language + "");
                // The error text lives under "Update" elements, not "Remover". It is read from
                // attribute 0, the same attribute whose name "Error" identifies the entry.
                mylist = doc.GetElementsByTagName("Update");
                for (i = 0; i < mylist.Count; i++)
                {
                    if (mylist.Item(i).Attributes.Item(0).Name == "Error")
                        MessageBox.Show(@"" + mylist.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                // Leaving right after the message ends the handler on the failure path as well.
                return;
            }
        }

        /// <summary>
        /// Imports a preset. The previous copy is removed, the user is told what loading does, a
        /// .wccf file is picked from Folder_Presets, and its marker element is checked. Only a
        /// matching file is copied and applied.
        /// </summary>
        private void Remover_Load_Click(object sender, EventArgs e)
        {
            int i; OpenFileDialog dlg = null; XmlNodeList mylist = null; XmlDocument item_node = null; XmlDocument doc = null; int i1 = 0; int i2 = 0; int i3 = 0; int i4 = 0; XmlDocument myXml = null; XmlNodeList Nodes0 = null; XmlNodeList item_list = null; Nodes0 = null; myXml = null; dlg = null;mylist = null;

            // The old temporary copy is deleted first. File.Copy below does not overwrite, so it
            // would throw if this file were still there.
            if (File.Exists(@"" + Folder_Apps + "\\LOADED_Temp.wccf"))
                File.Delete(@"" + Folder_Apps + "\\LOADED_Temp.wccf");

            doc = new XmlDocument(); doc.Load(@""+File_Language+"");

            mylist = doc.GetElementsByTagName("Remover");
            for (i1 = 0; i1 < mylist.Count; i1++)
            {
                // The notice comes from attribute 2 of the "Loading1" entry and is shown before
                // the dialog opens, so it appears even if the user then cancels.
                if (mylist.Item(i1).Attributes.Item(0).Name == "Loading1")
                    MessageBox.Show(@"" + "    " + mylist.Item(i1).Attributes.Item(2).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
            dlg = new OpenFileDialog();
            dlg.InitialDirectory = @""+Folder_Presets+"";
            dlg.Filter = "WCCF|*.wccf";
            // The list is fetched again from the same doc, and the dialog title comes from
            // attribute 1 of the "Load" entry.
            mylist = doc.GetElementsByTagName("Remover");
            for (i2 = 0; i2 < mylist.Count; i2++)
            {
                if (mylist.Item(i2).Attributes.Item(0).Name == "Load")
                    dlg.Title = @"" + mylist.Item(i2).Attributes.Item(1).InnerText + "";
            }

            // On Cancel nothing further happens, but LOADED_Temp.wccf has already been deleted.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Remover_Loaded_Saved.Visible = true;
                // The label shows the picked name without its extension. For example "Gaming.wccf"
                // shows as "Gaming". It is set before the file is parsed, so it stays visible even
                // when the parse or version check fails.
                Remover_Loaded_Saved.Text = @"" + dlg.SafeFileName.Replace(".wccf", "") + "";

                myXml = new XmlDocument();
                // With no resolver, the loader does not fetch external DTDs or entities referenced
                // by the preset file.
                myXml.XmlResolver = null;
                try
                {
                    // Only XmlException is caught: malformed XML shows its message and aborts.
                    // Other exceptions, such as I/O errors, are not handled here.
                    myXml.Load(@"" + dlg.FileName + "");
                }
                catch (XmlException ex)
                {
                    MessageBox.Show(@"" + "    " + ex.Message + "", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // The decision below runs once per element with this tag name. If the file has no
                // such element, nothing is copied and no message is shown.
                Nodes0 = myXml.GetElementsByTagName("WinReducer");

                for (i3 = 0; i3 < Nodes0.Count; i3++)
                {
                    // The whole text of the element must equal the expected string exactly; there
                    // is no trimming or partial match.
                    if (Nodes0.Item(i3).InnerText == "8.1")
                    {
                        // The copy is made before ClearSettings and Load_Process run, so
                        // LOADED_Temp.wccf is already in Folder_Apps when they are called.
                        File.Copy(@"" + dlg.FileName + "", @"" + Folder_Apps + "\\LOADED_Temp.wccf");
                        // Settings are cleared before Load_Process is called, so options the
                        // preset does not mention are not left over from earlier use.
                        ClearSettings();
                        Load_Process();

                        // The success message is attribute 3 of the "Load" entry.
                        mylist = doc.GetElementsByTagName("Remover");
                        for (i4 = 0; i4 < mylist.Count; i4++)
                        {
                            if (mylist.Item(i4).Attributes.Item(0).Name == "Load")
                                MessageBox.Show(@"" + "    " + mylist.Item(i4).Attributes.Item(3).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        // A mismatch reloads the language file into a separate document and shows
                        // attribute 4 of the "Load" entry as an error, once for each mismatching
                        // element.
                        item_node = new XmlDocument();
                        item_node.Load(@"" + File_Language + "");
                        item_list = item_node.GetElementsByTagName("Remover");
                        for (i = 0; i < item_list.Count; i++)
                        {
                            if (item_list.Item(i).Attributes.Item(0).Name == "Load")
                                MessageBox.Show(@"" + "    " + item_list.Item(i).Attributes.Item(4).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the Load button's help: attributes 1 and 2 of the "Load" entry become the heading
        /// and body text.
        /// </summary>
        private void Remover_Load_MouseHover(object sender, EventArgs e)
        {
            int i; XmlNodeList mylist = null; XmlDocument doc = null; mylist = null; doc = new XmlDocument();
            doc.Load(@"" + File_Language + "");
            mylist = doc.GetElementsByTagName("Remover");
            for (i = 0; i < mylist.Count; i++)
            {
                if (mylist.Item(i).Attributes.Item(0).Name == "Load")
                {
                    Informations.Text = @"" + mylist.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + mylist.Item(i).Attributes.Item(2).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Puts back the default "Informations" text when the pointer leaves Load, the same way the
        /// other leave handlers do.
        /// </summary>
        private void Remover_Load_MouseLeave(object sender, EventArgs e)
        {
            int i; XmlNodeList mylist = null; XmlDocument doc = null; mylist = null; doc = new XmlDocument();
            doc.Load(@"" + File_Language + "");
            mylist = doc.GetElementsByTagName("Remover");
            for (i = 0; i < mylist.Count; i++)
            {
                if (mylist.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + mylist.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + mylist.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Exports the current settings to a .wccf file picked under Folder_Presets. Apply_Process
        /// runs first, then Temp.xml from Folder_Apps is copied to the chosen path, and the result
        /// is reported from the language file.
        /// </summary>
        private void Remover_Save_Click(object sender, EventArgs e)
        {
            int i, i1, i2, i3, i4; XmlNodeList mylist = null; SaveFileDialog dlg = null; XmlDocument doc = null; DialogResult dlgResult = default(DialogResult); dlg = null; mylist = null; doc = new XmlDocument(); doc.Load(@"" + File_Language + "");

            dlg = new SaveFileDialog();
            dlg.InitialDirectory = @"" + Folder_Presets + "";
            // The dialog's own overwrite prompt is turned off because an existing target is
            // handled below with the localized "Exist" question.
            dlg.Filter = "WCCF|*.wccf"; dlg.OverwritePrompt = false;

            mylist = doc.GetElementsByTagName("Remover");
            for (i = 0; i < mylist.Count; i++)
            {
                if (mylist.Item(i).Attributes.Item(0).Name == "Save")
                    dlg.Title = @"" + mylist.Item(i).Attributes.Item(1).InnerText + "";
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Apply_Process runs before any existence check or copy. It runs even if the user
                // later declines to overwrite.
                Apply_Process();
                // This existence check happens after Apply_Process, so it reflects the target path
                // as it stands at that point.
                if (File.Exists(@"" + dlg.FileName + ""))
                {
                    mylist = doc.GetElementsByTagName("Remover");
                    for (i1 = 0; i1 < mylist.Count; i1++)
                    {
                        // Attributes 0 and 1 of the "Exist" entry are joined with a blank line to
                        // form the question. If the language file has no such entry, dlgResult
                        // stays DialogResult.None and the file is left untouched.
                        if (mylist.Item(i1).Attributes.Item(0).Name == "Exist")
                            dlgResult = MessageBox.Show(@"" + mylist.Item(i1).Attributes.Item(0).InnerText + "\n\n" + mylist.Item(i1).Attributes.Item(1).InnerText + "", "", MessageBoxButtons.YesNo);
                    }
                    // Any answer other than Yes ends the save silently.
                    if (dlgResult == DialogResult.Yes)
                    {
                        // The old file is deleted first because File.Copy is called without
                        // overwrite.
                        File.Delete(@"" + dlg.FileName + "");
                        File.Copy(@"" + Folder_Apps + "\\Temp.xml", @"" + dlg.FileName + "");
                        // Success is judged only by whether the target exists after the copy.
                        // Attribute 3 of "Save" is the success text and attribute 4 the failure
                        // text.
                        if (File.Exists(@"" + dlg.FileName + ""))
                        {
                            mylist = doc.GetElementsByTagName("Remover");
                            for (i2 = 0; i2 < mylist.Count; i2++)
                            {
                                if (mylist.Item(i2).Attributes.Item(0).Name == "Save")
                                    MessageBox.Show(@"" + "    " + mylist.Item(i2).Attributes.Item(3).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            mylist = doc.GetElementsByTagName("Remover");
                            for (i3 = 0; i3 < mylist.Count; i3++)
                            {
                                if (mylist.Item(i3).Attributes.Item(0).Name == "Save")
                                    MessageBox.Show(@"" + "    " + mylist.Item(i3).Attributes.Item(4).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                    }
                }
                else
                {
                    // The target did not exist when checked, so a plain copy without overwrite is
                    // used.
                    File.Copy(@"" + Folder_Apps + "\\Temp.xml", @"" + dlg.FileName + "");
                    // The same existence test and the same "Save" attributes 3 and 4 report the
                    // result as in the overwrite branch.
                    if (File.Exists(@"" + dlg.FileName + ""))
                    {
                        mylist = doc.GetElementsByTagName("Remover");
                        for (i4 = 0; i4 < mylist.Count; i4++)
                        {
                            if (mylist.Item(i4).Attributes.Item(0).Name == "Save")
                                MessageBox.Show(@"" + "    " + mylist.Item(i4).Attributes.Item(3).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        mylist = doc.GetElementsByTagName("Remover");
                        for (i4 = 0; i4 < mylist.Count; i4++)
                        {
                            if (mylist.Item(i4).Attributes.Item(0).Name == "Save")
                                MessageBox.Show(@"" + "    " + mylist.Item(i4).Attributes.Item(4).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the Save button's help: attributes 1 and 2 of the "Save" entry become the heading
        /// and body text.
        /// </summary>
        private void Remover_Save_MouseHover(object sender, EventArgs e)
        {
            int i; XmlNodeList mylist = null; XmlDocument doc = null; mylist = null; doc = new XmlDocument();
            doc.Load(@"" + File_Language + "");
            mylist = doc.GetElementsByTagName("Remover");
            for (i = 0; i < mylist.Count; i++)
            {
                if (mylist.Item(i).Attributes.Item(0).Name == "Save")
                {
                    Informations.Text = @"" + mylist.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + mylist.Item(i).Attributes.Item(2).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Puts back the default "Informations" text when the pointer leaves Save.
        /// </summary>
        private void Remover_Save_MouseLeave(object sender, EventArgs e)
        {
            int i; XmlNodeList mylist = null; XmlDocument doc = null; mylist = null; doc = new XmlDocument();
            doc.Load(@"" + File_Language + "");
            mylist = doc.GetElementsByTagName("Remover");
            for (i = 0; i < mylist.Count; i++)
            {
                if (mylist.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + mylist.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + mylist.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Runs the removal after a Yes/No warning. BGW is set to "1" for the duration,
        /// Xml_Unattended is called, a Remover_Apply file is created, Apply_Process runs, and then
        /// the form closes.
        /// </summary>
        private void Remover_Apply_Click(object sender, EventArgs e)
        {
            int i; DialogResult Button = default(DialogResult);XmlNodeList mylist = null; FileStream File1 = null; FileStream File2 = null; XmlDocument doc = null; doc = new XmlDocument(); doc.Load(@""+File_Language+"");

            mylist = doc.GetElementsByTagName("Remover");
            for (i = 0; i < mylist.Count; i++)
            {
                // The warning text is attribute 2 and its caption attribute 1 of the "Apply"
                // entry. If the entry is missing, Button stays DialogResult.None and nothing is
                // applied.
                if (mylist.Item(i).Attributes.Item(0).Name == "Apply")
                    Button = MessageBox.Show(@"" + "    " + mylist.Item(i).Attributes.Item(2).InnerText + "", @"" + mylist.Item(i).Attributes.Item(1).InnerText + "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }

            if (Button == DialogResult.Yes)
            {
                // Only the location of the Remover_Apply file depends on this check. Both branches
                // set BGW and call Xml_Unattended the same way.
                if (Directory.Exists(@"" + Folder_Apps + ""))
                {
                    // BGW is set before Xml_Unattended, so that call sees the value "1".
                    BGW = "1"; Xml_Unattended();
                    File2 = File.Create(@""+Folder_Apps+"\\Remover_Apply");File2.Close();
                }
                else
                {
                    BGW = "1"; Xml_Unattended();
                    // Without Folder_Apps, the file is created by a relative name and so lands in
                    // the process's current working directory. It is closed right away, leaving an
                    // empty file.
                    File1 = File.Create(@"Remover_Apply");File1.Close();
                }
                // BGW goes back to "0" only after Apply_Process returns, then the form closes. If
                // Apply_Process throws, neither step happens.
                Apply_Process(); BGW = "0"; Close();
            }
        }

        /// <summary>
        /// Shows the Apply button's help. The heading is attribute 1 of "Apply" and the body is
        /// attribute 3, skipping attribute 2, which holds the confirmation text.
        /// </summary>
        private void Remover_Apply_MouseHover(object sender, EventArgs e)
        {
            int i; XmlNodeList mylist = null; XmlDocument doc = null; mylist = null; doc = new XmlDocument();
            doc.Load(@"" + File_Language + "");
            mylist = doc.GetElementsByTagName("Remover");
            for (i = 0; i < mylist.Count; i++)
            {
                if (mylist.Item(i).Attributes.Item(0).Name == "Apply")
                {
                    Informations.Text = @"" + mylist.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + mylist.Item(i).Attributes.Item(3).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Puts back the default "Informations" text when the pointer leaves Apply.
        /// </summary>
        private void Remover_Apply_MouseLeave(object sender, EventArgs e)
        {
            int i; XmlNodeList mylist = null; XmlDocument doc = null; mylist = null; doc = new XmlDocument();
            doc.Load(@"" + File_Language + "");
            mylist = doc.GetElementsByTagName("Remover");
            for (i = 0; i < mylist.Count; i++)
            {
                if (mylist.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + mylist.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + mylist.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        #endregion
    }
}
