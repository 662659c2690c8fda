using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace BelraTro.Tests
{
    public class ToolsTests
    {
        /// <summary>The texts of the message boxes answered so far.</summary>
        private readonly List<string> shown = new List<string>();

        /// <summary>
        /// A working folder as a first start and the tools setting leave it, without the online version
        /// check, and Form_Main for it.
        /// </summary>
        private static Form_Main Main(out string dir)
        {
            dir = Ui.Configured();
            var settings = new XmlDocument();
            settings.Load("BelraTro.xml");
            settings.GetElementsByTagName("Update").Item(0).InnerText = "false";
            settings.Save("BelraTro.xml");
            return new Form_Main();
        }

        /// <summary>
        /// Runs Form_Main's step (launcher handler or marker check): the user's steps run in Form_Tools
        /// once it shows, message boxes are answered with the given result (their text is kept), other
        /// windows go to the other handler.
        /// </summary>
        private void Run(Form_Main main, string step, Action<Form_Tools> user, DialogResult answer = DialogResult.Yes, Action<Form> other = null)
        {
            Exception failed = null;
            using (Ui.OnWindow(form =>
            {
                if (form == main) return false;
                if (form is Form_Tools tools) tools.BeginInvoke((Action)(() =>
                {
                    try { user(tools); }
                    catch (Exception e) { failed = e; tools.Close(); }
                }));
                else if (form.GetType().Name == "MessageBoxForm")
                {
                    shown.Add(Ui.Get<string>(form, "msgbox_text"));
                    form.DialogResult = answer;
                }
                else if (other != null) other(form);
                else return false;
                return true;
            }))
            {
                main.Show();
                Ui.Call(main, step, step == "Remover_Process" ? new object[0] : new object[] { null, EventArgs.Empty });
            }
            main.Dispose();
            if (failed != null) throw failed;
        }

        private static T Control<T>(Form form, string name) => Ui.Get<T>(form, name);

        private static void Click(Form form, string name)
        {
            Button button = Control<Button>(form, name);
            Assert.True(button.Visible && button.Enabled, name + " can be clicked");
            button.PerformClick();
        }

        private static string Tree(TreeNodeCollection nodes) =>
            string.Join(",", nodes.Cast<TreeNode>().Select(n => n.Text + (n.Nodes.Count > 0 ? "[" + Tree(n.Nodes) + "]" : "")));

        private static string Exec(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, file + " " + args);
            return output;
        }

        /// <summary>A one-edition WIM with boot\etfsboot.com in WORK\EXTRACT, as Form_Open leaves it.</summary>
        private static void Image()
        {
            Directory.CreateDirectory("img/Windows");
            File.WriteAllText("img/Windows/win.ini", "[fonts]");
            Directory.CreateDirectory("WORK/EXTRACT/sources");
            Directory.CreateDirectory("WORK/EXTRACT/boot");
            File.WriteAllBytes("WORK/EXTRACT/boot/etfsboot.com", new byte[2048]);
            Exec("wimlib-imagex", "capture img WORK/EXTRACT/sources/install.wim \"Windows 8.1 Pro\"");
        }

        [Fact]
        public void TheToolsIsoMarkerCommitsAndExportsTheImageAndBuildsTheIso()
        {
            var main = Main(out string dir);
            Image();
            Directory.CreateDirectory("WORK/MOUNT/TEMP_Windows");
            Exec(Path.Combine(Ui.Stubs, "ImageX.exe"), "/MOUNTRW " + dir + "/WORK/EXTRACT/sources/install.wim 1 " + dir + "/WORK/MOUNT/TEMP_Windows");
            File.WriteAllText("WORK/MOUNT/TEMP_Windows/Windows/reduced.txt", "removed by the remover");
            var settings = new XmlDocument();
            settings.Load("BelraTro.xml");
            XmlAttributeCollection open = settings.GetElementsByTagName("Open").Item(0).Attributes;
            open["Number"].Value = "1";
            open["Edition"].Value = "Windows 8.1 Pro";
            open["Language"].Value = "en-US";
            open["Extract"].Value = dir + "\\WORK\\EXTRACT";
            settings.Save("BelraTro.xml");
            File.WriteAllText("HOME/SOFTWARE/Temp.xml", "<Packages><Components><Element Category=\"Optimizations\" Name=\"ISO - Windows - Delete Unneeded Editions\" Selected=\"true\" /></Components></Packages>");
            File.WriteAllText("HOME/SOFTWARE/AutoUnattend.xml", "<unattend />");
            File.Create("HOME/SOFTWARE/ToolsISO").Close();
            // The user picks another output folder, which holds an ISO of the same name.
            Directory.CreateDirectory("OUT");
            File.WriteAllText("OUT/BelraTro.iso", "earlier");
            bool panel = false;

            Run(main, "Remover_Process", tools =>
            {
                panel = Control<Panel>(tools, "Tools_Iso_Panel").Visible && Control<TextBox>(tools, "Tools_Iso_Panel_Group_Folder_Text").Text == dir + "\\WORK\\ISO";
                Control<RadioButton>(tools, "Tools_Iso_Panel_ISO").Checked = true;
                Control<TextBox>(tools, "Tools_Iso_Panel_Group_Folder_Text").Text = dir + "\\OUT";
                Click(tools, "Tools_Iso_Panel_SaveISO");
            });

            Assert.True(panel);
            Assert.Equal(new[] { "An ISO file with this name already exists.\n\nDo you want to replace it?", "Do you want to save the image now?", "The ISO file has been created ..." }, shown);
            byte[] iso = File.ReadAllBytes("OUT/BelraTro.iso");
            Assert.Equal("CD001", System.Text.Encoding.ASCII.GetString(iso, 0x8001, 5));
            Assert.Contains("reduced.txt", Exec("wimlib-imagex", "dir WORK/EXTRACT/sources/install.wim 1"));
            Assert.False(File.Exists("WORK/EXTRACT/sources/TEMP_install.wim"));
            Assert.True(File.Exists("WORK/EXTRACT/BelraTro.wccf") && File.Exists("WORK/EXTRACT/AutoUnattend.xml"));
            Assert.False(File.Exists("HOME/SOFTWARE/Temp.xml") || File.Exists("HOME/SOFTWARE/ToolsISO"));
        }

        [Fact]
        public void FromHomeToolsTheWimIsSplitWhenASizeIsGiven()
        {
            var main = Main(out string dir);
            Image();
            Run(main, "Home_Launcher_OpenTools_Click", tools =>
            {
                Click(tools, "Tools_Iso");
                Control<RadioButton>(tools, "Tools_Iso_Panel_WIM").Checked = true;
                Click(tools, "Tools_Iso_Panel_Group_Folder_Text_Change");
                Assert.Equal(dir + "\\WORK\\EXTRACT", Control<TextBox>(tools, "Tools_Iso_Panel_Group_Folder_Text").Text);
                Control<TextBox>(tools, "Tools_Iso_Panel_Group_SplitWim_Text").Text = "1";
                Click(tools, "Tools_Iso_Panel_SaveISO");
            }, DialogResult.Yes, folders => folders.DialogResult = DialogResult.OK);

            Assert.Equal("The WIM file has been created ...", shown.Last());
            Assert.True(File.Exists("WORK/EXTRACT/sources/install.swm"));
            Assert.False(File.Exists("WORK/EXTRACT/sources/install.wim") || File.Exists("WORK/EXTRACT/install.wim"));
        }

        [Fact]
        public void TheCheckedUpdatesAreDownloadedFromTheCatalogue()
        {
            var main = Main(out string dir);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var server = Process.Start(new ProcessStartInfo("python3", Path.Combine(Ui.Stubs, "webserver.py") + " " + Path.Combine(Ui.Stubs, "www") + " " + port) { UseShellExecute = false, RedirectStandardError = true });
            // The program's WebClient takes the default proxy, which Mono builds from http_proxy once
            // per process, before this test runs: it is set as http_proxy would make it.
            IWebProxy before = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            string[] trees = null;
            try
            {
                Assert.True(Ui.Pump(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }, 10));
                Run(main, "Home_Launcher_OpenTools_Click", tools =>
                {
                    Click(tools, "Tools_Updates");
                    Click(tools, "Tools_Updates_Panel_Folder");
                    Control<RadioButton>(tools, "Tools_Updates_Panel_x64").Checked = true;
                    Click(tools, "Tools_Updates_Panel_Update_Check");
                    TreeView updates = Control<TreeView>(tools, "Tools_Updates_Panel_Groupbox_Updates");
                    trees = new[] { Tree(updates.Nodes), Tree(Control<TreeView>(tools, "Tools_Updates_Panel_Groupbox_Links").Nodes) };
                    updates.Nodes[0].Nodes[0].Checked = true;
                    updates.Nodes[1].Checked = true;
                    Click(tools, "Tools_Updates_Panel_Update_Download");
                }, DialogResult.OK, folders => folders.DialogResult = DialogResult.OK);
            }
            finally
            {
                WebRequest.DefaultWebProxy = before;
                server.Kill();
                server.WaitForExit();
            }

            Assert.Equal("Update list available : 2015-01-13", shown.First());
            Assert.Equal("Windows Updates (2)[Update 1 (1)[KB2919355],Important (1)[KB3008923],Optional (0),Rollup (0),Adobe Flash Player (0),Internet Explorer 11 (0),Net Framework 3.5 (0),Net Framework 4.5 (0)],Tools (1)[Visual C++ 2013]", trees[0]);
            Assert.Equal("Tools[Audio,File archiver[Archiver 9.20],Internet browser,Text editor,Video[Video player 1.1.7]],Windows Updates[Graphics card[Graphics driver 14.12],Motherboard (chipset),Motherboard (storage),Network (Ethernet)[Ethernet driver 19.3],Network (wireless),Sound card,USB 3.0]", trees[1]);
            Assert.Equal("The updates have been downloaded.", shown.Last());
            string updatesDir = Path.Combine(dir, "WORK", "INTEGRATE", "UPDATES", "x64");
            Assert.Equal(new[] { "Update_1/Windows8.1-KB2919355-x64.msu", "vcredist_x64.exe", "vcredist_x86.exe" },
                Directory.GetFiles(updatesDir, "*", SearchOption.AllDirectories).Select(f => f.Substring(updatesDir.Length + 1)).OrderBy(f => f).ToArray());
        }

        [Fact]
        public void WithoutARemovableDriveTheUsbPanelSaysNoneAndDiskpartGoesToTheShell()
        {
            var main = Main(out string dir);
            bool unavailable = false;
            Run(main, "Home_Launcher_OpenTools_Click", tools =>
            {
                Click(tools, "Tools_Usb");
                unavailable = Control<Label>(tools, "Tools_Usb_Panel_Unavailable").Visible && !Control<Button>(tools, "Tools_Usb_Panel_Create").Visible;
                Control<TextBox>(tools, "Tools_Usb_Panel_Number_Text").Text = "1";
                Ui.Call(tools, "Tools_Usb_Panel_Create_Click", null, EventArgs.Empty);
                tools.Close();
            });

            Assert.True(unavailable);
            Assert.Equal("The USB drive is ready.", shown.Last());
            Assert.Contains("diskpart /s " + dir + "\\HOME\\SOFTWARE\\Diskpart.txt", File.ReadAllText("cmd_stub.log"));
        }

        [Fact]
        public void LaunchingThePresetEditorOpensTheRemoverInEditorModeOnABlankPreset()
        {
            var main = Main(out string dir);
            bool editor = false;
            Run(main, "Home_Launcher_OpenTools_Click", tools =>
            {
                Click(tools, "Tools_PresetEditor");
                Click(tools, "Tools_PresetEditor_Panel_Launch");
            }, DialogResult.OK, form =>
            {
                // The tree fills at the end of Load, after the editor's message: look once it has.
                DateTime end = DateTime.Now.AddSeconds(30);
                var wait = new Timer { Interval = 200 };
                wait.Tick += (s, e) =>
                {
                    TreeView tree = Control<TreeView>(form, "Remover");
                    editor = form is Form_Remover && Control<CheckBox>(form, "Form_PresetEditorActivated").Checked && tree.Nodes.Count == 12 && tree.Nodes[0].Nodes.Count > 0;
                    if (editor || DateTime.Now > end) { wait.Dispose(); form.Close(); }
                };
                wait.Start();
            });

            Assert.True(editor);
            var preset = new XmlDocument();
            preset.Load("HOME/SOFTWARE/Temp.xml");
            XmlNodeList elements = preset.GetElementsByTagName("Element");
            Assert.True(elements.Count > 800);
            Assert.All(elements.Cast<XmlNode>(), e => Assert.Equal("false", e.Attributes["Selected"].Value));
            Assert.False(File.Exists("HOME/SOFTWARE/PresetEditor"));
        }
    }
}
