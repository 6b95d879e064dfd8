using System.IO;
using System.Windows.Forms;
using Xunit;

namespace 卷内封面打印.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void StartFillsTheFieldsFromSettingIni()
        {
            File.WriteAllLines(Path.Combine(Application.StartupPath, "setting.ini"),
                new[] { "/data/a.mdb", "/data/images", "/data/out" });
            using (var form = new Form1())
            {
                form.Show();
                Assert.Equal("/data/a.mdb", form.Controls.Find("txtExcelDir", true)[0].Text);
                Assert.Equal("/data/images", form.Controls.Find("txtImageDir", true)[0].Text);
                Assert.Equal("/data/out", form.Controls.Find("txtOutDir", true)[0].Text);
            }
        }
    }
}
