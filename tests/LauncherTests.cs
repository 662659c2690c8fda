using System;
using System.Collections.Generic;
using System.ComponentModel;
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
    /// <summary>The launcher (Form_Main) and what it opens: Form_Options and Form_Exit.</summary>
    public class LauncherTests : IDisposable
    {
        /// <summary>A failed test leaves no form behind (an open Form_Main would refuse Application.Exit).</summary>
        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Dispose();
        }

        /// <summary>
        /// A configured working folder as a second start finds it, with the given startup update setting, and
        /// Form_Main shown in it.
        /// </summary>
        private static Form_Main Main(out string dir, string update = "false")
        {
            dir = Ui.Configured();
            var settings = new XmlDocument();
            settings.Load("BelraTro.xml");
            settings.GetElementsByTagName("Update").Item(0).InnerText = update;
            settings.Save("BelraTro.xml");
            var main = new Form_Main();
            main.Show();
            return main;
        }

        private static string Setting(string name)
        {
            var settings = new XmlDocument();
            settings.Load("BelraTro.xml");
            return settings.GetElementsByTagName(name).Item(0).InnerText;
        }

        /// <summary>What went wrong in a window the test answered (the window is then closed).</summary>
        private Exception failed;

        /// <summary>
        /// Runs a step of Form_Main (a launcher handler, or null: showing it) and answers the windows it
        /// opens: Form_Options gets the action once it shows, message boxes are closed, and each file or
        /// folder dialog takes the next path (null keeps the folder dialog's start folder).
        /// </summary>
        private void Run(Form_Main main, string step, Action<Form_Options> options, params string[] paths)
        {
            var next = new Queue<string>(paths);
            Action<Form, Action> guarded = (form, action) => form.BeginInvoke((Action)(() =>
            {
                try { action(); }
                catch (Exception e) { failed = e; form.Dispose(); }
            }));
            using (Ui.OnWindow(form =>
            {
                if (form == main) return false;
                if (form is Form_Options) guarded(form, () => options((Form_Options)form));
                else if (form.GetType().Name == "MessageBoxForm") form.DialogResult = DialogResult.OK;
                else if (form.Text == "Open" || form.Text == "Browse For Folder") guarded(form, () =>
                {
                    string path = next.Dequeue();
                    if (path != null) form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    form.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "OK").PerformClick();
                });
                else return false;
                return true;
            }))
            {
                if (step == null) main.Show();
                else Ui.Call(main, step, null, EventArgs.Empty);
            }
            if (failed != null) throw new Exception("in a window of " + (step ?? "the start"), failed);
        }

        /// <summary>Closes Form_Options as its close box does; a refused close fails the test instead of waiting.</summary>
        private static void Close(Form_Options options)
        {
            options.Close();
            if (options.Visible) throw new InvalidOperationException("Form_Options refused to close");
        }

        [Fact]
        public void FirstStartTakesTheFiveToolsInOptionsThenTheLauncherOpensItsPanels()
        {
            string dir = Ui.NewWorkdir();
            var main = new Form_Main();
            Run(main, null, options =>
            {
                foreach (string tool in new[] { "Zip", "ImageX", "oscdimg", "Setacl", "Reshacker" })
                    Ui.Call(options, "Options_ExternalSoft_" + tool + "_Text_Click", null, EventArgs.Empty);
                Ui.Get<CheckBox>(options, "Options_Startup_Check").Checked = false;
                Close(options);
            }, new[] { "7z.exe", "7z.dll", "ImageX.exe", "oscdimg.exe", "SetACL.exe", "ResHacker.exe" }.Select(f => Path.Combine(Ui.Stubs, f)).ToArray());
            Assert.True(main.Visible);
            foreach (string tool in new[] { "_7zip:7z.exe", "ImageX:ImageX.exe", "oscdimg:oscdimg.exe", "SetACL:SetACL.exe", "ResHacker:ResHacker.exe" })
                Assert.Equal(dir + "\\HOME\\SOFTWARE\\" + tool.Split(':')[1], Setting(tool.Split(':')[0]));
            Assert.Equal("false", Setting("Update"));
            main.Dispose();

            // The next start finds everything set: no configuration error, the launcher in English.
            bool opened = false;
            main = new Form_Main();
            Run(main, null, options => { opened = true; options.Dispose(); });
            Assert.False(opened);
            Assert.Equal("Home", Ui.Get<Button>(main, "Home").Text);
            Ui.Call(main, "Home_Click", null, EventArgs.Empty);
            Assert.True(Ui.Get<Panel>(main, "Home_Launcher").Visible);
            Ui.Call(main, "Options_Click", null, EventArgs.Empty);
            Assert.True(Ui.Get<Panel>(main, "Options_Launcher").Visible);
            Assert.False(Ui.Get<Panel>(main, "Home_Launcher").Visible);
            Assert.Equal("Folders", Ui.Get<Button>(main, "Options_Launcher_Folders").Text);
            main.Dispose();
        }

        [Fact]
        public void OptionsFoldersRefusesToCloseWhileAFolderIsMissingAndSavesTheFolderPicked()
        {
            var main = Main(out string dir);
            Directory.Delete(Path.Combine(dir, "WORK", "MOUNT"));
            bool refused = false;
            Run(main, "Options_Launcher_Folders_Click", options =>
            {
                options.Close();
                refused = options.Visible && Ui.Get<Panel>(options, "Options_Error").Visible;
                Ui.Get<Button>(options, "Options_Error_Close").PerformClick();
                Ui.Call(options, "Options_Folders_Mount_Text_Click", null, EventArgs.Empty);
                Close(options);
            }, new string[] { null });
            Assert.True(refused);
            Assert.Equal(dir, Setting("Mount"));
            Assert.True(main.Visible);
            main.Dispose();

            // A configured folder that does not exist sends the next start to Options as well.
            var settings = new XmlDocument();
            settings.Load("BelraTro.xml");
            settings.GetElementsByTagName("Mount").Item(0).InnerText = dir + "\\WORK\\GONE";
            settings.Save("BelraTro.xml");
            bool opened = false;
            main = new Form_Main();
            Run(main, null, options => { opened = true; options.Dispose(); });
            Assert.True(opened);
            main.Dispose();
        }

        [Fact]
        public void OptionsThemeWritesTheSwitchesIntoTheThemeAndChoosingItRestartsTheProgram()
        {
            var main = Main(out string dir);
            // The restart starts BelraTro.exe of the working folder: a stand-in that leaves a mark.
            File.WriteAllText("BelraTro.exe", "#!/bin/sh\n: > restarted\nexec sleep 10\n");
            Process.Start("chmod", "+x BelraTro.exe").WaitForExit();
            Run(main, "Options_Launcher_Theme_Click", options =>
            {
                foreach (string effect in new[] { "FadeIn:True", "FadeOut:True", "LauncherText:False", "IconsBorders:False" })
                    Ui.Get<CheckBox>(options, "Options_Themes_ActivateThemes_" + effect.Split(':')[0] + "_Check").Checked = bool.Parse(effect.Split(':')[1]);
                Ui.Get<Button>(options, "Options_Themes_Choose").PerformClick();
                if (options.Visible) throw new InvalidOperationException("the theme was not taken");
            }, dir + "\\HOME\\THEMES\\Default\\Theme.xml");
            string theme = File.ReadAllText(Path.Combine("HOME", "THEMES", "Default", "Theme.xml"));
            foreach (string line in new[] { "<FadeIn>true</FadeIn>", "<FadeOut>true</FadeOut>", "<Icons Text=\"false\" />", "<Icons Borders=\"false\" />" })
                Assert.Contains(line, theme);
            Assert.Equal("Default", Setting("Theme"));
            Assert.True(File.Exists("restarted"));
            // Back on the launcher, the theme's Icons Text="false" leaves the buttons without captions.
            Assert.Equal("", Ui.Get<Button>(main, "Home").Text);
            main.Dispose();

            // A theme without a Color element: the launcher and Form_Options keep the designer's black.
            File.WriteAllText(Path.Combine("HOME", "THEMES", "Default", "Theme.xml"), System.Text.RegularExpressions.Regex.Replace(theme, "<Color [^>]*/>", ""));
            main = new Form_Main();
            Run(main, null, options => options.Dispose());
            Run(main, "Options_Launcher_Theme_Click", Close);
            Assert.Equal(System.Drawing.Color.FromArgb(0, 0, 0).ToArgb(), Ui.Get<Button>(main, "Home").ForeColor.ToArgb());
            main.Dispose();
        }

        [Theory]
        [InlineData("v1.01", "1", "Options_Update_Available")]
        [InlineData("v1.00 (RC1)", "0", "Options_Update_Unavailable")]
        public void TheUpdateCheckComparesTheWebServersVersionWithTheProgramsOwn(string version, string launcher, string result)
        {
            string www = Path.Combine(Path.GetTempPath(), "www_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(Path.Combine(www, "uploads"));
            File.WriteAllText(Path.Combine(www, "uploads", "update_81.xml"), "<Update><Version>" + version + "</Version></Update>");
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var server = Process.Start(new ProcessStartInfo("python3", Path.Combine(Ui.Stubs, "webserver.py") + " " + www + " " + port) { UseShellExecute = false, RedirectStandardError = true });
            // Mono builds the default proxy from http_proxy once per process, so it is set here as well.
            IWebProxy before = WebRequest.DefaultWebProxy;
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            try
            {
                Assert.True(Ui.Pump(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }, 10));
                var main = Main(out string dir, "true");
                Func<Form, bool> done = form => !Ui.Get<BackgroundWorker>(form, "bGW_Updates").IsBusy;
                Assert.True(Ui.Pump(() => done(main)));
                Assert.True(Ui.Get<Label>(main, "Update_Options").Visible);
                Assert.Equal(launcher, Ui.Get<Label>(main, "Update_Options").Text);
                bool shown = false;
                Run(main, "Options_Launcher_Update_Click", options =>
                {
                    Ui.Pump(() => done(options));
                    shown = Ui.Get<Label>(options, result).Visible;
                    Close(options);
                });
                Assert.True(shown);
                Assert.True(Ui.Pump(() => done(main)));
                main.Dispose();
            }
            finally
            {
                WebRequest.DefaultWebProxy = before;
                server.Kill();
                server.WaitForExit();
            }
            Assert.Contains("200 GET http://www.toolsite.example/uploads/update_81.xml", server.StandardError.ReadToEnd());
        }

        [Fact]
        public void ExitNoReturnsToTheLauncherAndYesCleansUpAndClosesTheSession()
        {
            var main = Main(out string dir);
            foreach (string answer in new[] { "Exit_No", "Exit_Yes" })
            {
                using (Ui.OnWindow(form =>
                {
                    if (!(form is Form_Exit)) return false;
                    form.BeginInvoke((Action)(() => Ui.Get<Button>(form, answer).PerformClick()));
                    return true;
                }))
                    Ui.Call(main, "Exit_Click", null, EventArgs.Empty);
                if (answer == "Exit_No") Assert.True(main.Visible);
            }
            // Application.Exit has closed the launcher and posted the quit message, taken here.
            Application.DoEvents();
            Assert.True(main.IsDisposed);
            Assert.False(File.Exists(Path.Combine(dir, "HOME", "SOFTWARE", "No")) || File.Exists(Path.Combine(dir, "HOME", "SOFTWARE", "Yes")));
            Assert.EndsWith(" - SESSION CLOSED *****", File.ReadAllLines("BelraTro.log").Last(line => line != ""));
            string commands = File.ReadAllText("cmd_stub.log");
            Assert.Contains("TASKKILL /F /IM regedit.exe", commands);
            // (Mono's argument splitting drops the unquoted backslash of HKLM\WR8_..., the stand-in logs the rest.)
            Assert.Contains("REG UNLOAD HKLM", commands);
            Assert.Contains("WR8_Boot_System", commands);
        }
    }
}
