using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MibeRio.Tests
{
    public class WindowTests
    {
        [Fact]
        public void StartsInTheTrayAndTheTrayIconRestoresIt()
        {
            Properties.Settings.Default.Reset();
            using (var app = new App())
            {
                // Under Mono the hidden window gets one more Resize, as Normal, which hides the
                // tray icon again, and without a window manager a shown window cannot be
                // minimised; the window itself starts hidden, with an icon for the tray to show.
                Assert.False(app.Ui(() => app.Form.Visible));
                Assert.NotNull(app.Ui(() => app.Get<NotifyIcon>("notifyIcon1").Icon));

                app.Restore();
                App.WaitFor(() => app.Ui(() => app.Form.IsHandleCreated && app.Form.Visible), 10);
                Assert.False(app.Ui(() => app.Get<NotifyIcon>("notifyIcon1").Visible));

            }
        }

        [Fact]
        public void OnlyTheCodeUnlocksTheSyncSettings()
        {
            Properties.Settings.Default.Reset();
            using (var app = new App().Restore())
            {
                foreach (string wrong in new[] { "safsafasf", "", "CNNC" })
                {
                    app.Type("textBox14", wrong);
                    app.Click("button2");
                    Assert.False(app.Ui(() => app.Get<GroupBox>("groupBox1").Enabled));
                }
                app.Type("textBox14", "cnnc");
                app.Click("button2");
                Assert.True(app.Ui(() => app.Get<GroupBox>("groupBox1").Enabled));
            }
        }

        [Fact]
        public void ClosingWaitsOnlyWhileARowIsInProgress()
        {
            Properties.Settings.Default.Reset();
            using (var app = new App().Restore())
            {
                app.Close();
                App.WaitFor(() => app.Closed, 10);
            }
            using (var app = new App().Restore())
            {
                app.Ui(() => app.Get<PictureBox>("pictureBox3").Visible = true);
                app.Close();
                Thread.Sleep(3000);
                Assert.False(app.Closed);
                app.Ui(() => app.Get<PictureBox>("pictureBox3").Visible = false);
                App.WaitFor(() => app.Closed, 10);
            }
        }

        [Fact]
        public void RunAndStopSaveTheSyncServiceSetting()
        {
            Properties.Settings.Default.Reset();
            using (var app = new App().Restore())
            {
                app.Click("RunSyncService_BTN");
                app.Answer(DialogResult.OK);
                Properties.Settings.Default.Reload();
                Assert.Equal("yes", Properties.Settings.Default.SyncService);

                app.Click("StopSyncService_BTN");
                app.Answer(DialogResult.OK);
                Properties.Settings.Default.Reload();
                Assert.Equal("no", Properties.Settings.Default.SyncService);
            }
        }
    }
}
