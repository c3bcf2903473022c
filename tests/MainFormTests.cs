using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace 超簡易ラーメンタイマー.Tests
{
    public class MainFormTests
    {
        private static string Shown(MainForm form) {
            return form.Controls["showTime"].Text;
        }

        [Fact]
        public void StartShowsSavedTimeOrZero() {
            using(SettingFile file = new SettingFile()) {
                using(MainForm form = new MainForm()) {
                    Assert.Equal("00:00:00", Shown(form));
                }
                file.Write(new SaveClass { time = 3723, hour = 1, minute = 2, second = 3 });
                using(MainForm form = new MainForm()) {
                    Assert.Equal("01:02:03", Shown(form));
                }
            }
        }
    }
}
