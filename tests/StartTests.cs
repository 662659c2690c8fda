using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace BelraTro.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartWritesTheDefaultSettingsAndOpensTheFolderOptions()
        {
            string dir = Ui.NewWorkdir();
            File.WriteAllText("Remover", "");
            typeof(Form_Main).Assembly.GetType("Module1").GetMethod("WinReducer_FilesCleanup", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, null);
            string opened = null;
            var main = new Form_Main();
            using (Ui.OnWindow(form =>
            {
                if (form == main) return false;
                if (form is Form_Options) opened = string.Join(",", form.Controls.Cast<Control>().Where(c => c is Panel && c.Visible).Select(c => c.Name));
                form.Dispose();
                return true;
            }))
            {
                main.Show();
                Assert.True(Ui.Pump(() => opened != null));
            }
            main.Dispose();
            var settings = new XmlDocument();
            settings.Load(Path.Combine(dir, "BelraTro.xml"));
            Assert.Equal(dir + "\\HOME\\SOFTWARE", settings.GetElementsByTagName("Software").Item(0).InnerText);
            Assert.True(Directory.Exists(Path.Combine(dir, "WORK", "INTEGRATE", "UPDATES", "x64")));
            Assert.True(File.Exists(Path.Combine(dir, "HOME", "LANGUAGES", "English.xml")));
            Assert.Contains("Options_Folders", opened);
        }
    }
}
