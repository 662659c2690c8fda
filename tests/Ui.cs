using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro.Tests
{
    /// <summary>
    /// Runs the program's forms in a working folder of their own, as the start command does in bin/.
    /// </summary>
    internal static class Ui
    {
        /// <summary>The folder of BelraTro.exe, which holds the shipped data beside it.</summary>
        public static readonly string Bin = Path.GetDirectoryName(typeof(Form_Main).Assembly.Location);

        /// <summary>stubs/, the folder that is first on PATH.</summary>
        public static readonly string Stubs = Environment.GetEnvironmentVariable("PATH").Split(':').First(p => File.Exists(Path.Combine(p, "cmd.exe")));

        /// <summary>A fresh working folder holding the program's shipped data, made the current directory.</summary>
        public static string NewWorkdir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "belratro_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(Path.Combine(Bin, "HOME"), "*", SearchOption.AllDirectories).Concat(new[] { Path.Combine(Bin, "English.xml") }))
            {
                string target = Path.Combine(dir, file.Substring(Bin.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            Directory.SetCurrentDirectory(dir);
            return dir;
        }

        /// <summary>
        /// The default BelraTro.xml of Form_Main, with the five tools of stubs/ copied into HOME\SOFTWARE and set,
        /// and English.xml in HOME\LANGUAGES, where the first start moves it.
        /// </summary>
        public static string Configured()
        {
            string dir = NewWorkdir();
            Call(new Form_Main(), "Config_Xml");
            File.Move("English.xml", Path.Combine(dir, "HOME", "LANGUAGES", "English.xml"));
            var document = new XmlDocument();
            document.Load("BelraTro.xml");
            foreach (string tool in new[] { "_7zip:7z.exe", "ImageX:ImageX.exe", "oscdimg:oscdimg.exe", "SetACL:SetACL.exe", "ResHacker:ResHacker.exe" })
            {
                string name = tool.Split(':')[1];
                File.Copy(Path.Combine(Stubs, name), Path.Combine(dir, "HOME", "SOFTWARE", name), true);
                document.GetElementsByTagName(tool.Split(':')[0]).Item(0).InnerText = dir + "\\HOME\\SOFTWARE\\" + name;
            }
            File.Copy(Path.Combine(Stubs, "7z.dll"), Path.Combine(dir, "HOME", "SOFTWARE", "7z.dll"), true);
            document.Save("BelraTro.xml");
            return dir;
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            try { return info.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>Pumps the message loop until the condition holds; false on time-out.</summary>
        public static bool Pump(Func<bool> until, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Answers each window the forms open on their own (message boxes, modal forms): the handler gets
        /// every open form not seen before, and returns true once it has dealt with it.
        /// </summary>
        public static IDisposable OnWindow(Func<Form, bool> handler)
        {
            var seen = new System.Collections.Generic.HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!seen.Contains(form) && form.Visible && handler(form)) seen.Add(form);
                }
            };
            timer.Start();
            return timer;
        }
    }
}
