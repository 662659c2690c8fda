using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        private void Theme()
        {
            //Open the file Theme.xml
            Error_Code = "0";
            if (File.Exists(File_Theme + "\\Theme.xml"))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(File_Theme + "\\Theme.xml");
                XmlNodeList list = doc.GetElementsByTagName("Remover");
                for (int i = 0; i < list.Count; i++)
                {
                    //Load Background
                    if (list.Item(i).Attributes.Item(0).Name == "Background")
                    {
                        if (File.Exists(File_Theme + "\\" + list.Item(i).Attributes.Item(0).InnerText))
                        {this.BackgroundImage = Image.FromFile(File_Theme + "\\" + list.Item(i).Attributes.Item(0).InnerText);}
                        else
                        {Error_Code = "1";}
                    }

                    //Load Arrow Down
                    if (list.Item(i).Attributes.Item(0).Name == "ArrowDown")
                    {
                        if (File.Exists(File_Theme + "\\" + list.Item(i).Attributes.Item(0).InnerText))
                        { Arrow_Down.BackgroundImage = Image.FromFile(File_Theme + "\\" + list.Item(i).Attributes.Item(0).InnerText); }
                        else
                        { Error_Code = "1"; }
                    }

                    //Load Load and Save Button
                    if (list.Item(i).Attributes.Item(0).Name == "Load")
                    {
                        if (File.Exists(File_Theme + "\\" + list.Item(i).Attributes.Item(0).InnerText))
                        {Remover_Load.BackgroundImage = Image.FromFile(File_Theme + "\\" + list.Item(i).Attributes.Item(0).InnerText); Remover_Save.BackgroundImage = Image.FromFile(File_Theme + "\\" + list.Item(i).Attributes.Item(1).InnerText);}
                        else
                        {Error_Code = "1";}
                    }

                    //Load Launch Button
                    if (list.Item(i).Attributes.Item(0).Name == "Launch")
                    {
                        if (File.Exists(File_Theme + "\\" + list.Item(i).Attributes.Item(0).InnerText))
                        { Remover_Apply.BackgroundImage = Image.FromFile(File_Theme + "\\" + list.Item(i).Attributes.Item(0).InnerText); }
                        else
                        { Error_Code = "1"; }
                    }

                    //Load ON AND OFF Label
                    if (list.Item(i).Attributes.Item(0).Name == "ON")
                    {
                        if (File.Exists(File_Theme + "\\" + list.Item(i).Attributes.Item(0).InnerText))
                        { Options_Folders_ON.Text = File_Theme + "\\" + list.Item(i).Attributes.Item(0).InnerText; }
                        else
                        { Error_Code = "1"; }
                    }
                    if (list.Item(i).Attributes.Item(0).Name == "OFF")
                    {
                        if (File.Exists(File_Theme + "\\" + list.Item(i).Attributes.Item(0).InnerText))
                        { Options_Folders_OFF.Text = File_Theme + "\\" + list.Item(i).Attributes.Item(0).InnerText; }
                        else
                        { Error_Code = "1"; }
                    }

                    //Load Preview
                    if (list.Item(i).Attributes.Item(0).Name == "ThemePreview")
                    {
                        if (File.Exists(File_Theme + "\\" + list.Item(i).Attributes.Item(0).InnerText))
                        {
                            FileStream Stream = new FileStream(File_Theme + "\\" + list.Item(i).Attributes.Item(0).InnerText, FileMode.Open, FileAccess.Read);
                            Remover_Panel_Appearance_WinReducerThemePack_Preview.BackgroundImageLayout = ImageLayout.Tile;
                            using (Image image = Image.FromStream(Stream)) Remover_Panel_Appearance_WinReducerThemePack_Preview.Image = new Bitmap(image);
                            Stream.Close();
                        }
                        else
                        { Error_Code = "1"; }
                    }

                }
            }
        }
    }
}
