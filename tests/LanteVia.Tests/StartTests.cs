using System.Windows.Forms;
using Xunit;
using static LanteVia.Tests.ProgramSession;

namespace LanteVia.Tests
{
    [Collection("Program")]
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensUnlicensedWithProjectMenusDisabled()
        {
            var simulator = Start();
            Assert.True(Ui(() => simulator.Visible));
            Assert.False(Data.ValidLicense);
            foreach (var name in new[] { "saveToolStripMenuItem", "_exportProjectStripMenuItem", "_generateBatchMenuItem", "_exportAllResultToolStripMenuItem", "_projectOptionToolStripMenuItem", "_windowToolStripMenuItem" })
                Assert.False(Ui(() => MenuItem(name).Enabled), name);
        }
    }

    [Collection("Quit")]
    public class QuitTests
    {
        [Fact]
        public void FileQuitEndsTheProgram()
        {
            Start();
            using (new DialogAnswerer(DialogResult.Yes))
            {
                UiLater(() => MenuItem("_quitToolStripMenuItem").PerformClick());
                Assert.True(UiThread.Join(30000));
            }
        }
    }
}
