/*
 * Exercises the application window through the App helper: each test clears stored settings with
 * ResetSettings, opens a window, acts on controls fetched by their designer names and asserts on
 * their state. Together the tests cover the tray start-up, the unlock code for the sync group,
 * when closing is held back, and the saved sync-service setting.
 */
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
            App.ResetSettings();
            using (var app = new App())
            {
                // Under Mono the hidden window gets one more Resize, as Normal, which hides the
                // tray icon again, and without a window manager a shown window cannot be
                // minimised; the window itself starts hidden, with an icon for the tray to show.
                Assert.False(app.Ui(() => app.Form.Visible));
                Assert.NotNull(app.Ui(() => app.Get<NotifyIcon>("notifyIcon1").Icon));

                app.Restore();
                // Restore does not make the window visible at once, so the test waits for both a
                // handle and visibility before checking that the tray icon has been hidden.
                App.WaitFor(() => app.Ui(() => app.Form.IsHandleCreated && app.Form.Visible), 10);
                Assert.False(app.Ui(() => app.Get<NotifyIcon>("notifyIcon1").Visible));

                // The local server's boxes and buttons and the unlock stand free of the sync group.
                Panel panel = app.Get<Panel>("Sync_PNL");
                foreach (string name in new[] { "ServerIP_TXT", "ServerUserName_TXT", "ServerUserPass_TXT", "label1", "label2",
                    "DatabaseName_TXT", "label3", "domain_TXT", "label5", "LocalServerSettingsSave_BTN", "SyncTestConnection_BTN",
                    "ResyncAllTables_BTN", "StopSyncService_BTN", "RunSyncService_BTN", "textBox14", "button2" })
                {
                    Control control = app.Get<Control>(name);
                    System.Drawing.Rectangle bounds = app.Ui(() => control.Bounds);
                    // Hit-testing the centre of each control proves nothing covers it, because
                    // GetChildAtPoint returns the topmost child at that point; an overlapping
                    // group box would give another name, and no child gives null and fails the
                    // match.
                    Assert.Equal(name, app.Ui(() => panel.GetChildAtPoint(new System.Drawing.Point(
                        bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2))?.Name));
                }
            }
        }

        [Fact]
        public void OnlyTheCodeUnlocksTheSyncSettings()
        {
            App.ResetSettings();
            using (var app = new App().Restore())
            {
                // The uppercase form of the code and an empty entry must leave the group disabled,
                // just as an unrelated string does.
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
            App.ResetSettings();
            using (var app = new App().Restore())
            {
                app.Close();
                App.WaitFor(() => app.Closed, 10);
            }
            using (var app = new App().Restore())
            {
                app.Ui(() => app.Get<PictureBox>("pictureBox3").Visible = true);
                app.Close();
                // While pictureBox3 is visible a row counts as in progress, so the close must
                // still be pending after the pause; hiding it lets the close finish.
                Thread.Sleep(3000);
                Assert.False(app.Closed);
                app.Ui(() => app.Get<PictureBox>("pictureBox3").Visible = false);
                App.WaitFor(() => app.Closed, 10);
            }
        }

        [Fact]
        public void RunAndStopSaveTheSyncServiceSetting()
        {
            App.ResetSettings();
            using (var app = new App().Restore())
            {
                app.Click("RunSyncService_BTN");
                app.Answer(DialogResult.OK);
                // Reload rereads the stored settings, so the assertion sees what the button saved
                // rather than a value held in memory.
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
