using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartsWithItsFieldsAndMenusAndSaysUnregistered()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                Assert.Contains("Italian A.R.I. International DX Contest Log", form.Text);
                Assert.Contains("Unregistered", form.Text);
                Assert.Equal(new[] { "&File", "&Settings", "&View", "&Help" }, form.menuStrip1.Items.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.Equal(107, form.pnlSections.Controls.Count);
                Assert.True(form.fileTimer.Enabled);
            });
        }
    }
}
