using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace BelraTro.Tests
{
    /// <summary>Form_Remover_Apply: Temp.xml's selection applied to the image mounted at WORK\MOUNT\TEMP_Windows.</summary>
    public class ApplyTests
    {
        // Files of the image (relative to its root) that the selected components name.
        static readonly string[] Gone =
        {
            "Windows/Fonts/gabriola.ttf",
            "Windows/WinSxS/amd64_microsoft-windows-font-truetype-gabriola_31bf3856ad364e35_6.3.9600.16384_none_1/gabriola.ttf",
            "Windows/WinSxS/Manifests/amd64_microsoft-windows-font-truetype-gabriola_31bf3856ad364e35_6.3.9600.16384_none_1.manifest",
            "Windows/System32/drivers/beep.sys",
            "Windows/WinSxS/amd64_microsoft-windows-beepsys_31bf3856ad364e35_6.3.9600.16384_none_2/beep.sys",
            "Windows/Camera/Camera.exe",
            "ProgramData/Microsoft/Windows/Start Menu/Programs/Camera.lnk",
            "Windows/WinSxS/amd64_microsoft-windows-camera.appxmain_31bf3856ad364e35_6.3.9600.16384_none_3/Camera.dll",
            "Windows/WinSxS/Manifests/amd64_microsoft-windows-camera.appxmain_31bf3856ad364e35_6.3.9600.16384_none_3.manifest",
            "Windows/System32/lv-LV/shell32.dll.mui",
            "Windows/WinSxS/FileMaps/windows_system32_lv-lv_1.cdf-ms",
            "Windows/SKB/LanguageModels/en-US.lm",
            "Users/Default/AppData/Roaming/Microsoft/Windows/Start Menu/Programs/Accessories/Snipping Tool.lnk",
            "Users/Default/AppData/Roaming/Microsoft/Windows/Start Menu/Programs/Accessories/System Tools/Character Map.lnk",
            "Windows/SysWOW64/migwiz/unbcl.dll",
            "Windows/Vss/Writers/writer.xml",
            "Windows/System32/recovery.dll",
            "Windows/WinSxS/FileMaps/windows_system32_macromed_flash_1.cdf-ms",
            "Windows/WinSxS/Manifests/amd64_microsoft-windows-i..l-keyboard-0452_31bf3856ad364e35_6.3.9600.16384_none_4.manifest",
        };

        // Files no selected component names.
        static readonly string[] Kept =
        {
            "Windows/Fonts/georgia.ttf",
            "Windows/WinSxS/FileMaps/windows_system32_de-de_1.cdf-ms",
            "Windows/System32/de-DE/shell32.dll.mui",
            "Windows/WinSxS/Manifests/amd64_microsoft-windows-shell32_31bf3856ad364e35_6.3.9600.16452_none_5.manifest",
        };

        static string El(string category, string name, string selected, string value = "")
        {
            return "<Element Category=\"" + category + "\" Name=\"" + name + "\" Selected=\"" + selected + "\" Value=\"" + value + "\" />";
        }

        static void Run(string file, string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        /// <summary>A configured working folder whose image (the given files) is in WORK\MOUNT\TEMP_Windows, and Temp.xml.</summary>
        static string Setup(string[] files, string elements, string extract = "EXTRACT")
        {
            string dir = Ui.Configured();
            var settings = new XmlDocument();
            settings.Load("BelraTro.xml");
            ((XmlElement)settings.GetElementsByTagName("Open").Item(0)).SetAttribute("Extract", dir + "\\WORK\\" + extract);
            settings.Save("BelraTro.xml");
            foreach (string file in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, "image", file)));
                File.WriteAllText(Path.Combine(dir, "image", file), file);
            }
            Directory.CreateDirectory(Path.Combine(dir, "WORK", "MOUNT"));
            File.WriteAllText(Path.Combine(dir, "HOME", "SOFTWARE", "Temp.xml"), "<Packages><Components>" + elements + "</Components></Packages>");
            return dir;
        }

        /// <summary>Runs Form_Remover_Apply to its end, answering Form_Tools (closed at once) and its question; true when Form_Tools showed its ISO panel.</summary>
        static bool Apply(Action open, out Form_Remover_Apply apply)
        {
            Form_Remover_Apply shown = null;
            bool tools = false;
            using (Ui.OnWindow(form =>
            {
                if (form is Form_Remover_Apply) shown = (Form_Remover_Apply)form;
                else if (form is Form_Tools)
                {
                    tools = Ui.Get<Panel>(form, "Tools_Iso_Panel").Visible;
                    form.BeginInvoke(new Action(form.Close));
                }
                else form.Controls.OfType<Button>().First(b => b.Text.Contains("Yes")).PerformClick();
                return true;
            }))
            {
                open();
            }
            apply = shown;
            return tools;
        }

        [Fact]
        public void ApplyRemovesTheSelectedComponentsCommitsTheBootImageAndHandsOverToTheIsoPanel()
        {
            string dir = Setup(Gone.Concat(Kept).ToArray(),
                El("Remove - Fonts", "Gabriola", "true") + El("Remove - Fonts", "Impact", "true")
                + El("Services", "Beep Service", "true", "5") + El("Tweaks", "Desktop - Hide Charms Bar", "true")
                + El("Remove - Modern UI Apps", "Camera", "true") + El("Remove - Languages", "Latvia", "true")
                + El("Optimizations", "ISO - Boot - Clean Boot Wim", "true") + El("Remove - Fonts", "Georgia", "false")
                + El("Remove - Accessories", "Tablet PC (Text Prediction)", "true") + El("Remove - Accessories", "Snipping Tool", "true")
                + El("Remove - Accessories", "Windows Easy Transfer", "true") + El("Features", "Direct Play", "true", "remove")
                + El("Appearance", "Activate Desktop Context Menu", "true") + El("Appearance", "Safe Mode", "true", "Safe Mode")
                + El("Appearance", "Activate Theme Support", "true") + El("Appearance", "Background - Setup Screen", "true", "Boot.bmp")
                + El("Appearance", "Background - Logo (System CPL)", "true", "Logo.bmp") + El("Services", "Fax Service", "true", "5")
                + El("Services", "Volume Shadow Copy Service", "true", "5") + El("Tweaks", "Explorer - Disable Files and Folders Descriptions", "true")
                + El("Remove - Keyboards", "Belgian", "true") + El("Remove - Drivers", "Support - Boot - EFI and UEFI", "true")
                + El("Features", "XPS Viewer and Printer", "true", "disable") + El("Tweaks", "System - Disable Windows Resource Protection", "true")
                + El("Remove - Drivers", "Support - Tape Drive", "true") + El("Tweaks", "System - Disable Ready Boot", "true")
                + El("Remove - Control Panels", "Control Panel - Recovery (Files)", "true") + El("Remove - Languages", "Brazil", "true")
                + El("Remove - Fonts", "MS Serif and Sans Serif", "true") + El("Remove - Fonts", "Courier New", "true")
                + El("Remove - Network", "Adobe Flash for Windows", "true") + El("Remove - Keyboards", "English (UK)", "true")
                + El("Tweaks", "Explorer - Show Hidden System Files", "true") + El("Remove - Accessories", "Auto Play", "true")
                + El("Remove - Accessories", "Character Map", "true") + El("Services", "WLAN AutoConfig Service", "true", "5")
                + El("System", "Integrate - Updates", "true", "UPDATES"));
            // The updates folder, chosen by its full path, holds only an Updates subfolder, no Update_1.
            string temp = Path.Combine(dir, "HOME", "SOFTWARE", "Temp.xml");
            File.WriteAllText(temp, File.ReadAllText(temp).Replace("\"UPDATES\"", "\"" + dir + "\\UPDATES\""));
            Directory.CreateDirectory(Path.Combine(dir, "UPDATES", "Updates"));
            File.WriteAllText(Path.Combine(dir, "UPDATES", "Updates", "Windows8.1-KB3000850-x64.msu"), "x");
            // The image's software hive, left by no earlier run, already lists Hibernate in the desktop's Power submenu.
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree("WR8_Software", false);
            const string power = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power";
            Microsoft.Win32.Registry.SetValue(power, "SubCommands", "Hibernate;");
            // The image as Form_Open leaves it, mounted through ImageX, and a boot.wim with a setup image holding Latvian files.
            Directory.CreateDirectory(Path.Combine(dir, "boot", "Windows", "System32", "lv-LV"));
            File.WriteAllText(Path.Combine(dir, "boot", "Windows", "System32", "lv-LV", "winload.exe.mui"), "x");
            Directory.CreateDirectory(Path.Combine(dir, "boot", "Windows", "WinSxS", "FileMaps"));
            File.WriteAllText(Path.Combine(dir, "boot", "Windows", "WinSxS", "FileMaps", "windows_system32_pt-br_1.cdf-ms"), "x");
            // The setup screen's picture, which Resource Hacker (its stand-in writes nothing) does not put into spwizimg.dll.
            Directory.CreateDirectory(Path.Combine(dir, "boot", "sources"));
            File.WriteAllText(Path.Combine(dir, "boot", "sources", "spwizimg.dll"), "x");
            File.WriteAllText(Path.Combine(dir, "Boot.bmp"), "x");
            // The same for the logo in shellbrd.dll.
            Directory.CreateDirectory(Path.Combine(dir, "image", "Windows", "Branding", "Shellbrd"));
            File.WriteAllText(Path.Combine(dir, "image", "Windows", "Branding", "Shellbrd", "shellbrd.dll"), "x");
            File.WriteAllText(Path.Combine(dir, "Logo.bmp"), "x");
            Directory.CreateDirectory(Path.Combine(dir, "WORK", "EXTRACT", "Sources"));
            Run("wimlib-imagex", "capture image install.wim \"Windows 8.1 Pro\"");
            Run("wimlib-imagex", "capture boot WORK/EXTRACT/Sources/boot.wim \"Microsoft Windows Setup (x64)\"");
            Run(Path.Combine(Ui.Stubs, "ImageX.exe"), "/MOUNTRW install.wim 1 WORK/MOUNT/TEMP_Windows");
            File.Create(Path.Combine(dir, "HOME", "SOFTWARE", "Remover_Apply")).Close();
            var main = new Form_Main();
            Ui.Call(main, "Variables");

            Assert.True(Apply(() => Ui.Call(main, "Remover_Process"), out Form_Remover_Apply apply), "Form_Tools opened on its ISO panel");
            main.Dispose();
            // The WLAN service's keys are deleted at the next logon from the machine's RunOnce, which runs with administrative rights.
            Assert.NotNull(Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\RunOnce", "ServiceCleanup_Wlan", null));
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree("WR8_Software");

            string mount = Path.Combine(dir, "WORK", "MOUNT", "TEMP_Windows");
            Assert.Empty(Gone.Where(file => File.Exists(Path.Combine(mount, file))));
            Assert.Empty(Kept.Where(file => !File.Exists(Path.Combine(mount, file))));
            string[] log = File.ReadAllLines(Path.Combine(dir, "cmd_stub.log"));
            Assert.Contains("REG DELETE \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts\" /F /V \"Gabriola (TrueType)\"", log);
            // A font's registration goes by its value's name: the Fonts key and its other values stay.
            Assert.Contains("REG DELETE \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts\" /F /V \"MS Serif 8,10,12,14,18,24\"", log);
            Assert.Contains("REG DELETE \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts\" /F /V \"Courier 10,12,15\"", log);
            Assert.Contains("REG DELETE HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\Beep /F", log);
            Assert.Contains("REG DELETE HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766 /F /V 0426", log);
            // The fax values and keys go from the hives' own paths, the driver's by the fax value's name.
            Assert.Contains("REG DELETE \"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Print\\Environments\\Windows x64\\Drivers\\Version-3\\Microsoft Shared Fax Driver\" /F /V Fax", log);
            Assert.Contains("REG DELETE \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows NT\\CurrentVersion\\Devices\" /F /V Fax", log);
            Assert.Contains("REG DELETE HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Fax /F", log);
            Assert.Contains("REG ADD HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced /F /V ShowInfoTip /T REG_DWORD /D 00000000", log);
            Assert.Contains("REG DELETE HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale /F /V 0000080c", log);
            Assert.Contains(log, line => line.StartsWith("REG QUERY HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\") && line.Contains("*windows-b..environment-dvd-efi*"));
            Assert.Contains(log, line => line.StartsWith("REG QUERY HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\") && line.Contains("*windows.h..pedrive-driverclass*"));
            // Disabling keeps the print services' payload in the image; REG reads the DWORD as hex only with 0x.
            Assert.Contains(log, line => line.StartsWith("DISM /Image:") && line.EndsWith("/disable-feature /featurename:Printing-XPSServices-Features"));
            Assert.Contains("REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon\" /F /V SFCDisable /T REG_DWORD /D 0xffffff9d", log);
            Assert.Contains("REG ADD HKLM\\WR8_System\\ControlSet001\\Control\\WMI\\Autologger\\ReadyBoot /F /V Start /T REG_DWORD /D 00000000", log);
            Assert.Contains("REG ADD HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced /F /V ShowSuperHidden /T REG_DWORD /D 00000001", log);
            Assert.Contains("REG ADD HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer /F /V NoDriveTypeAutoRun /T REG_DWORD /D 0x000000FF", log);
            // The tweak is written while the image's hives are loaded.
            int tweak = Array.IndexOf(log, "REG ADD HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\ImmersiveShell\\EdgeUI /F /V DisableCharmsHint /T REG_DWORD /D 00000001");
            int load = Array.IndexOf(log, "REG LOAD HKLM\\WR8_Default " + dir + "\\WORK\\MOUNT\\TEMP_Windows\\Users\\Default\\NTUSER.DAT");
            Assert.True(0 <= load && load < tweak && tweak < Array.LastIndexOf(log, "REG UNLOAD HKLM\\WR8_Default"), "REG LOAD, the tweak's REG ADD, REG UNLOAD");
            Assert.Contains(log, line => line.StartsWith("DISM /Image:") && line.EndsWith("/Get-ProvisionedAppxPackages /English"));
            Assert.Contains("REG ADD " + power + " /F /V SubCommands /T REG_SZ /D Hibernate;Safemode;", log);
            // No PackageDetect key matches Direct Play, so no key's rights are changed.
            Assert.DoesNotContain(log, line => line.Contains("SetACL.exe -on ") && line.Contains("Component Based Servicing -ot reg"));
            Assert.True(File.Exists(Path.Combine(mount, "Windows", "Branding", "Shellbrd", "shellbrd.dll")), "shellbrd.dll kept");
            Assert.Contains(log, line => line.StartsWith("DISM /Image:") && line.Contains("/Add-Package /PackagePath:" + dir + "\\UPDATES\\Updates "));
            Assert.Equal("39 / 39", Ui.Get<Label>(apply, "Remover_Apply_Text_Number").Text);
            ProgressBar bar = Ui.Get<ProgressBar>(apply, "Updates_Download_Progress");
            Assert.True(bar.Maximum > 0 && bar.Value == bar.Maximum);
            // The boot image was mounted, cleaned ("Clean Boot Wim") and committed through ImageX.
            Assert.DoesNotContain("TEMP_Boot", File.ReadAllText(Path.Combine(dir, "imagex_stub_mounts.txt")));
            var listing = Process.Start(new ProcessStartInfo("wimlib-imagex", "dir WORK/EXTRACT/Sources/boot.wim 1") { UseShellExecute = false, RedirectStandardOutput = true });
            string files = listing.StandardOutput.ReadToEnd();
            listing.WaitForExit();
            Assert.Contains("/Windows/System32", files);
            Assert.DoesNotContain("lv-LV", files);
            Assert.DoesNotContain("pt-br", files);
            Assert.Contains("/sources/spwizimg.dll", files);
            apply.Dispose();
        }

        [Fact]
        public void TrueAndOkEntriesRunUnselectedOnesAreSkippedAndAFailingOneIsLogged()
        {
            string[] themes = { "Windows/Cursors/larrow.cur", "Windows/Cursors/arrow_m.cur", "Windows/WinSxS/FileMaps/$$_media_sonata_1.cdf-ms", "Windows/Cursors/arrow_im.cur" };
            string dir = Setup(new[] { Gone[0], Kept[0], Gone[3], "Windows/WinSxS/Backup/backup.manifest", "Windows/System32/KBDCR.DLL" }.Concat(themes).ToArray(),
                El("System", "Integrate - Updates", "true", "WORK\\UPDATES") + El("Remove - Fonts", "Gabriola", "true")
                + El("Remove - Fonts", "Georgia", "false") + El("Services", "Beep Service", "OK", "5")
                + El("Optimizations", "Windows - WinSXS Backup Folder Cleanup", "OK")
                + El("Optimizations", "ISO - Windows - Unneeded Files Cleanup", "true")
                + El("Features", "Simple Network Management Protocol (SNMP)", "true", "enable")
                + El("Remove - Themes", "Cursors – Magnified", "true") + El("Remove - Themes", "Cursors – Standard (L)", "true") + El("Remove - Themes", "Sounds", "true")
                + El("Remove - Keyboards", "Croatian", "true") + El("Remove - Keyboards", "Slovenian", "false"), "EX-TRACT");
            // The extracted ISO's folder has a dash in its name: of the folders in sources only those with a dash in their own name go.
            string sources = Path.Combine(dir, "WORK", "EX-TRACT", "sources");
            Directory.CreateDirectory(Path.Combine(sources, "en-us"));
            Directory.CreateDirectory(Path.Combine(sources, "uup"));
            string mount = Path.Combine(dir, "WORK", "MOUNT", "TEMP_Windows");
            Directory.Move(Path.Combine(dir, "image"), mount);

            Apply(() => new Form_Remover_Apply().ShowDialog(), out Form_Remover_Apply apply);
            apply.Dispose();

            Assert.False(File.Exists(Path.Combine(mount, Gone[0])), "true: removed");
            Assert.True(File.Exists(Path.Combine(mount, Kept[0])), "false: skipped");
            Assert.True(File.Exists(Path.Combine(mount, Gone[3])), "OK service (already removed when the image was opened): skipped");
            Assert.False(File.Exists(Path.Combine(mount, "Windows/WinSxS/Backup/backup.manifest")), "OK optimization: run");
            Assert.False(Directory.Exists(Path.Combine(sources, "en-us")), "ISO cleanup: language folder removed");
            Assert.True(Directory.Exists(Path.Combine(sources, "uup")), "ISO cleanup: other folders kept");
            // Magnified (l*.cur), large standard (*_m.cur) and the Sonata sounds go; the large inverted cursors stay.
            Assert.Empty(themes.Take(3).Where(file => File.Exists(Path.Combine(mount, file))));
            Assert.True(File.Exists(Path.Combine(mount, themes[3])));
            // The Croatian layout stays while Slovenian, which uses it too, is kept.
            Assert.True(File.Exists(Path.Combine(mount, "Windows/System32/KBDCR.DLL")));
            // The updates folder lacks Update_1 and Updates: the entry is named in the log and the passes after it still ran.
            Assert.Contains(File.ReadAllLines(Path.Combine(dir, "BelraTro.log")), line => line.StartsWith("ERROR : ") && line.EndsWith(" ==> Integrate - Updates"));
            Assert.True(File.Exists(Path.Combine(dir, "HOME", "SOFTWARE", "ToolsISO")));
            // DISM enables WMISnmpProvider only once SNMP, its parent feature, is on.
            string[] log = File.ReadAllLines(Path.Combine(dir, "cmd_stub.log"));
            Assert.InRange(Array.FindIndex(log, line => line.EndsWith("/featurename:SNMP")), 0, Array.FindIndex(log, line => line.EndsWith("/featurename:WMISnmpProvider")));
        }

        [Fact]
        public void ASoftwareFolderWithASpaceInItsNameStillHandsEachMatchToSetACL()
        {
            string upnp = "Windows/WinSxS/amd64_microsoft-windows-upnpdevicehost_31bf3856ad364e35_6.3.9600.16384_none_4/upnphost.dll";
            string iscsi = "Windows/System32/DriverStore/FileRepository/msiscsi.inf_amd64_5/msiscsi.sys";
            string marvell = "Windows/System32/DriverStore/FileRepository/mwlu97w8x64.inf_amd64_6/mwlu97w8x64.sys";
            string broadcom = "Windows/System32/DriverStore/FileRepository/netbc63.inf_amd64_7/bcmwl63.sys";
            string intel = "Windows/System32/DriverStore/FileRepository/netwlv64.inf_amd64_8/Netwlv64.sys";
            string fujiXerox = "Windows/System32/DriverStore/FileRepository/prnfxcl.inf_amd64_9/prnfxcl.gpd";
            string adaptec = "Windows/System32/DriverStore/FileRepository/adpu320.inf_amd64_10/adpu320.sys";
            string amdRaid = "Windows/System32/DriverStore/FileRepository/amdsbs.inf_amd64_11/amdsbs.sys";
            string familySafety = "Windows/WinSxS/amd64_microsoft-windows-parentalcontrols_31bf3856ad364e35_6.3.9600.16384_none_12/wpcsvc.dll";
            string korean = "Program Files/Common Files/microsoft shared/ink/ko-KR/tipresx.dll.mui";
            string promise = "Windows/Inf/stexstor.inf";
            string via = "Windows/System32/DriverStore/FileRepository/vsmraid.inf_amd64_13/vsmraid.sys";
            string mpeg2 = "Windows/WinSxS/amd64_microsoft-windows-msmpeg2_31bf3856ad364e35_6.3.9600.16384_none_14/msmpeg2vdec.dll";
            string dvd = "Windows/WinSxS/amd64_microsoft-windows-directshow-dvd_31bf3856ad364e35_6.3.9600.16384_none_15/qdvd.dll";
            string sharing = "Windows/WinSxS/amd64_microsoft-windows-ntshrui_31bf3856ad364e35_6.3.9600.16384_none_16/ntshrui.dll";
            string remoteDesktop = "Windows/WinSxS/amd64_microsoft-windows-t..minalservicesclient_31bf3856ad364e35_6.3.9600.16384_none_17/mstsc.exe";
            string icelandic = "Windows/WinSxS/amd64_microsoft-windows-i..l-keyboard-040f_31bf3856ad364e35_6.3.9600.16384_none_18/kbdic.dll";
            string polish = "Windows/WinSxS/amd64_microsoft-windows-i..l-keyboard-0415_31bf3856ad364e35_6.3.9600.16384_none_19/kbdpl.dll";
            string bitLocker = "Windows/WinSxS/amd64_microsoft-windows-securestartup-core_31bf3856ad364e35_6.3.9600.16384_none_20/fveapi.dll";
            string czech = "Program Files/Common Files/microsoft shared/ink/cs-CZ/tipresx.dll.mui";
            string dutch = "Program Files/Common Files/microsoft shared/ink/nl-NL/tipresx.dll.mui";
            string defrag = "Windows/WinSxS/amd64_microsoft-windows-defrag-core_31bf3856ad364e35_6.3.9600.16384_none_21/defragsvc.dll";
            string spooler = "Windows/WinSxS/amd64_microsoft-windows-printing-spooler-core_31bf3856ad364e35_6.3.9600.16384_none_22/spoolsv.exe";
            string qwave = "Windows/WinSxS/amd64_microsoft-windows-qwave_31bf3856ad364e35_6.3.9600.16384_none_23/qwave.dll";
            string vmConnect = "Windows/WinSxS/amd64_microsoft-windows-vmconnect_31bf3856ad364e35_6.3.9600.16384_none_24/vmconnect.exe";
            string charMap = "Windows/WinSxS/amd64_microsoft-windows-charmap_31bf3856ad364e35_6.3.9600.16384_none_25/charmap.exe";
            string wlan = "Windows/WinSxS/amd64_microsoft-windows-wlansvc_31bf3856ad364e35_6.3.9600.16384_none_26/wlansvc.dll";
            string vss = "Windows/WinSxS/amd64_microsoft-windows-vssservice_31bf3856ad364e35_6.3.9600.16384_none_27/vssvc.exe";
            string wer = "ProgramData/Microsoft/Windows/WER/ReportQueue/report.wer";
            string startMenu = "ProgramData/Microsoft/Windows/Start Menu/Programs/Accessories/Notepad.lnk";
            string konicaMinolta = "Windows/System32/DriverStore/FileRepository/prnkmcl.inf_amd64_28/prnkmcl.gpd";
            string mpeg4 = "Windows/WinSxS/amd64_microsoft-windows-mpg4decd_31bf3856ad364e35_6.3.9600.16384_none_29/mpg4decd.dll";
            string isdn = "Windows/Inf/rndiscmp.inf";
            string japanese = "Windows/WinSxS/amd64_microsoft-windows-i..l-keyboard-0411_31bf3856ad364e35_6.3.9600.16384_none_30/kbdjpn.dll";
            string workspace = "Windows/WinSxS/amd64_microsoft-windows-t..lservices-workspace_31bf3856ad364e35_6.3.9600.16384_none_31/tsworkspace.dll";
            string dir = Setup(new[] { upnp, iscsi, marvell, broadcom, intel, fujiXerox, adaptec, amdRaid, familySafety, korean, promise, via, mpeg2, dvd, sharing, remoteDesktop, icelandic, polish, bitLocker, czech, dutch, defrag, spooler, qwave, vmConnect, charMap, wlan, vss, wer, startMenu, konicaMinolta, mpeg4, isdn, japanese, workspace }, El("Services", "UPnP Device Host Service", "true", "5") + El("Remove - Drivers", "Support - iSCSI", "true") + El("Remove - Drivers", "Network - Wireless - Marvell", "true") + El("Remove - Drivers", "Network - Wireless - Broadcom", "true") + El("Remove - Drivers", "Network - Wireless - Intel", "true")
                + El("Remove - Drivers", "Printer - Fuji Xerox", "true") + El("Remove - Drivers", "Storage - Adaptec SCSI Controller", "true") + El("Remove - Drivers", "Storage - AMD RAID Controller", "true") + El("Services", "Family Safety Service", "true", "5") + El("Remove - Languages", "Korea", "true") + El("Remove - Drivers", "Storage - Promise SuperTrak SAS and SATA RAID Controller", "true") + El("Remove - Drivers", "Storage - VIA RAID Controller", "true")
                + El("Remove - Multimedia", "Codec - MPEG2", "true") + El("Remove - Multimedia", "DVD-Video Playback", "true")
                + El("Remove - Network", "Sharing (Shell Extensions)", "true") + El("Remove - Network", "Remote Desktop Connection", "true") + El("Remove - Keyboards", "Icelandic", "true") + El("Remove - Keyboards", "Polish", "true")
                + El("Services", "BitLocker Drive Encryption Service", "true", "5") + El("Remove - Languages", "Czech Republic", "true") + El("Remove - Languages", "Netherlands", "true")
                + El("Services", "Optimize Drives Service", "true", "5") + El("Services", "Printer Support Services", "true", "5") + El("Services", "Quality Windows Audio Video Experience Service", "true", "5") + El("Services", "HyperV Services", "true", "5")
                + El("Remove - Accessories", "Character Map", "true") + El("Services", "WLAN AutoConfig Service", "true", "5") + El("Services", "Volume Shadow Copy Service", "true", "5") + El("Services", "Windows Error Reporting Service", "true", "5")
                + El("Remove - Drivers", "Printer - Konica Minolta", "true") + El("Remove - Multimedia", "Codec - MPEG4", "true") + El("Remove - Drivers", "Network - ISDN - Microsoft", "true")
                + El("Remove - Keyboards", "Japanese", "true") + El("Remove - Network", "Remote Applications", "true") + El("Remove - Drivers", "Storage - Adaptec RAID Controller", "true"));
            string software = Path.Combine(dir, "HOME", "SOFT WARE");
            Directory.Move(Path.Combine(dir, "HOME", "SOFTWARE"), software);
            var settings = new XmlDocument();
            settings.Load("BelraTro.xml");
            settings.GetElementsByTagName("Software").Item(0).InnerText = dir + "\\HOME\\SOFT WARE";
            // The mount folder's own path holds the letters WER.
            settings.GetElementsByTagName("Mount").Item(0).InnerText = dir + "\\WORK\\POWER";
            settings.Save("BelraTro.xml");
            Directory.CreateDirectory(Path.Combine(dir, "WORK", "POWER"));
            string mount = Path.Combine(dir, "WORK", "POWER", "TEMP_Windows");
            Directory.Move(Path.Combine(dir, "image"), mount);

            Apply(() => new Form_Remover_Apply().ShowDialog(), out Form_Remover_Apply apply);
            apply.Dispose();

            Assert.False(File.Exists(Path.Combine(mount, upnp)));
            Assert.False(File.Exists(Path.Combine(mount, iscsi)));
            Assert.False(File.Exists(Path.Combine(mount, marvell)));
            Assert.False(File.Exists(Path.Combine(mount, broadcom)));
            Assert.False(File.Exists(Path.Combine(mount, intel)));
            Assert.False(File.Exists(Path.Combine(mount, fujiXerox)));
            Assert.False(File.Exists(Path.Combine(mount, adaptec)));
            Assert.False(File.Exists(Path.Combine(mount, amdRaid)));
            Assert.False(File.Exists(Path.Combine(mount, familySafety)));
            Assert.False(File.Exists(Path.Combine(mount, korean)));
            Assert.False(File.Exists(Path.Combine(mount, promise)));
            Assert.False(File.Exists(Path.Combine(mount, via)));
            Assert.False(File.Exists(Path.Combine(mount, mpeg2)));
            Assert.False(File.Exists(Path.Combine(mount, dvd)));
            Assert.False(File.Exists(Path.Combine(mount, sharing)));
            Assert.False(File.Exists(Path.Combine(mount, remoteDesktop)));
            Assert.False(File.Exists(Path.Combine(mount, icelandic)));
            Assert.False(File.Exists(Path.Combine(mount, polish)));
            Assert.False(File.Exists(Path.Combine(mount, bitLocker)));
            Assert.False(File.Exists(Path.Combine(mount, czech)));
            Assert.False(File.Exists(Path.Combine(mount, dutch)));
            Assert.False(File.Exists(Path.Combine(mount, defrag)));
            Assert.False(File.Exists(Path.Combine(mount, spooler)));
            Assert.False(File.Exists(Path.Combine(mount, qwave)));
            // Component store folders are named in lower case: the VMConnect pass finds them whatever the case.
            Assert.False(File.Exists(Path.Combine(mount, vmConnect)));
            Assert.False(File.Exists(Path.Combine(mount, charMap)));
            Assert.False(File.Exists(Path.Combine(mount, wlan)));
            Assert.False(File.Exists(Path.Combine(mount, vss)));
            // Only the folder named WER goes from ProgramData\Microsoft\Windows.
            Assert.False(File.Exists(Path.Combine(mount, wer)));
            Assert.True(File.Exists(Path.Combine(mount, startMenu)));
            Assert.False(File.Exists(Path.Combine(mount, konicaMinolta)));
            Assert.False(File.Exists(Path.Combine(mount, mpeg4)));
            Assert.False(File.Exists(Path.Combine(mount, isdn)));
            Assert.False(File.Exists(Path.Combine(mount, japanese)));
            Assert.False(File.Exists(Path.Combine(mount, workspace)));
            // cmd reads the quoted path as one command, so SetACL.exe takes ownership of each matched folder first.
            string[] log = File.ReadAllLines(Path.Combine(dir, "cmd_stub.log"));
            foreach (string match in new[] { "windows-upnpdevicehost", "msiscsi.inf", "mwlu97w8x64.inf", "netbc63.inf", "netwlv64.inf", "prnfxcl.inf", "adpu320.inf", "amdsbs.inf", "windows-parentalcontrols_", "ko-KR", "stexstor", "vsmraid.inf", "windows-msmpeg2", "windows-directshow-dvd", "windows-ntshrui", "minalservicesclient", "keyboard-040f_", "keyboard-0415_", "windows-securestartup", "cs-CZ", "nl-NL", "windows-defrag", "windows-printing-spooler", "windows-qwave", "windows-charmap", "windows-wlansvc", "windows-vss", "prnkmcl.inf", "windows-mpg4decd", "rndiscmp", "keyboard-0411_", "lservices-workspace" })
                Assert.Contains(log, line => line.StartsWith("\"" + software + "/SetACL.exe\" -on ") && line.Contains(match));
            // The sharing handlers are looked up under the hive's Classes key, where the "*" (all files) and Drive keys are.
            Assert.Contains("REG QUERY HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\* /S /K /F *Sharing*", log);
            Assert.Contains("REG QUERY HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Drive /S /K /F *Sharing*", log);
            // The arc driver's own service key goes; of the Group Policy extensions only the printer connections one does.
            Assert.Contains(log, line => line.StartsWith("REG DELETE HKLM\\WR8_System\\ControlSet001\\Services\\arc /F"));
            Assert.Contains(log, line => line.Contains("GPExtensions") && line.Contains("{8A28E2C5-8D06-49A4-A08C-632DAA493E17}"));
            // Driver package keys start with the bare driver name, so the driver database is searched without the underscore.
            foreach (string driver in new[] { "prnfxcl", "prnkmcl" })
                Assert.Contains("REG QUERY HKLM\\WR8_System\\DriverDatabase /S /K /F *" + driver + "*", log);
        }
    }
}
