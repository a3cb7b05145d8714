/*
 * Runs the program's sync service against prepared local and online databases, then checks the
 * results table by table. The SyncTick fixture clears and seeds both sides, starts the service
 * through the form, waits for one failing tick and one full tick, then stops it. xUnit builds it
 * once and shares it with every test in SyncTickTests. Two tests start their own runs, one to
 * check host-key refusal and one to check that tray ticks do not overlap.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace MibeRio.Tests
{
    /// <summary>
    /// One sync tick of the real program, run by its own timer once the service is started:
    /// rows seeded locally in every synced table, an online row for each update and for a key
    /// the online database must refuse, a product image, and a survey answer waiting online.
    /// Before it, a tick against a local server that does not answer.
    /// </summary>
    public class SyncTick
    {
        // Tables that timer1_Tick sends in one (false, false) pass; every other table has three.
        public static readonly string[] SinglePass = { "BuyBillDetails_TB", "BuyBillLog_TB", "messagesSent_TB",
            "messagesTemplates_TB", "payVoucherLog_TB", "receiptVoucherLog_TB", "SoldBillCameraDetails_TB",
            "SoldBillCameraDetailsProducts_TB", "SoldBillCameraLog_TB", "SoldBillDetails_TB", "SoldBillLog_TB",
            "SoldBillDelivaryDetails_TB" };
        /// <summary>
        /// Column names of each table without synced and resync, in schema order. Every helper
        /// below treats the first one as the row key.
        /// </summary>
        public readonly Dictionary<string, string[]> Columns = new Dictionary<string, string[]>();
        public readonly byte[] Image = { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3, 0xFF, 0xD9 };
        /// <summary>
        /// The uploads folder sits under the MIBE_RUN environment variable, or under the working
        /// directory when it is unset. It is emptied before the run.
        /// </summary>
        public readonly string Uploads = Path.Combine(Environment.GetEnvironmentVariable("MIBE_RUN") ?? ".", "uploads");
        public const string SurveyUrl = "https://shop.example/surveys/after-sale/branch-01/till-3?visit=s1";
        /// <summary>
        /// ErrorStatus_TXT text captured right after the tick that ran against the unreachable
        /// local server.
        /// </summary>
        public readonly string FailedTickErrors;

        public SyncTick()
        {
            App.ResetSettings();
            foreach (string table in Local.SyncedTables)
            {
                string[] columns = Local.Query("SELECT * FROM " + table + " WHERE 1 = 0").Columns.Cast<DataColumn>()
                    .Select(c => c.ColumnName).Where(c => c != "synced" && c != "resync").ToArray();
                Columns[table] = columns;
                // Keeps only the row keyed '1' in each local table and clears its flags, so every
                // other row present after the tick comes from the seeds below.
                Local.Exec("DELETE FROM " + table + " WHERE " + columns[0] + " <> '1'");
                Local.Exec("UPDATE " + table + " SET synced = 0, resync = 0");
                Online.Exec("DELETE FROM " + table);
                // Trace for a three-pass table: n1 is seeded with flags 0 0, c1 with 0 1, and u1
                // with 1 1. u1 also exists online with each value "<column>-old" against the local
                // "<column>-u1", so matching values afterwards prove the online row was
                // overwritten.
                Seed(table, "n1", 0, 0);
                if (!SinglePass.Contains(table))
                {
                    Seed(table, "c1", 0, 1);
                    Seed(table, "u1", 1, 1);
                    Online.Exec(Insert(table, "u1", "old"));
                }
            }
            // A key the online database already holds, in boxes and in transfers alike.
            Online.Exec(Insert("accountantBoxes_TB", "dup", "online"));
            Seed("accountantBoxes_TB", "dup", 0, 0);
            Seed("accountantBoxesTransfer_TB", "dup", 0, 0);

            Local.Exec("DELETE FROM opinionAnswers_TB");
            Online.Exec("DELETE FROM opinionAnswers_TB");
            // One waiting answer with synced 0 and one already marked 1. Only the first is
            // expected to appear locally.
            Online.Exec("INSERT INTO opinionAnswers_TB (source_url, question_id, selected_answer, synced) VALUES ('" + SurveyUrl + "', 'q1', 'a2', 0), ('shop/s0', 'q0', 'a0', 1)");

            // Images are read from a folder two levels above the entry assembly. pn1 gets an image
            // file and pc1 is left without one.
            string images = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "/../../Images/";
            Directory.CreateDirectory(images);
            File.WriteAllBytes(images + "pn1.jpg", Image);
            File.Delete(images + "pc1.jpg");
            Directory.CreateDirectory(Uploads);
            foreach (string old in Directory.GetFiles(Uploads))
                File.Delete(old);

            using (var app = new App().Restore())
            {
                // Port 1 on loopback gives a local server that refuses connections, so the first
                // tick fails. Its error text is kept before the real server is saved for the
                // second tick.
                Local.SaveAsLocalServer(app, "127.0.0.1,1");
                Online.EnterSyncSettings(app);
                app.Click("RunSyncService_BTN");
                app.Answer(DialogResult.OK);
                WaitForATick(app, 120);
                FailedTickErrors = app.Text("ErrorStatus_TXT");

                Local.SaveAsLocalServer(app);
                // The full tick pushes every seeded table, hence the 1200-second limit.
                WaitForATick(app, 1200);
                app.Click("StopSyncService_BTN");
                app.Answer(DialogResult.OK);
            }
        }

        /// <summary>Waits for the service's next tick to start, then for it to end.</summary>
        internal static void WaitForATick(App app, int seconds)
        {
            // pictureBox1 is visible while a tick runs. Waiting for it to appear first keeps the
            // second wait from returning on the idle state before the tick has begun.
            App.WaitFor(() => app.Ui(() => app.Get<PictureBox>("pictureBox1").Visible), 60);
            App.WaitFor(() => app.Ui(() => !app.Get<PictureBox>("pictureBox1").Visible), seconds);
        }

        /// <summary>
        /// Example: for columns [id, name], key "n1" and tag "x", this yields INSERT INTO t (id,
        /// name) VALUES ('n1', 'name-x'). Every value is a quoted string.
        /// </summary>
        string Insert(string table, string key, string tag) =>
            "INSERT INTO " + table + " (" + string.Join(", ", Columns[table]) + ") VALUES ('" + key + "', " +
            string.Join(", ", Columns[table].Skip(1).Select(c => "'" + c + "-" + tag + "'")) + ")";

        public void Seed(string table, string key, int synced, int resync)
        {
            Local.Exec(Insert(table, key, key));
            Local.Exec("UPDATE " + table + " SET synced = " + synced + ", resync = " + resync + " WHERE " + Columns[table][0] + " = '" + key + "'");
        }

        public DataRow LocalRow(string table, string key) =>
            Local.Query("SELECT * FROM " + table + " WHERE " + Columns[table][0] + " = '" + key + "'").Rows[0];

        /// <summary>The row's two flags as "synced resync", each 1 or 0, whatever type the server sends.</summary>
        public string Flags(string table, string key)
        {
            DataRow row = LocalRow(table, key);
            // A bit column arrives as a bool whose ToString is "True", and an int arrives as "1".
            // Anything else, DBNull included, reads as 0.
            return string.Join(" ", new[] { row["synced"], row["resync"] }.Select(f => f.ToString() == "1" || f.ToString() == "True" ? "1" : "0"));
        }

        public DataTable OnlineRows(string table, string key) =>
            Online.Query("SELECT * FROM " + table + " WHERE " + Columns[table][0] + " = '" + key + "'");
    }

    /// <summary>
    /// IClassFixture makes xUnit build one SyncTick before the first test here and reuse it, so the
    /// costly sync run happens once.
    /// </summary>
    public class SyncTickTests : IClassFixture<SyncTick>
    {
        readonly SyncTick tick;

        public SyncTickTests(SyncTick tick) => this.tick = tick;

        [Fact]
        public void EveryRowReachesItsOnlineTableAndIsMarkedByItsOwnTable()
        {
            foreach (string table in Local.SyncedTables)
            {
                var keys = new List<string> { "n1" };
                if (!SyncTick.SinglePass.Contains(table))
                    keys.AddRange(new[] { "c1", "u1" });
                // The transfer keyed dup is expected online, unlike the boxes row keyed dup, which
                // the online database refuses.
                if (table == "accountantBoxesTransfer_TB")
                    keys.Add("dup");
                foreach (string key in keys)
                {
                    DataRow local = tick.LocalRow(table, key);
                    DataTable online = tick.OnlineRows(table, key);
                    Assert.True(online.Rows.Count == 1, table + " " + key + " is not online");
                    foreach (string column in tick.Columns[table])
                        Assert.Equal(table + "." + column + "=" + local[column], table + "." + column + "=" + online.Rows[0][column]);
                    Assert.Equal(table + " " + key + " 1 0", table + " " + key + " " + tick.Flags(table, key));
                }
            }
        }

        [Fact]
        public void ARowTheOnlineDatabaseRefusesStaysUnmarked()
        {
            Assert.Equal("0 0", tick.Flags("accountantBoxes_TB", "dup"));
            // The online row keeps its own values, so the refused insert overwrote nothing.
            Assert.Equal("accountantName-online", tick.OnlineRows("accountantBoxes_TB", "dup").Rows[0]["accountantName"]);
        }

        [Fact]
        public void WaitingSurveyAnswersAreWrittenLocallyAndMarkedOnline()
        {
            DataTable local = Local.Query("SELECT online_id, source_url, question_id, selected_answer FROM opinionAnswers_TB");
            DataTable online = Online.Query("SELECT online_id, synced FROM opinionAnswers_TB WHERE source_url = '" + SyncTick.SurveyUrl + "'");
            Assert.Equal(1, local.Rows.Count);
            // The local online_id must equal the online row's id as a string, which ties the local
            // copy to its source.
            Assert.Equal(new object[] { online.Rows[0]["online_id"].ToString(), SyncTick.SurveyUrl, "q1", "a2" }, local.Rows[0].ItemArray);
            Assert.Equal(1, Convert.ToInt32(online.Rows[0]["synced"]));
        }

        [Fact]
        public void ATickWhoseLocalDatabaseFailsIsLoggedAndTheNextTickRuns()
        {
            Assert.Contains("General Error", tick.FailedTickErrors);
        }

        [Fact]
        public void NoRowGoesToAnSshServerWhoseHostKeyIsNotThePinnedOne()
        {
            App.ResetSettings();
            tick.Seed("productsGroup_TB", "k1", 0, 0);
            using (var app = new App().Restore())
            {
                Local.SaveAsLocalServer(app);
                Online.EnterSyncSettings(app);
                // The pinned fingerprint is replaced after the sync settings are entered. Settings
                // are reloaded once the app closes, which drops this change.
                Properties.Settings.Default["SshHostKeyFingerprint"] = Online.OtherHostKey;
                app.Click("RunSyncService_BTN");
                app.Answer(DialogResult.OK);
                SyncTick.WaitForATick(app, 600);
                app.Click("StopSyncService_BTN");
                app.Answer(DialogResult.OK);
            }
            Properties.Settings.Default.Reload();
            Assert.Equal(0, tick.OnlineRows("productsGroup_TB", "k1").Rows.Count);
            Assert.Equal("0 0", tick.Flags("productsGroup_TB", "k1"));
        }

        [Fact]
        public void TicksOfTheProgramInTheTrayDoNotRunOverEachOther()
        {
            string[] tables = { "products_TB", "customers_TB", "accountantBoxesTransfer_TB" };
            foreach (string table in tables)
                tick.Seed(table, "t1", 0, 0);
            App.ResetSettings();
            using (var app = new App().Restore())
            {
                Local.SaveAsLocalServer(app);
                Online.EnterSyncSettings(app);
                // Saving the sync settings to the database lets the later starts run without
                // typing them again.
                app.Click("syncSettingsSave_BTN");
                app.Answer(DialogResult.Yes);
                app.Answer(DialogResult.OK);
            }
            using (var app = new App().Restore())
            {
                app.Click("RunSyncService_BTN");
                app.Answer(DialogResult.OK);
            }
            // Started as the program starts, hidden in the tray; one tick takes at least 34.5 s.
            File.Delete("log.txt");
            using (var app = new App())
            {
                App.WaitFor(() => tables.All(t => tick.Flags(t, "t1") == "1 0"), 120);
                // Exactly one connection line by the time all three rows are marked shows the
                // ticks did not run concurrently against the server.
                Assert.Single(Regex.Matches(File.ReadAllText("log.txt"), "Connected to online server"));
                Assert.All(tables, t => Assert.Equal(1, tick.OnlineRows(t, "t1").Rows.Count));
                app.Restore();
                app.Click("StopSyncService_BTN");
                app.Answer(DialogResult.OK);
                // Waits for the running tick to end so the app is not disposed mid-tick.
                App.WaitFor(() => app.Ui(() => !app.Get<PictureBox>("pictureBox1").Visible), 120);
            }
        }

        [Fact]
        public void ASyncedProductsImageIsUploadedAndOneWithoutAnImageIsStillMarked()
        {
            // The uploaded file must be byte-identical to the seeded image.
            Assert.Equal(tick.Image, File.ReadAllBytes(Path.Combine(tick.Uploads, "pn1.jpg")));
            Assert.False(File.Exists(Path.Combine(tick.Uploads, "pc1.jpg")));
            Assert.Equal("1 0", tick.Flags("products_TB", "c1"));
        }
    }
}
