using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace BelraTro.Tests
{
    /// <summary>
    /// Form_Remover as Form_Main opens it after a mount: Form_Open has left Temp.xml and the Remover
    /// marker in Folder_Apps and filled the Open entry of BelraTro.xml.
    /// </summary>
    public class RemoverTests
    {
        const string Temp = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Packages>
  <WinReducer>8.1</WinReducer>
  <Version>v1.00</Version>
  <Date>1</Date>
  <Components>
    <Element Category=""Features"" Name=""Windows Search"" Selected=""false"" Value=""enable"" />
    <Element Category=""Remove - Accessories"" Name=""Calculator"" Selected=""{0}"" />
    <Element Category=""Remove - Accessories"" Name=""Paint"" Selected=""false"" />
    <Element Category=""Remove - Accessories"" Name=""Snipping Tool"" Selected=""OK"" />
    <Element Category=""Remove - Fonts"" Name=""Arial"" Selected=""false"" />
    <Element Category=""Services"" Name=""ActiveX Service"" Selected=""false"" Value=""3"" />
    <Element Category=""Unattended"" Name=""Activate"" Selected=""false"" />
    <Element Category=""Unattended"" Name=""Computer Name"" Selected=""false"" Value="""" />
    <Element Category=""Unattended"" Name=""Serial Number"" Selected=""false"" Value="""" />
    <Element Category=""Unattended"" Name=""Activate Auto Activation"" Selected=""false"" />
    <Element Category=""Unattended"" Name=""Time Zone"" Selected=""false"" Value="""" />
    <Element Category=""Unattended"" Name=""Time Zone Disable Auto Daylight"" Selected=""false"" Value="""" />
    <Element Category=""Unattended"" Name=""Turn Off Hard Disk Drive"" Selected=""false"" Value="""" />
    <Element Category=""Unattended"" Name=""Disable Encrypted Disk Provisioning"" Selected=""false"" />
    <Element Category=""Unattended"" Name=""Disable TCG Security Activation"" Selected=""false"" />
  </Components>
</Packages>";

        string dir, apps;
        /// <summary>File names typed into the file dialogs, in turn.</summary>
        readonly Queue<string> names = new Queue<string>();
        /// <summary>Every other window that showed up: type and message text.</summary>
        readonly List<string> seen = new List<string>();
        string tempAtApply, unattendAtApply;

        /// <summary>Runs the script inside Form_Remover, opened by Form_Main's Remover_Process.</summary>
        void Run(Action<Form_Remover> script, string temp = null)
        {
            dir = Ui.Configured();
            apps = dir + "\\HOME\\SOFTWARE";
            var settings = new XmlDocument();
            settings.Load("BelraTro.xml");
            var open = (XmlElement)settings.GetElementsByTagName("Open").Item(0);
            open.SetAttribute("Edition", "Windows 8.1 Pro");
            open.SetAttribute("Extract", dir + "\\WORK\\EXTRACT");
            settings.Save("BelraTro.xml");
            File.WriteAllText(apps + "\\Temp.xml", temp ?? string.Format(Temp, "false"));
            // The zone names come from the registry (Mono's here, the image's hive on Windows).
            foreach (string zone in new[] { "Tokyo Standard Time|(UTC+09:00) Osaka, Sapporo, Tokyo", "W. Europe Standard Time|(UTC+01:00) Amsterdam, Berlin" })
                Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Time Zones\" + zone.Split('|')[0], "Display", zone.Split('|')[1]);
            var main = new Form_Main();
            using (Ui.OnWindow(form =>
            {
                if (form == main) return false;
                if (form is Form_Remover) { form.BeginInvoke(script, form); return true; }
                seen.Add(form.GetType().Name + ": " + (form.GetType().Name == "MessageBoxForm" ? Ui.Get<string>(form, "msgbox_text") : form.Text));
                if (form is Form_Remover_Apply)
                {
                    // Its work ends on its own (no image is mounted) and it closes.
                    tempAtApply = File.ReadAllText(apps + "\\Temp.xml");
                    unattendAtApply = File.Exists(apps + "\\AutoUnattend.xml") ? File.ReadAllText(apps + "\\AutoUnattend.xml") : "";
                    seen.Add("marker " + File.Exists(apps + "\\Remover_Apply"));
                    return true;
                }
                var buttons = Controls(form).OfType<Button>().Where(b => b.Visible).ToList();
                if (form.GetType().Name == "DialogForm")
                {
                    Controls(form).OfType<ComboBox>().ElementAt(1).Text = names.Dequeue();
                    form.BeginInvoke(new Action(buttons.First(b => b.Text == "Save" || b.Text == "Open").PerformClick));
                }
                else if (form.GetType().Name == "MessageBoxForm")
                    form.BeginInvoke(new Action(buttons.First(b => b.Text.Replace("&", "") == "Yes" || b.Text == "OK").PerformClick));
                else
                    form.BeginInvoke(new Action(form.Close));
                return true;
            }))
            {
                main.Show();
                File.Create(apps + "\\Remover").Close();
                Ui.Call(main, "Remover_Process");
            }
            main.Dispose();
        }

        static IEnumerable<Control> Controls(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controls(x)));
        }

        static T Get<T>(Form_Remover form, string name) { return Ui.Get<T>(form, name); }

        /// <summary>Ticks Remove - Accessories and sets a Feature, a Service, the computer name, the serial number,
        /// a time zone, auto activation, auto daylight off, the hard disk time-out and both eDrive settings.</summary>
        static void Choose(Form_Remover form)
        {
            var accessories = Get<TreeView>(form, "Remover").Nodes[0];
            accessories.Checked = true;
            Assert.All(accessories.Nodes.Cast<TreeNode>(), node => Assert.True(node.Checked));
            Get<ComboBox>(form, "Remover_Panel_Features_WindowsSearch_Choices").SelectedIndex = 3;
            Get<ComboBox>(form, "Remover_Panel_Services_ActiveX_Check").SelectedIndex = 4;
            Get<CheckBox>(form, "Remover_Panel_Unattended_Activated_Check").Checked = true;
            Get<TextBox>(form, "Remover_Panel_Unattended_ComputerName_Text").Text = "PC1";
            Get<TextBox>(form, "Remover_Panel_Unattended_SerialNumber_Text").Text = "KEY";
            Get<ComboBox>(form, "Remover_Panel_Unattended_TurnOffHDD_Check").Text = "20";
            Get<ComboBox>(form, "Remover_Panel_Unattended_TimeZone_Check").SelectedItem = Tokyo;
            foreach (string box in Boxes) Get<CheckBox>(form, box).Checked = true;
        }

        static readonly string[] Boxes = { "Remover_Panel_Unattended_ActivateAutoActivation_Check", "Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check", "Remover_Panel_Unattended_eDrive_Provisionning_Check", "Remover_Panel_Unattended_eDrive_TCG_Check" };

        const string Tokyo = "(UTC+09:00) Osaka, Sapporo, Tokyo";

        /// <summary>The hard disk time-out, the time zone and the four check boxes that Choose sets.</summary>
        static string Unattended(Form_Remover form)
        {
            return Get<ComboBox>(form, "Remover_Panel_Unattended_TurnOffHDD_Check").Text + " " + Get<ComboBox>(form, "Remover_Panel_Unattended_TimeZone_Check").Text + " " + string.Join(" ", Boxes.Select(box => Get<CheckBox>(form, box).Checked));
        }

        [Fact]
        public void TreeListsTheUnselectedElementsOfTempXmlUnderTheTwelveRoots()
        {
            string[] roots = null, accessories = null;
            string available = null, directPlay = null;
            Run(form =>
            {
                var tree = Get<TreeView>(form, "Remover");
                roots = tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                accessories = tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                available = Get<Label>(form, "Logo_Remover_Available").Text;
                directPlay = Get<ComboBox>(form, "Remover_Panel_Features_DirectPlay_Choices").Text;
                form.Close();
            });
            Assert.Equal(new[] { "Remove - Accessories (2)", "Remove - Control Panels", "Remove - Drivers", "Remove - Fonts (1)", "Remove - Keyboards", "Remove - Languages", "Remove - Modern UI Apps", "Remove - Multimedia", "Remove - Network", "Remove - Themes", "Tweaks", "Optimizations" }, roots);
            Assert.Equal(new[] { "Calculator", "Paint" }, accessories);
            Assert.Equal("3", available);
            // The Direct Play tip names the label; its choice stays empty until one is picked.
            Assert.Equal("", directPlay);
        }

        [Fact]
        public void SaveWritesTheChoicesAsAPresetIntoThePresetsFolder()
        {
            names.Enqueue("Mine");
            names.Enqueue("Mine.wccf");
            string cleared = null, loaded = null;
            Run(form =>
            {
                Choose(form);
                Ui.Call(form, "Logo_Presets_Click", form, EventArgs.Empty);
                Get<Button>(form, "Remover_Save").PerformClick();
                Get<Button>(form, "Remover_Load_Clear").PerformClick();
                cleared = Unattended(form);
                Get<Button>(form, "Remover_Load").PerformClick();
                loaded = Unattended(form);
                form.Close();
            });
            Assert.Equal("  False False False False", cleared);
            Assert.Equal("20 " + Tokyo + " True True True True", loaded);
            string preset = File.ReadAllText(dir + "/HOME/PRESETS/Mine.wccf");
            Assert.Contains("Name=\"Calculator\" Selected=\"true\"", preset);
            Assert.Contains("Name=\"Arial\" Selected=\"false\"", preset);
            Assert.Contains("Name=\"Windows Search\" Selected=\"true\" Value=\"remove\"", preset);
            Assert.Contains("Name=\"ActiveX Service\" Selected=\"true\" Value=\"4\"", preset);
            Assert.Contains("Name=\"Computer Name\" Selected=\"true\" Value=\"PC1\"", preset);
            Assert.Contains("Name=\"Turn Off Hard Disk Drive\" Selected=\"true\" Value=\"20\"", preset);
            Assert.Contains("MessageBoxForm:     The file has been saved.", seen);
        }

        [Fact]
        public void LoadReadsAPresetBackClearEmptiesItAndAnotherVersionIsRefused()
        {
            names.Enqueue("Mine.wccf");
            names.Enqueue("Old.wccf");
            names.Enqueue("Broken.wccf");
            Func<Form_Remover, string> state = form => string.Join(" ",
                Get<TreeView>(form, "Remover").Nodes[0].Nodes[0].Checked,
                Get<ComboBox>(form, "Remover_Panel_Features_WindowsSearch_Choices").Text,
                Get<ComboBox>(form, "Remover_Panel_Services_ActiveX_Check").Text,
                Get<CheckBox>(form, "Remover_Panel_Unattended_Activated_Check").Checked,
                Get<TextBox>(form, "Remover_Panel_Unattended_ComputerName_Text").Text);
            string loaded = null, cleared = null, refused = null, broken = null, label = null;
            Run(form =>
            {
                string presets = dir + "/HOME/PRESETS/";
                File.WriteAllText(presets + "Mine.wccf", string.Format(Temp, "true")
                    .Replace("Selected=\"false\" Value=\"enable\"", "Selected=\"true\" Value=\"remove\"")
                    .Replace("Selected=\"false\" Value=\"3\"", "Selected=\"true\" Value=\"4\"")
                    .Replace("\"Activate\" Selected=\"false\"", "\"Activate\" Selected=\"true\"")
                    .Replace("\"Computer Name\" Selected=\"false\" Value=\"\"", "\"Computer Name\" Selected=\"true\" Value=\"PC1\""));
                File.WriteAllText(presets + "Old.wccf", string.Format(Temp, "true").Replace(">8.1<", ">8.0<"));
                Ui.Call(form, "Logo_Presets_Click", form, EventArgs.Empty);
                Get<Button>(form, "Remover_Load").PerformClick();
                loaded = state(form);
                label = Get<Label>(form, "Remover_Loaded_Saved").Text;
                Get<Button>(form, "Remover_Load_Clear").PerformClick();
                cleared = state(form);
                Get<Button>(form, "Remover_Load").PerformClick();
                refused = state(form);
                File.WriteAllText(presets + "Broken.wccf", "not a preset");
                Get<Button>(form, "Remover_Load").PerformClick();
                broken = state(form);
                form.Close();
            });
            Assert.Equal("True Remove Disabled True PC1", loaded);
            Assert.Equal("Mine", label);
            Assert.Equal("False   False ", cleared);
            Assert.Equal(cleared, refused);
            Assert.Equal(cleared, broken);
            Assert.Contains("MessageBoxForm:     Data at the root level is invalid. Line 1, position 1.", seen);
            Assert.Contains("MessageBoxForm:     The preset has been loaded.", seen);
            Assert.Contains("MessageBoxForm:     This preset was not made for this version.", seen);
        }

        [Fact]
        public void ApplyWritesTheChoicesAndFormMainOpensFormRemoverApply()
        {
            Run(form =>
            {
                Choose(form);
                Ui.Call(form, "Logo_APPLY_Click", form, EventArgs.Empty);
                Get<Button>(form, "Remover_Apply").PerformClick();
            });
            Assert.Contains("MessageBoxForm:     Apply all chosen changes to the image now?", seen);
            Assert.Contains("marker False", seen);
            Assert.Contains("Name=\"Calculator\" Selected=\"true\"", tempAtApply);
            Assert.Contains("Name=\"ActiveX Service\" Selected=\"true\" Value=\"4\"", tempAtApply);
            Assert.Contains("<ComputerName>PC1</ComputerName>", unattendAtApply);
            Assert.Contains("Name=\"Time Zone\" Selected=\"true\" Value=\"Tokyo Standard Time\"", tempAtApply);
            foreach (string entry in new[] { "Activate Auto Activation", "Time Zone Disable Auto Daylight", "Disable Encrypted Disk Provisioning", "Disable TCG Security Activation" })
                Assert.Contains("Name=\"" + entry + "\" Selected=\"true\"", tempAtApply);
            foreach (string written in new[] { "<TimeZone>Tokyo Standard Time</TimeZone>", "<SkipAutoActivation>false</SkipAutoActivation>", "<DisableAutoDaylightTimeSet>true</DisableAutoDaylightTimeSet>", "powercfg -change -disk-timeout-ac 20", "<DisableEncryptedDiskProvisioning>true</DisableEncryptedDiskProvisioning>", "<TCGSecurityActivationDisabled>1</TCGSecurityActivationDisabled>" })
                Assert.Contains(written, unattendAtApply);

            // the next start of Form_Remover fills the form from that Temp.xml
            string filled = null;
            Run(form => { filled = Unattended(form); form.Close(); }, tempAtApply);
            Assert.Equal("20 " + Tokyo + " True True True True", filled);
        }
    }
}
