/*
 * Tests and writes to an online MySQL database reached through an SSH tunnel, using connection
 * values the user edits in the form's text boxes. The constructor fills those boxes from stored
 * sync settings. Each online method then copies the boxes into shared fields, waits for a ping to
 * succeed (up to five tries a minute apart), connects over SSH after checking the host key and
 * forwards a loopback port to the remote database. It then opens a MySQL connection through that
 * port: OnlineTestConnection only opens and closes it, while OnlineProductsGroup and
 * OnlineAccountantBoxes insert or update one row. Progress and errors go to log.txt and the two
 * status text boxes, and pictureBox2 is shown while work runs.
 */
using Renci.SshNet;
using System;
using System.Windows.Forms;

namespace MibeRio
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// InitializeComponent must run first, because the loading below writes into text boxes
        /// that it creates.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // Stored sync settings are loaded only when the ServerPath setting is non-empty;
            // otherwise the boxes keep the designer defaults.
            if (MibeRio.Properties.Settings.Default.ServerPath != "")
            {
                // The field initializer for setting has already run before this constructor body,
                // so setting is usable here. The table needs at least one row, or Rows[0] throws.
                System.Data.DataTable AllSyncSettings = setting.GetSyncSettings();
                // Columns are read by position, 0 to 11: SSH host, user, password and port, local
                // DB host, local port, remote host and port, DB user, DB password, DB name and
                // domain. Reordering the columns returned by GetSyncSettings would put values in
                // the wrong boxes.
                syncSshHost_TXT.Text = AllSyncSettings.Rows[0][0].ToString();
                syncSshUsername_TXT.Text = AllSyncSettings.Rows[0][1].ToString();
                syncSshPassword_TXT.Text = AllSyncSettings.Rows[0][2].ToString();
                syncSshPort_TXT.Text = AllSyncSettings.Rows[0][3].ToString();
                syncLocaldbHost_TXT.Text = AllSyncSettings.Rows[0][4].ToString();
                syncLocalPort_TXT.Text = AllSyncSettings.Rows[0][5].ToString();
                syncRemoteHost_TXT.Text = AllSyncSettings.Rows[0][6].ToString();
                syncRemotePort_TXT.Text = AllSyncSettings.Rows[0][7].ToString();
                syncDbUser_TXT.Text = AllSyncSettings.Rows[0][8].ToString();
                syncDbPassword_TXT.Text = AllSyncSettings.Rows[0][9].ToString();
                syncDbName_TXT.Text = AllSyncSettings.Rows[0][10].ToString();
                domain_TXT.Text = AllSyncSettings.Rows[0][11].ToString();
            }
        }

        BL.CLS_Settings setting = new BL.CLS_Settings();
        BL.CLS_Sync sync = new BL.CLS_Sync();

        /// <summary>
        /// Connection fields shared by all the online methods; each method overwrites them from the
        /// text boxes before connecting.
        /// </summary>
        string sshHost = "";
        string sshUsername = "";
        string sshPassword = "";
        /// <summary>
        /// Port fields keep their current value when the matching text box is empty, so an empty
        /// SSH port box means 7822 or the last port parsed.
        /// </summary>
        int sshPort = 7822;

        /// <summary>
        /// localdbHost is copied from its text box but the forward and connection strings below use
        /// fixed loopback addresses instead.
        /// </summary>
        string localdbHost = "127.0.0.1";
        int localPort = 3307;
        string remoteHost = "sync-db.example";
        int remotePort = 3306;

        string dbUser = "sales_db_user";
        string dbPassword = "YOUR_DB_PASSWORD";
        string dbName = "sales_db";

        /// <summary>
        /// Wait between failed ping attempts, in milliseconds (60 s).
        /// </summary>
        int maxTimeOutDelay = 60000;

        /// <summary>
        /// Set to "yes" or "no" by IsInternetAvailable after each ping.
        /// </summary>
        string internetStatus = "no";
        /// <summary>
        /// Set to "yes" after an insert or update command runs without throwing.
        /// </summary>
        string onlineQueryStatus = "no";

        /// <summary>
        /// Sends one ping to a randomly chosen address of the PingHosts setting and counts only a Success reply
        /// as online. Any exception also counts as offline. Ping.Send is synchronous and blocks the
        /// calling thread until the reply or the timeout.
        /// </summary>
        private bool IsInternetAvailable()
        {
            try
            {
                // Entries are not trimmed, so "a, b" yields " b" with a leading space as one host.
                string[] hosts = Properties.Settings.Default.PingHosts.Split(',');
                Random rnd = new Random();
                // Next(n) returns 0 to n-1, so any entry can be picked; for three hosts, index 0,
                // 1 or 2.
                string host = hosts[rnd.Next(hosts.Length)];

                System.Net.NetworkInformation.PingReply reply;
                using (var ping = new System.Net.NetworkInformation.Ping())
                {
                    // An empty or unresolvable host makes Send throw, which the catch below turns
                    // into an offline result.
                    reply = ping.Send(host);
                }

                if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
                {
                    internetStatus = "yes";
                    return true;
                }
                else
                {
                    internetStatus = "no";
                    return false;
                }
            }
            catch
            {
                internetStatus = "no";
                return false;
            }
        }

        /// <summary>
        /// Trusts an SSH server only when its host key's SHA256 fingerprint, written as
        /// ssh-keygen -l prints it, is the SshHostKeyFingerprint setting; any other key ends the
        /// connection before the login is sent.
        /// </summary>
        internal static void CheckSshHostKey(object sender, Renci.SshNet.Common.HostKeyEventArgs e)
        {
            // The + binds before ==, so the prefixed fingerprint string is built first and then
            // compared with the setting. For example, fingerprint "abc" becomes "SHA256:abc",
            // which must match the setting exactly, case included.
            e.CanTrust = "SHA256:" + e.FingerPrintSHA256 == Properties.Settings.Default.SshHostKeyFingerprint;
        }

        /// <summary>
        /// Opens a tunnelled MySQL connection once and reports success or failure, without running
        /// any query.
        /// </summary>
        private async System.Threading.Tasks.Task OnlineTestConnection()
        {

            // Shown for the whole call and hidden again on every path out, including the
            // no-internet return.
            pictureBox2.Visible = true;
            int maxRetries = 5;
            int attempt = 0;

            // A ping success breaks out at once. After five failures the method logs and returns,
            // having waited four times: 4 × 60 s = 240 s plus the ping timeouts.
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break;
                }
                attempt++;
                // The check comes before the delay, so no wait follows the last failed attempt.
                if (attempt >= maxRetries)
                {
                    System.IO.File.AppendAllText("log.txt", "No internet connection   ---   " + System.DateTime.Now.ToString() + "\n");
                    ErrorStatus_TXT.AppendText("No internet connection   ---   " + System.DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return;
                }
                await System.Threading.Tasks.Task.Delay(maxTimeOutDelay);
            }

            try
            {
                sshHost = syncSshHost_TXT.Text;
                sshUsername = syncSshUsername_TXT.Text;
                sshPassword = syncSshPassword_TXT.Text;
                // Convert.ToInt32 throws FormatException on non-numeric text; that is caught by
                // the general catch below and logged as a General Error.
                if (syncSshPort_TXT.Text != "")
                {
                    sshPort = Convert.ToInt32(syncSshPort_TXT.Text);
                }

                localdbHost = syncLocaldbHost_TXT.Text;
                if (syncLocalPort_TXT.Text != "")
                {
                    localPort = Convert.ToInt32(syncLocalPort_TXT.Text);
                }

                remoteHost = syncRemoteHost_TXT.Text;
                if (syncRemotePort_TXT.Text != "")
                {
                    remotePort = Convert.ToInt32(syncRemotePort_TXT.Text);
                }

                dbUser = syncDbUser_TXT.Text;
                dbPassword = syncDbPassword_TXT.Text;
                dbName = syncDbName_TXT.Text;

                // The using disposes the client even when Connect or the forward throws.
                using (SshClient client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
                {
                    // The handler is attached before Connect, because the host key is checked
                    // during the handshake; a rejected key makes Connect throw.
                    client.HostKeyReceived += CheckSshHostKey;
                    // Blocking SSH calls run on the thread pool. The code after each await resumes
                    // on the UI thread, so the text boxes can be touched there.
                    await System.Threading.Tasks.Task.Run(() => client.Connect());

                    var portForward = new ForwardedPortLocal("127.0.0.1", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    await System.Threading.Tasks.Task.Run(() => portForward.Start());

                    // The client connects to the local end of the forward, not to remoteHost, so
                    // the forward must already be started.
                    string connStr = $"Server=127.0.0.1;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None;Connect Timeout=120";

                    try
                    {
                        // Any failure to open the database is shown in a message box here.
                        // Execution then continues to stop the forward and disconnect.
                        using (var conn = new MySqlConnector.MySqlConnection(connStr))
                        {
                            await conn.OpenAsync();
                            System.IO.File.AppendAllText("log.txt", "Connected to online server   ---   " + System.DateTime.Now.ToString() + "\n");
                            CurentStatus_TXT.AppendText("Connected to online server   ---   " + System.DateTime.Now.ToString() + "\n" + Environment.NewLine);
                            // Keeps the connection open for 1.5 s before it is disposed.
                            await System.Threading.Tasks.Task.Delay(1500);
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.ToString());
                    }

                    // The forward is stopped before the disconnect, reversing the order in which
                    // they were started.
                    await System.Threading.Tasks.Task.Run(() => portForward.Stop());
                    await System.Threading.Tasks.Task.Run(() => client.Disconnect());
                }
            }
            catch (Renci.SshNet.Common.SshException sshEx)
            {
                // SSH errors from Connect or the forward land here. The forward and the session
                // are then not stopped explicitly, and only the using disposes the client.
                System.IO.File.AppendAllText("log.txt", $"SSH Error: {sshEx.Message} --- {System.DateTime.Now}\n");
                ErrorStatus_TXT.AppendText($"SSH Error: {sshEx.Message} --- {System.DateTime.Now}\n" + Environment.NewLine);
            }
            catch (MySqlConnector.MySqlException mysqlEx)
            {
                System.IO.File.AppendAllText("log.txt", $"MySQL Error: {mysqlEx.Message} --- {System.DateTime.Now}\n");
                ErrorStatus_TXT.AppendText($"MySQL Error: {mysqlEx.Message} --- {System.DateTime.Now}\n" + Environment.NewLine);
            }
            catch (Exception ex)
            {
                System.IO.File.AppendAllText("log.txt", $"General Error: {ex.Message} --- {System.DateTime.Now}\n");
                ErrorStatus_TXT.AppendText($"General Error: {ex.Message} --- {System.DateTime.Now}\n" + Environment.NewLine);
            }

            pictureBox2.Visible = false;
        }

        /// <summary>
        /// Pushes one productsGroup_TB row to the online database. quiry_type "insert" adds it and
        /// "update" rewrites it by groupId; any other value opens and closes the connection without
        /// a command. All values are passed as strings.
        /// </summary>
        private async System.Threading.Tasks.Task OnlineProductsGroup(string quiry_type, string groupId, string groupName, string addedGroupDateTime, string addedGroupByUserId, string deletedGroupDateTime, string deletedGroupByUserId, string groupImg, string IsPacking, string packingPrice, string appearSequence, string enableEcommerce)
        {
            // These reads run outside any try, so a non-numeric port box throws FormatException to
            // the caller instead of being logged.
            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;
            if (syncSshPort_TXT.Text != "")
            {
                sshPort = Convert.ToInt32(syncSshPort_TXT.Text);
            }
            localdbHost = syncLocaldbHost_TXT.Text;
            if (syncLocalPort_TXT.Text != "")
            {
                localPort = Convert.ToInt32(syncLocalPort_TXT.Text);
            }
            remoteHost = syncRemoteHost_TXT.Text;
            if (syncRemotePort_TXT.Text != "")
            {
                remotePort = Convert.ToInt32(syncRemotePort_TXT.Text);
            }
            dbUser = syncDbUser_TXT.Text;
            dbPassword = syncDbPassword_TXT.Text;
            dbName = syncDbName_TXT.Text;

            pictureBox2.Visible = true;
            int maxRetries = 5;
            int attempt = 0;

            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break;
                }
                attempt++;
                if (attempt >= maxRetries)
                {
                    System.IO.File.AppendAllText("log.txt", "No internet connection   ---   " + System.DateTime.Now.ToString() + "\n");
                    ErrorStatus_TXT.AppendText("No internet connection   ---   " + System.DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return;
                }
                await System.Threading.Tasks.Task.Delay(maxTimeOutDelay);
            }

            // The retry loop above must succeed before this point. Unlike OnlineTestConnection,
            // Connect and Start here run synchronously on the calling thread.
            using (var client = new Renci.SshNet.SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();

                    var portForward = new ForwardedPortLocal("127.0.0.2", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();

                    string connStr = $"Server=127.0.0.2;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";

                    using (var conn = new MySqlConnector.MySqlConnection(connStr))
                    {
                        // The open is pushed to the thread pool, but each command that follows
                        // still waits for it to finish.
                        await System.Threading.Tasks.Task.Run(() => conn.Open());
                        // The comparison is case-sensitive: "Insert" matches neither branch.
                        if (quiry_type == "insert")
                        {
                            string insertQuery1 = "INSERT INTO productsGroup_TB (groupId, groupName, addedGroupDateTime, addedGroupByUserId, deletedGroupDateTime, deletedGroupByUserId, groupImg, IsPacking, packingPrice, appearSequence, enableEcommerce) VALUES (@groupId, @groupName, @addedGroupDateTime, @addedGroupByUserId, @deletedGroupDateTime, @deletedGroupByUserId, @groupImg, @IsPacking, @packingPrice, @appearSequence,@enableEcommerce)";
                            using (var cmd1 = new MySqlConnector.MySqlCommand(insertQuery1, conn))
                            {
                                // Parameters are bound by name, so the order of these AddWithValue
                                // calls does not have to follow the column order in the SQL.
                                cmd1.Parameters.AddWithValue("@groupId", groupId);
                                cmd1.Parameters.AddWithValue("@groupName", groupName);
                                cmd1.Parameters.AddWithValue("@addedGroupDateTime", addedGroupDateTime);
                                cmd1.Parameters.AddWithValue("@addedGroupByUserId", addedGroupByUserId);
                                cmd1.Parameters.AddWithValue("@deletedGroupDateTime", deletedGroupDateTime);
                                cmd1.Parameters.AddWithValue("@deletedGroupByUserId", deletedGroupByUserId);
                                cmd1.Parameters.AddWithValue("@groupImg", groupImg);
                                cmd1.Parameters.AddWithValue("@IsPacking", IsPacking);
                                cmd1.Parameters.AddWithValue("@packingPrice", packingPrice);
                                cmd1.Parameters.AddWithValue("@appearSequence", appearSequence);
                                cmd1.Parameters.AddWithValue("@enableEcommerce", enableEcommerce);
                                await System.Threading.Tasks.Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";
                            }
                        }
                        else if (quiry_type == "update")
                        {
                            // Matches on groupId only. If no row has that id, the command affects
                            // zero rows and still counts as a success.
                            string updateQuery = "UPDATE productsGroup_TB SET groupName = @groupName, addedGroupDateTime = @addedGroupDateTime, addedGroupByUserId = @addedGroupByUserId, deletedGroupDateTime = @deletedGroupDateTime, deletedGroupByUserId = @deletedGroupByUserId, groupImg = @groupImg, IsPacking = @IsPacking, packingPrice = @packingPrice, appearSequence = @appearSequence , enableEcommerce = @enableEcommerce WHERE groupId = @groupId";
                            using (var cmd1 = new MySqlConnector.MySqlCommand(updateQuery, conn))
                            {
                                cmd1.Parameters.AddWithValue("@groupName", groupName);
                                cmd1.Parameters.AddWithValue("@addedGroupDateTime", addedGroupDateTime);
                                cmd1.Parameters.AddWithValue("@addedGroupByUserId", addedGroupByUserId);
                                cmd1.Parameters.AddWithValue("@deletedGroupDateTime", deletedGroupDateTime);
                                cmd1.Parameters.AddWithValue("@deletedGroupByUserId", deletedGroupByUserId);
                                cmd1.Parameters.AddWithValue("@groupImg", groupImg);
                                cmd1.Parameters.AddWithValue("@IsPacking", IsPacking);
                                cmd1.Parameters.AddWithValue("@packingPrice", packingPrice);
                                cmd1.Parameters.AddWithValue("@appearSequence", appearSequence);
                                cmd1.Parameters.AddWithValue("@enableEcommerce", enableEcommerce);
                                cmd1.Parameters.AddWithValue("@groupId", groupId);
                                await System.Threading.Tasks.Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";
                            }
                        }
                        conn.Close();
                    }

                    // Reached only when no exception occurred. On failure the catch skips the
                    // explicit Stop and Disconnect, and the using disposes the client.
                    portForward.Stop();
                    client.Disconnect();
                }
                catch (Exception ex)
                {
                    // Assigning Text replaces the whole status log instead of appending to it as
                    // OnlineTestConnection does.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    System.IO.File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + System.DateTime.Now.ToString() + "\n");
                }
            }

            pictureBox2.Visible = false;
        }


        /// <summary>
        /// Same flow as OnlineProductsGroup for one accountantBoxes_TB row keyed by id, tunnelled
        /// through its own loopback address.
        /// </summary>
        private async System.Threading.Tasks.Task OnlineAccountantBoxes(string quiry_type, string id, string accountantName, string accountantBoxValue, string accountantBoxOpenningValue)
        {
            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;
            if (syncSshPort_TXT.Text != "")
            {
                sshPort = Convert.ToInt32(syncSshPort_TXT.Text);
            }
            localdbHost = syncLocaldbHost_TXT.Text;
            if (syncLocalPort_TXT.Text != "")
            {
                localPort = Convert.ToInt32(syncLocalPort_TXT.Text);
            }
            remoteHost = syncRemoteHost_TXT.Text;
            if (syncRemotePort_TXT.Text != "")
            {
                remotePort = Convert.ToInt32(syncRemotePort_TXT.Text);
            }
            dbUser = syncDbUser_TXT.Text;
            dbPassword = syncDbPassword_TXT.Text;
            dbName = syncDbName_TXT.Text;

            pictureBox2.Visible = true;
            int maxRetries = 5;
            int attempt = 0;


            // The same five-ping retry with 60 s waits as the other methods. It runs after the
            // fields are read, so errors in the port boxes surface before any ping.
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break;
                }
                attempt++;
                if (attempt >= maxRetries)
                {
                    System.IO.File.AppendAllText("log.txt", "No internet connection   ---   " + System.DateTime.Now.ToString() + "\n");
                    ErrorStatus_TXT.AppendText("No internet connection   ---   " + System.DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return;
                }
                await System.Threading.Tasks.Task.Delay(maxTimeOutDelay);
            }

            using (var client = new Renci.SshNet.SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();

                    var portForward = new ForwardedPortLocal("127.0.0.3", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();

                    string connStr = $"Server=127.0.0.3;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";

                    using (var conn = new MySqlConnector.MySqlConnection(connStr))
                    {
                        await System.Threading.Tasks.Task.Run(() => conn.Open());
                        // Only "insert" and "update" run a command; onlineQueryStatus is left as
                        // it was for any other value.
                        if (quiry_type == "insert")
                        {
                            string insertQuery1 = "INSERT INTO accountantBoxes_TB (id, accountantName, accountantBoxValue, accountantBoxOpenningValue) VALUES (@id, @accountantName, @accountantBoxValue, @accountantBoxOpenningValue)";
                            using (var cmd1 = new MySqlConnector.MySqlCommand(insertQuery1, conn))
                            {
                                cmd1.Parameters.AddWithValue("@id", id);
                                cmd1.Parameters.AddWithValue("@accountantName", accountantName);
                                cmd1.Parameters.AddWithValue("@accountantBoxValue", accountantBoxValue);
                                cmd1.Parameters.AddWithValue("@accountantBoxOpenningValue", accountantBoxOpenningValue);
                                await System.Threading.Tasks.Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";
                            }
                        }
                        else if (quiry_type == "update")
                        {
                            // Rewrites every non-key column of the row whose id matches.
                            string updateQuery = "UPDATE accountantBoxes_TB SET accountantName = @accountantName, accountantBoxValue = @accountantBoxValue, accountantBoxOpenningValue = @accountantBoxOpenningValue WHERE id = @id";
                            using (var cmd1 = new MySqlConnector.MySqlCommand(updateQuery, conn))
                            {
                                cmd1.Parameters.AddWithValue("@accountantName", accountantName);
                                cmd1.Parameters.AddWithValue("@accountantBoxValue", accountantBoxValue);
                                cmd1.Parameters.AddWithValue("@accountantBoxOpenningValue", accountantBoxOpenningValue);
                                cmd1.Parameters.AddWithValue("@id", id);
                                await System.Threading.Tasks.Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";
                            }
                        }
                        conn.Close();
                    }

                    portForward.Stop();
                    client.Disconnect();
                }
                catch (Exception ex)
                {
                    // Covers SSH, host-key, MySQL and command errors alike, with only the
                    // exception message logged.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    System.IO.File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + System.DateTime.Now.ToString() + "\n");
                }
            }

            // Runs after both the success and error paths, but not after an exception thrown by
            // the port parsing above.
            pictureBox2.Visible = false;
        }
    }
}
