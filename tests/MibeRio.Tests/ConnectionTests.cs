/*
 * Exercises the sync test button end to end in three steps. Good settings put a connection message
 * in the status box. A wrong SSH password adds an SSH error to both the error box and log.txt. A
 * different pinned host key adds a second SSH error while the connection message is not repeated.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace MibeRio.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void TestConnectionReachesMySqlThroughTheTunnelAndReportsSshErrors()
        {
            App.ResetSettings();
            // Removing log.txt first means the assertion below sees only lines written by this
            // test.
            File.Delete("log.txt");
            using (var app = new App().Restore())
            {
                Online.EnterSyncSettings(app);
                app.Click("SyncTestConnection_BTN");
                App.WaitFor(() => app.Text("CurentStatus_TXT").Contains("Connected to online server"), 120);

                app.Type("syncSshPassword_TXT", "wrong");
                app.Click("SyncTestConnection_BTN");
                App.WaitFor(() => app.Text("ErrorStatus_TXT").Contains("SSH Error"), 120);
                Assert.Contains("SSH Error", File.ReadAllText("log.txt"));

                // A server whose host key is not the pinned one is refused before the login.
                app.Type("syncSshPassword_TXT", "ssh-pass");
                Properties.Settings.Default["SshHostKeyFingerprint"] = Online.OtherHostKey;
                app.Click("SyncTestConnection_BTN");
                App.WaitFor(() => Regex.Matches(app.Text("ErrorStatus_TXT"), "SSH Error").Count == 2, 120);
                // One match means only the first, correct run ever reached the connected state.
                Assert.Single(Regex.Matches(app.Text("CurentStatus_TXT"), "Connected to online server"));
            }
        }
    }
}
