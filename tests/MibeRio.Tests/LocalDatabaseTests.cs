/*
 * Checks how the form moves settings between its boxes, the saved application settings and row id
 * '1' of the local Settings_TB. Saving the local server fills the twelve sync boxes from that row.
 * Saving the sync boxes and clearing all sync flags each change the database only after a Yes.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MibeRio.Tests
{
    public class LocalDatabaseTests
    {
        /// <summary>
        /// Index-aligned with SyncColumns: box i is expected to hold column i, which the array
        /// comparisons rely on.
        /// </summary>
        static readonly string[] SyncBoxes = { "syncSshHost_TXT", "syncSshUsername_TXT", "syncSshPassword_TXT",
            "syncSshPort_TXT", "syncLocaldbHost_TXT", "syncLocalPort_TXT", "syncRemoteHost_TXT", "syncRemotePort_TXT",
            "syncDbUser_TXT", "syncDbPassword_TXT", "syncDbName_TXT", "domain_TXT" };
        const string SyncColumns = "syncSshHost, syncSshUsername, syncSshPassword, syncSshPort, syncLocaldbHost, " +
            "syncLocalPort, syncRemoteHost, syncRemotePort, syncDbUser, syncDbPassword, syncDbName, domain";

        /// <summary>
        /// Reads the twelve columns of row id '1' as strings, in SyncColumns order.
        /// </summary>
        static string[] SavedSyncSettings() =>
            Local.Query("SELECT " + SyncColumns + " FROM Settings_TB WHERE id = '1'").Rows[0].ItemArray.Select(v => v.ToString()).ToArray();

        static string[] Boxes(App app) => SyncBoxes.Select(app.Text).ToArray();

        [Fact]
        public void SavedLocalServerFillsTheSyncBoxesFromTheDatabase()
        {
            App.ResetSettings();
            // Trace: the split yields twelve names, so syncSshHost becomes 'db0' and domain
            // 'db11'. The form can only show these values by reading them from the database.
            Local.Exec("UPDATE Settings_TB SET " + string.Join(", ", SyncColumns.Split(',').Select((c, i) => c.Trim() + " = 'db" + i + "'")) + " WHERE id = '1'");
            using (var app = new App().Restore())
                Local.SaveAsLocalServer(app);

            // Reload re-reads the persisted settings, so the assertion sees what the form saved
            // rather than values held in memory.
            Properties.Settings.Default.Reload();
            var saved = Properties.Settings.Default;
            Assert.Equal(new[] { Local.Server, "shop", "sa", "sales", "SQLServerAuthentication" },
                new[] { saved.ServerPath, saved.DatabaseName, saved.ServerUserName, saved.ServerUserPass, saved.AuthenticationType });
            // A fresh start without Restore is expected to show the same twelve values.
            using (var app = new App())
                Assert.Equal(Enumerable.Range(0, 12).Select(i => "db" + i), Boxes(app));
        }

        [Fact]
        public void SavingTheSyncSettingsWritesTheTwelveBoxesOnlyAfterAYes()
        {
            App.ResetSettings();
            using (var app = new App().Restore())
            {
                Local.SaveAsLocalServer(app);
                string[] before = SavedSyncSettings();
                app.Type("textBox14", "cnnc");
                app.Click("button2");
                for (int i = 0; i < 12; i++)
                    app.Type(SyncBoxes[i], "new" + i);

                app.Click("syncSettingsSave_BTN");
                // No must leave the row exactly as it was before the boxes were edited.
                app.Answer(DialogResult.No);
                Assert.Equal(before, SavedSyncSettings());

                app.Click("syncSettingsSave_BTN");
                app.Answer(DialogResult.Yes);
                // The extra OK dismisses the message shown after a confirmed save.
                app.Answer(DialogResult.OK);
                Assert.Equal(Boxes(app), SavedSyncSettings());
            }
            using (var app = new App())
                Assert.Equal(Enumerable.Range(0, 12).Select(i => "new" + i), Boxes(app));
        }

        [Fact]
        public void ResyncAllTablesClearsBothFlagsInEveryTableOnlyAfterAYes()
        {
            App.ResetSettings();
            // The WHERE 1 = 0 query returns no rows but keeps the schema. Its first column serves
            // as each table's key.
            var keys = Local.SyncedTables.ToDictionary(t => t, t => Local.Query("SELECT * FROM " + t + " WHERE 1 = 0").Columns[0].ColumnName);
            foreach (string table in Local.SyncedTables)
            {
                // Deleting first lets the insert succeed on a rerun that left a resync1 row
                // behind.
                Local.Exec("DELETE FROM " + table + " WHERE " + keys[table] + " = 'resync1'");
                Local.Exec("INSERT INTO " + table + " (" + keys[table] + ", synced, resync) VALUES ('resync1', 1, 1)");
            }
            // A single UNION ALL query over all tables counts the seeded rows whose flags match
            // the given condition.
            int Count(string flags) => Local.Query(string.Join(" UNION ALL ", Local.SyncedTables.Select(t =>
                "SELECT synced FROM " + t + " WHERE " + keys[t] + " = 'resync1' AND " + flags))).Rows.Count;
            using (var app = new App().Restore())
            {
                Local.SaveAsLocalServer(app);
                app.Click("ResyncAllTables_BTN");
                app.Answer(DialogResult.No);
                Assert.Equal(Local.SyncedTables.Length, Count("synced = 1 AND resync = 1"));

                app.Click("ResyncAllTables_BTN");
                app.Answer(DialogResult.Yes);
                app.Answer(DialogResult.OK);
                Assert.Equal(0, Count("(synced = 1 OR resync = 1)"));
            }
        }
    }
}
