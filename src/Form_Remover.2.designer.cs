using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.Security;
using System.IO;
using System.Drawing.Text;
using System.Xml;
using Microsoft.Win32;
using System.Resources;
using System.Windows;
using System.DirectoryServices;


namespace BelraTro {
// Interface Remover - Start...

public partial class Form_Remover : Form 
    {
        void Remover_Panel_Unattended_DPI_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;
            XmlDocument xml = new XmlDocument();

            xml.Load(File_Language + "");
            xnList = xml.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = "" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        void Remover_Panel_Unattended_TurnOffComputerSleep_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;
            String Stop = "0";
                
            XmlDocument xml = new XmlDocument();
            xml.Load(File_Language + "");
            xnList = xml.GetElementsByTagName("Tips");
                    
            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).InnerText == "Turn Off Computer Sleep")
                {
                    this.Informations.Text = "" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    Stop = "1";
                }
            }
            if (Stop == "0")
            {
                xnList = xml.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        this.Informations.Text = "" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        void Remover_Panel_Unattended_TurnOffComputerSleep_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;
            XmlDocument xml = new XmlDocument();

            xml.Load(File_Language + "");
            xnList = xml.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = "" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        void Remover_Panel_Unattended_TurnOffDisplay_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;
            String Stop = "0";
                
            XmlDocument xml = new XmlDocument();
            xml.Load(File_Language + "");
            xnList = xml.GetElementsByTagName("Tips");
                    
            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).InnerText == "Turn Off Display")
                {
                    this.Informations.Text = "" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    Stop = "1";
                }
            }
            if (Stop == "0")
            {
                xnList = xml.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        this.Informations.Text = "" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        void Remover_Panel_Unattended_TurnOffDisplay_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;
            XmlDocument xml = new XmlDocument();

            xml.Load(File_Language + "");
            xnList = xml.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = "" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        void Remover_Panel_Unattended_WinsxsDismCleanup_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;
            String Stop = "0";
            
            XmlDocument xml = new XmlDocument();
            xml.Load(File_Language + "");
            xnList = xml.GetElementsByTagName("Tips");
                    
            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).InnerText == "WinSXS DISM Cleanup")
                {
                    this.Informations.Text = "" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    Stop = "1";
                }
            }
            if (Stop == "0")
            {
                xnList = xml.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        this.Informations.Text = "" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        void Remover_Panel_Unattended_WinsxsDismCleanup_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;
            XmlDocument xml = new XmlDocument();

            xml.Load(File_Language + "");
            xnList = xml.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = "" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        void Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;
            String Stop = "0";
                
            XmlDocument xml = new XmlDocument();
            xml.Load(File_Language + "");
            xnList = xml.GetElementsByTagName("Tips");
                    
            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).InnerText == "WinSXS DISM Cleanup (ResetBase)")
                {
                    this.Informations.Text = "" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    Stop = "1";
                }
            }
            if (Stop == "0")
            {
                xnList = xml.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        this.Informations.Text = "" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        void Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;
            XmlDocument xml = new XmlDocument();

            xml.Load(File_Language + "");
            xnList = xml.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = "" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        void Remover_Panel_Unattended_AdministratorAccount_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;
            String Stop = "0";
                
            XmlDocument xml = new XmlDocument();
            xml.Load(File_Language + "");
            xnList = xml.GetElementsByTagName("Tips");
                    
            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).InnerText == "Administrator Account")
                {
                    this.Informations.Text = "" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    Stop = "1";
                }
            }
            if (Stop == "0")
            {
                xnList = xml.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        this.Informations.Text = "" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        void Remover_Panel_Unattended_AdministratorAccount_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;
            XmlDocument xml = new XmlDocument();

            xml.Load(File_Language + "");
            xnList = xml.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = "" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        void Remover_Panel_Unattended_AdministratorPassword_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;
            String Stop = "0";
            
            XmlDocument xml = new XmlDocument();
            xml.Load(File_Language + "");
            xnList = xml.GetElementsByTagName("Tips");
                    
            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).InnerText == "Administrator Password")
                {
                    this.Informations.Text = "" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    Stop = "1";
                }
            }
            if (Stop == "0")
            {
                xnList = xml.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        this.Informations.Text = "" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        void Remover_Panel_Unattended_AdministratorPassword_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;
            XmlDocument xml = new XmlDocument();

            xml.Load(File_Language + "");
            xnList = xml.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = "" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        void Remover_Panel_Unattended_Administrator_Autologon_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;
            String Stop = "0";
            
            XmlDocument xml = new XmlDocument();
            xml.Load(File_Language + "");
            xnList = xml.GetElementsByTagName("Tips");
                    
            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).InnerText == "Activate Autologon")
                {
                    this.Informations.Text = "" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    Stop = "1";
                }
            }
            if (Stop == "0")
            {
                xnList = xml.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        this.Informations.Text = "" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        void Remover_Panel_Unattended_Administrator_Autologon_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;
            XmlDocument xml = new XmlDocument();

            xml.Load(File_Language + "");
            xnList = xml.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = "" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        void Remover_Panel_Unattended_User_Autologon_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;
            String Stop = "0";
                
            XmlDocument xml = new XmlDocument();
            xml.Load(File_Language + "");
            xnList = xml.GetElementsByTagName("Tips");
                    
            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).InnerText == "Activate Autologon")
                {
                    this.Informations.Text = "" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    Stop = "1";
                }
            }
            if (Stop == "0")
            {
                xnList = xml.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        this.Informations.Text = "" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        void Remover_Panel_Unattended_User_Autologon_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;
            XmlDocument xml = new XmlDocument();

            xml.Load(File_Language + "");
            xnList = xml.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = "" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        void Remover_Panel_Unattended_TurnOffPasswordExpiration_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;
            String Stop = "0";
            
            XmlDocument xml = new XmlDocument();
            xml.Load(File_Language + "");
            xnList = xml.GetElementsByTagName("Tips");
                    
            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).InnerText == "Turn Off Password Expiration")
                {
                    this.Informations.Text = "" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    Stop = "1";
                }
            }
            if (Stop == "0")
            {
                xnList = xml.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        this.Informations.Text = "" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        void Remover_Panel_Unattended_TurnOffPasswordExpiration_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;
            XmlDocument xml = new XmlDocument();

            xml.Load(File_Language + "");
            xnList = xml.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = "" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = "" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        void Remover_Panel_Unattended_Activated_Check_Paint(object sender, PaintEventArgs e)
        {
            bool test = true;
            
            if (Remover_Panel_Unattended_Activated_Check.Checked == test)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    using (Image Img = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(Img, 0, 0, 72, 50);
                }
            }
            else if (Remover_Panel_Unattended_Activated_Check.Checked == false)
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    using (Image Img = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(Img, 0, 0, 72, 50);
                }
            }
        }

        void Remover_Panel_Unattended_AcceptEULA_Check_Paint(object sender, PaintEventArgs e)
        {
            bool test = true;
            
            if (Remover_Panel_Unattended_AcceptEULA_Check.Checked == test)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    using (Image Img = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(Img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_AcceptEULA_Check.Checked == false)
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    using (Image Img = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(Img, 0, 0, 50, 35);
                }
            }
        }

        void Remover_Panel_Unattended_HideBootImageSelection_Check_Paint(object sender, PaintEventArgs e)
        {
            bool test = true;
            
            if (Remover_Panel_Unattended_HideBootImageSelection_Check.Checked == test)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile("" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_HideBootImageSelection_Check.Checked == false)
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile("" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
                }
            }
        }

        void Remover_Panel_Unattended_HideLocalAccount_Check_Paint(object sender, PaintEventArgs e)
        {
            bool test = true;
            
            if (Remover_Panel_Unattended_HideLocalAccount_Check.Checked == test)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile("" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_HideLocalAccount_Check.Checked == false)
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile("" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
                }
            }
        }

        void Remover_Panel_Unattended_HideOnlineAccount_Check_Paint(object sender, PaintEventArgs e)
        {
            bool test = true;
            
            if (Remover_Panel_Unattended_HideOnlineAccount_Check.Checked == test)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile("" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_HideOnlineAccount_Check.Checked == false)
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile("" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
                }
            }
        }

        void Remover_Panel_Unattended_HideWirelessSetup_Check_Paint(object sender, PaintEventArgs e)
        {
            bool test = true;
            
            if (Remover_Panel_Unattended_HideWirelessSetup_Check.Checked == test)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile("" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_HideWirelessSetup_Check.Checked == false)
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile("" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
                }
            }
        }

        void Remover_Panel_Unattended_WinsxsDismCleanup_Check_Paint(object sender, PaintEventArgs e)
        {
            bool test = true;

            if (Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked == test)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    using (Image Img = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(Img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked == false)
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    using (Image Img = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(Img, 0, 0, 50, 35);
                }
            }
        }

        void Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check_Paint(object sender, PaintEventArgs e)
        {
            bool test = true;
            
            if (Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Checked == test)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile("" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Checked == false)
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile("" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
                }
            }
        }

        void Remover_Panel_Unattended_AdministratorAccount_Check_Paint(object sender, PaintEventArgs e)
        {
            bool test = true;
            
            if (Remover_Panel_Unattended_AdministratorAccount_Check.Checked == test)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile("" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_AdministratorAccount_Check.Checked == false)
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile("" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
                }
            }
        }

        void Remover_Panel_Unattended_User_Autologon_Check_Paint(object sender, PaintEventArgs e)
        {
            bool test = true;
            
            if (Remover_Panel_Unattended_User_Autologon_Check.Checked == test)
            {
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    using (Image Img = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(Img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_User_Autologon_Check.Checked == false)
            {
                if (File.Exists("" + Options_Folders_OFF.Text + ""))
                {
                    using (Image Img = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(Img, 0, 0, 50, 35);
                }
            }
        }
    }
    // Interface Remover - End
}
