/*
 * Applies an XML theme to the options form and opens whichever options panel a marker file asks
 * for. Theme reads Theme.xml from the File_Theme folder and loads the error logo. Then, for each
 * of the Folders, Infos, Themes and Updates marker files found in the working directory or in
 * Folder_Apps, it copies the matching elements' images and file paths onto that panel and shows
 * it. A missing theme file or referenced file sets Error_Code to "1", which logs a warning and
 * still shows the requested panels. At the end every marker file is deleted, so each request opens
 * its panel once.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using System.Resources;
using System.Runtime.InteropServices; // DllImport

namespace BelraTro
{
    public partial class Form_Options : Form
    {
        /// <summary>
        /// Builds the form's theme and panel visibility from Theme.xml and the marker files.
        /// LauncherText is called only when Theme.xml exists, while the marker cleanup at the end
        /// runs on every path. Error_Code is a string flag: "0" means every referenced file was
        /// found, "1" means at least one lookup failed.
        /// </summary>
        private void Theme()
            {
                // Reset first, so a failure left over from an earlier call does not trigger the
                // warning and panel recovery block below.
                Error_Code = "0";
                // Without Theme.xml nothing is read and LauncherText is skipped; the error flag
                // alone then decides which panels appear.
                if (File.Exists(File_Theme + "\\Theme.xml")) // We test the Thème Manager file
                   {
                       XmlDocument MyXmlDocument = new XmlDocument();
                       // With the resolver set to null, the document loads without fetching any
                       // external DTDs or entities it refers to.
                       MyXmlDocument.XmlResolver = null;
                       MyXmlDocument.Load(File_Theme + "\\Theme.xml");
                       // GetElementsByTagName matches elements by name anywhere in the document,
                       // so only tag names matter, not how the theme file nests them.
                       XmlNodeList List_Error = MyXmlDocument.GetElementsByTagName("Error"); 

                       // Each element is matched on its first attribute only. The attribute's name
                       // picks the target and its value is a file name relative to File_Theme. For
                       // example, with File_Theme "Skin" and <Error Logo="a.png"/>, the path
                       // checked and loaded is "Skin\a.png".
                       for (int o = 0; o < List_Error.Count; o++)
                            {
                                if (List_Error.Item(o).Attributes[0].Name == "Logo")
                                   {
                                       if (File.Exists(File_Theme +"\\" + List_Error.Item(o).Attributes[0].InnerText + "")){
                                            using (FileStream fs = new FileStream(File_Theme + "\\" + List_Error.Item(o).Attributes[0].InnerText + "", FileMode.Open))
                                                {
                                                    // The image is copied into a new Bitmap before the
                                                    // using block disposes the decoded image and the
                                                    // stream, so the control keeps a picture that does
                                                    // not depend on the open file.
                                                    using (Image img = Image.FromStream(fs)) {Options_Logo_Error.BackgroundImage = new Bitmap(img);}
                                                    fs.Flush();
                                                    fs.Close();
                                                }
                                            // BackgroundImageLayout here is the form's own
                                            // property, not the logo control's. A missing logo
                                            // file sets the error flag instead of throwing.
                                            BackgroundImageLayout = ImageLayout.None;} else {Error_Code = "1";}
                                   }
                            }

                       // A marker file is a request to show a panel. Only its existence is
                       // checked, never its content. The bare name is resolved against the current
                       // working directory and the second form against Folder_Apps.
                       if (File.Exists("Folders") || File.Exists(Folder_Apps + "\\Folders"))
                           {
                               XmlNodeList listNodes2 = MyXmlDocument.GetElementsByTagName("Folders");

                               for (int i = 0; i < listNodes2.Count; i++)
                                    {
                                        if (listNodes2.Item(i).Attributes[0].Name == "Background")
                                           {
                                               // Image.FromFile keeps the file open while the image
                                               // is in use. Several sections may set the form
                                               // background, and when more than one marker exists,
                                               // the last section run wins, which is Updates.
                                               if (File.Exists(File_Theme + "\\" + listNodes2.Item(i).Attributes[0].InnerText + "")) {BackgroundImage = Image.FromFile(File_Theme + "\\" + listNodes2.Item(i).Attributes[0].InnerText + "");}
                                               else {Error_Code = "1";}
                                           }

                                        if (listNodes2.Item(i).Attributes[0].Name == "Logo")
                                           {
                                               if (File.Exists(File_Theme + "\\" + listNodes2.Item(i).Attributes[0].InnerText + "")){
                                                    // Unlike the other logo loads, this stream opens for
                                                    // reading only and shares read/write access, so the
                                                    // open does not fail when another handle has the
                                                    // file open for writing.
                                                    using (FileStream fs = new FileStream(File_Theme + "\\" + listNodes2.Item(i).Attributes[0].InnerText + "", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                                        {
                                                            Options_Logo.BackgroundImage = Image.FromStream(fs);
                                                            fs.Flush();
                                                            fs.Close();
                                                        }
                                                    BackgroundImageLayout = ImageLayout.None;} else {Error_Code = "1";}
                                           }

                                        if (listNodes2.Item(i).Attributes[0].Name == "ON")
                                           {
                                               // ON and OFF store the full image path in the
                                               // control's Text rather than an image, so code
                                               // reading these controls later gets a path string.
                                               if (File.Exists(File_Theme + "\\" + listNodes2.Item(i).Attributes[0].InnerText + "")) {Options_Folders_ON.Text = File_Theme + "\\" + listNodes2.Item(i).Attributes[0].InnerText + "";}
                                               else {Error_Code = "1";}
                                           }
                                        if (listNodes2.Item(i).Attributes[0].Name == "OFF")
                                           {
                                               if (File.Exists(File_Theme + "\\" + listNodes2.Item(i).Attributes[0].InnerText + "")) {Options_Folders_OFF.Text = File_Theme + "\\" + listNodes2.Item(i).Attributes[0].InnerText + "";}
                                               else {Error_Code = "1";}
                                           }
                                    }

                               // Bringing the panel to front before showing it lets it cover any
                               // panel made visible earlier in the same call. With several
                               // markers, the last one shown ends up on top.
                               Options_Folders.BringToFront();
                               Options_Folders.Visible = true;
                           }
                       // Infos has no ON/OFF entries; only Background and Logo are read from its
                       // elements.
                       if (File.Exists("Infos") || File.Exists(Folder_Apps + "\\Infos"))
                           {
                               XmlNodeList listNodes3 = MyXmlDocument.GetElementsByTagName("Infos");

                               for (int k = 0; k < listNodes3.Count; k++)
                                    {
                                        if (listNodes3.Item(k).Attributes[0].Name == "Background") {if (File.Exists(File_Theme + "\\" + listNodes3.Item(k).Attributes[0].InnerText + "")) {BackgroundImage = Image.FromFile(File_Theme + "\\" + listNodes3.Item(k).Attributes[0].InnerText + "");} else{Error_Code = "1";}}

                                        if (listNodes3.Item(k).Attributes[0].Name == "Logo")
                                           {
                                               if (File.Exists(File_Theme + "\\" + listNodes3.Item(k).Attributes[0].InnerText + "")){
                                                    using (FileStream fs = new FileStream(File_Theme + "\\" + listNodes3.Item(k).Attributes[0].InnerText + "", FileMode.Open))
                                                        {
                                                            Options_Logo.BackgroundImage = Image.FromStream(fs);
                                                            fs.Flush();
                                                            fs.Close();
                                                        }
                                                    BackgroundImageLayout = ImageLayout.None;} else {Error_Code = "1";}
                                           }
                                    }

                               Options_Infos.BringToFront();
                               Options_Infos.Visible = true;
                           }
                       if (File.Exists("Themes") || File.Exists(Folder_Apps + "\\Themes"))
                           {
                               // Each Name element overwrites the displayed name, so the last one
                               // in the document is shown. If the file has no Name element, the
                               // theme check boxes keep whatever visibility they had before.
                               XmlNodeList listNodes4 = MyXmlDocument.GetElementsByTagName("Name");
                               for (int m = 0; m < listNodes4.Count; m++)
                                    {
                                        Options_Themes_Name.Text = "" + listNodes4.Item(m).InnerText + "";
                                        Options_Themes_ActivateThemes_FadeIn_Check.Visible = true;
                                        Options_Themes_ActivateThemes_FadeIn_Text.Visible = true;
                                        Options_Themes_ActivateThemes_FadeOut_Check.Visible = true;
                                        Options_Themes_ActivateThemes_FadeOut_Text.Visible = true;
                                        Options_Themes_ActivateThemes_IconsBorders_Check.Visible = true;
                                        Options_Themes_ActivateThemes_IconsBorders_Text.Visible = true;
                                        Options_Themes_ActivateThemes_LauncherText_Check.Visible = true;
                                        Options_Themes_ActivateThemes_LauncherText_Text.Visible = true;
                                    }

                               // These loops only ever set Checked to true. Any other text,
                               // including "True" since the comparison is case-sensitive, leaves
                               // the box as it was, so an earlier checked state survives.
                               XmlNodeList listNodes5 = MyXmlDocument.GetElementsByTagName("FadeIn");

                               for (int n = 0; n < listNodes5.Count; n++)
                                    {if (listNodes5.Item(n).InnerText == "true")
                                        {Options_Themes_ActivateThemes_FadeIn_Check.Checked = true;}
                                    }

                               XmlNodeList listNodes6 = MyXmlDocument.GetElementsByTagName("FadeOut");

                               for (int p = 0; p < listNodes6.Count; p++)
                                    {if (listNodes6.Item(p).InnerText == "true")
                                        {Options_Themes_ActivateThemes_FadeOut_Check.Checked = true;}
                                    }

                               XmlNodeList listNodes7 = MyXmlDocument.GetElementsByTagName("Icons");

                               for (int q = 0; q < listNodes7.Count; q++)
                                    {
                                        // Only the first attribute is read, so an Icons element
                                        // carrying both Text and Borders sets just the one written
                                        // first. Both options need two separate Icons elements.
                                        if (listNodes7.Item(q).Attributes[0].Name == "Text" && listNodes7.Item(q).Attributes[0].InnerText == "true")
                                        {Options_Themes_ActivateThemes_LauncherText_Check.Checked = true;}
                                        if (listNodes7.Item(q).Attributes[0].Name == "Borders" && listNodes7.Item(q).Attributes[0].InnerText == "true")
                                        {Options_Themes_ActivateThemes_IconsBorders_Check.Checked = true;}

                                    }

                               // Themes elements use the same Background, Logo, ON and OFF keys as
                               // Folders, but their ON/OFF paths go to the Themes controls.
                               XmlNodeList listNodes = MyXmlDocument.GetElementsByTagName("Themes");

                               for (int i = 0; i < listNodes.Count; i++)
                                    {
                                        if (listNodes.Item(i).Attributes[0].Name == "Background")
                                           {
                                               if (File.Exists(File_Theme + "\\" + listNodes.Item(i).Attributes[0].InnerText + "")) {BackgroundImage = Image.FromFile(File_Theme + "\\" + listNodes.Item(i).Attributes[0].InnerText + "");}
                                               else {Error_Code = "1";}
                                           }

                                        if (listNodes.Item(i).Attributes[0].Name == "Logo")
                                           {
                                               if (File.Exists(File_Theme +"\\" + listNodes.Item(i).Attributes[0].InnerText + "")){
                                                    using (FileStream fs = new FileStream(File_Theme + "\\" + listNodes.Item(i).Attributes[0].InnerText + "", FileMode.Open))
                                                        {
                                                            Options_Logo.BackgroundImage = Image.FromStream(fs);
                                                            fs.Flush();
                                                            fs.Close();
                                                        }
                                                    BackgroundImageLayout = ImageLayout.None;
                                               } else {Error_Code = "1";}
                                           }

                                        if (listNodes.Item(i).Attributes[0].Name == "ON")
                                           {
                                               if (File.Exists(File_Theme +"\\" + listNodes.Item(i).Attributes[0].InnerText + "")) {Options_Themes_ON.Text = File_Theme + "\\" + listNodes.Item(i).Attributes[0].InnerText + "";}
                                               else {Error_Code = "1";}
                                           }

                                        if (listNodes.Item(i).Attributes[0].Name == "OFF")
                                           {
                                               if (File.Exists(File_Theme +"\\" + listNodes.Item(i).Attributes[0].InnerText + "")) {Options_Themes_OFF.Text = File_Theme + "\\" + listNodes.Item(i).Attributes[0].InnerText + "";}
                                               else {Error_Code = "1";}
                                           }
                                    }

                               Options_Themes.BringToFront();
                               Options_Themes.Visible = true;
                           }
                       if (File.Exists("Updates") || File.Exists(Folder_Apps + "\\Updates"))
                           {
                               // The tag read here is Update, while the marker file is named
                               // Updates.
                               XmlNodeList listNodes8 = MyXmlDocument.GetElementsByTagName("Update");

                               for (int r = 0; r < listNodes8.Count; r++)
                                    {
                                        if (listNodes8.Item(r).Attributes[0].Name == "Background") {if (File.Exists(File_Theme + "\\" + listNodes8.Item(r).Attributes[0].InnerText + "")) {BackgroundImage = Image.FromFile(File_Theme + "\\" + listNodes8.Item(r).Attributes[0].InnerText + "");} else {Error_Code = "1";}}
                                        // Download applies only to this section and sets the
                                        // download control's image through Image.FromFile; a
                                        // missing file just sets the flag.
                                        if (listNodes8.Item(r).Attributes[0].Name == "Download") {if (File.Exists(File_Theme + "\\" + listNodes8.Item(r).Attributes[0].InnerText + "")) {Options_Update_Download.BackgroundImage = Image.FromFile(File_Theme + "\\" + listNodes8.Item(r).Attributes[0].InnerText + "");} else {Error_Code = "1";}}

                                        if (listNodes8.Item(r).Attributes[0].Name == "Logo")
                                           {
                                               if (File.Exists(File_Theme +"\\" + listNodes8.Item(r).Attributes[0].InnerText + "")){
                                                    using (FileStream fs = new FileStream(File_Theme + "\\" + listNodes8.Item(r).Attributes[0].InnerText + "", FileMode.Open))
                                                        {
                                                            Options_Logo.BackgroundImage = Image.FromStream(fs);
                                                            fs.Flush();
                                                            fs.Close();
                                                        }
                                                    BackgroundImageLayout = ImageLayout.None;
                                               } else {Error_Code = "1";}
                                           }
                                    }

                               Options_Update.BringToFront();
                               Options_Update.Visible = true;
                           }



                       // LauncherText runs only when Theme.xml was found, after all panel images
                       // have been applied.
                       LauncherText();
                   }
                else {Error_Code = "1";}

                // Recovery path, reached both when Theme.xml is missing and when any referenced
                // image file is absent.
                if (Error_Code == "1")
                 {
                     // The log is appended in the current working directory and created if it does
                     // not exist.
                     using (StreamWriter sw = File.AppendText("BelraTro.log"))
                         {
                             sw.WriteLine("WARNING : A problem with your Theme file has been detected");
                             sw.Flush();
                             sw.Close();
                         }
                     // The Folder_Apps copy takes precedence. Because of the else-if, only one of
                     // the two markers is deleted here, and the cleanup block at the end removes
                     // the other. The panel is shown even though its theme images may not have
                     // loaded.
                     if (File.Exists(Folder_Apps + "\\Folders"))
                         {
                             File.Delete(Folder_Apps + "\\Folders");
                             Options_Folders.BringToFront();
                             Options_Folders.Visible = true;
                         }
                     else if (File.Exists("Folders"))
                          {
                              File.Delete("Folders");
                              Options_Folders.BringToFront();
                              Options_Folders.Visible = true;
                          }

                     if (File.Exists(Folder_Apps + "\\Infos"))
                         {
                             File.Delete(Folder_Apps + "\\Infos");
                             Options_Infos.BringToFront();
                             Options_Infos.Visible = true;
                         }
                     else if (File.Exists("Infos"))
                          {
                              File.Delete("Infos");
                              Options_Infos.BringToFront();
                              Options_Infos.Visible = true;
                          }

                     if (File.Exists(Folder_Apps + "\\Themes"))
                         {
                             File.Delete(Folder_Apps + "\\Themes");
                             Options_Themes.BringToFront();
                             Options_Themes.Visible = true;
                         }
                     else if (File.Exists("Themes"))
                          {
                              File.Delete("Themes");
                              Options_Themes.BringToFront();
                              Options_Themes.Visible = true;
                          }

                     if (File.Exists(Folder_Apps + "\\Updates"))
                         {
                             File.Delete(Folder_Apps + "\\Updates");
                             Options_Update.BringToFront();
                             Options_Update.Visible = true;
                         }
                     else if (File.Exists("Updates"))
                          {
                              File.Delete("Updates");
                              Options_Update.BringToFront();
                              Options_Update.Visible = true;
                          }
                 }

                // Runs on every path, successful or not, so marker files never persist into the
                // next call. Without it, a successful load would leave the markers in place and
                // reopen the panels the next time Theme runs.
                if (File.Exists(Folder_Apps + "\\Folders")) {File.Delete(Folder_Apps + "\\Folders");}
                if (File.Exists("Folders")) {File.Delete("Folders");}
                if (File.Exists(Folder_Apps + "\\Infos")) {File.Delete(Folder_Apps + "\\Infos");}
                if (File.Exists("Infos")) {File.Delete("Infos");}
                if (File.Exists(Folder_Apps + "\\Themes")) {File.Delete(Folder_Apps + "\\Themes");}
                if (File.Exists("Themes")) {File.Delete("Themes");}
                if (File.Exists(Folder_Apps + "\\Updates")) {File.Delete(Folder_Apps + "\\Updates");}
                if (File.Exists("Updates")) {File.Delete("Updates");}
            }
    }
}
