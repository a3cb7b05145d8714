/*
 * Checks that a first start after resetting settings loads the form icon and the pictureBox3
 * image, and shows the designer's default sync host and local port.
 */
using System.Windows.Forms;
using Xunit;

namespace MibeRio.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsWithItsResourcesAndTheDesignerSyncDefaults()
        {
            App.ResetSettings();
            using (var app = new App())
            {
                Assert.NotNull(app.Ui(() => app.Form.Icon));
                Assert.NotNull(app.Get<PictureBox>("pictureBox3").Image);
                Assert.Equal("ssh.sync-host.example", app.Text("syncSshHost_TXT"));
                Assert.Equal("3307", app.Text("syncLocalPort_TXT"));
            }
        }
    }
}
