/*
 * Sends data to a remote MySQL database reached through an SSH tunnel: single-row inserts for
 * payment voucher logs, receipt voucher logs and two camera sale detail tables, plus one method
 * that runs a query and shows the result in a grid. Each method first copies the sync settings
 * from the form's text boxes into shared fields and checks internet availability up to five times.
 * It then connects the SSH client, forwards a loopback port to the database host, and opens a
 * MySQL connection through that port. The insert methods write only when the type argument is
 * "insert" and then set onlineQueryStatus to "yes". Errors go to the status text boxes and to
 * log.txt, and pictureBox2 stays visible while each call runs.
 */
using System;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MibeRio
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Writes one row to payVoucherLog_TB when quiry_type is "insert". Every column value
        /// arrives as a string and is bound unchanged as a parameter. Errors from the SSH or MySQL
        /// steps are reported but not rethrown, so a caller sees success only through
        /// onlineQueryStatus.
        /// </summary>
        private async Task OnlinePayVoucherLog(string quiry_type, string logId, string payVoucherId, string customerId, string billRelationType, string billRelationId, string payVoucherNote, string payVoucherPrice, string createdpayVoucherDateTime, string updatedpayVoucherDateTime, string updatedpayVoucherByUserId, string accountantPayVoucherBoxId)
        {
            // Settings are copied from the text boxes into form fields on every call, so edits in
            // the sync settings take effect on the next call with no separate save step.
            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;
            // An empty port box leaves sshPort at whatever value it already held. Text that is not
            // a whole number makes Convert.ToInt32 throw here, before the try block, so that
            // exception leaves the method and pictureBox2 is never shown.
            if (syncSshPort_TXT.Text != "")
            {
                sshPort = Convert.ToInt32(syncSshPort_TXT.Text);
            }

            localdbHost = syncLocaldbHost_TXT.Text;

            // localPort serves twice below: as the tunnel's listening port and as the Port in the
            // MySQL connection string. Both uses read this one field, so they always agree.
            if (syncLocalPort_TXT.Text != "")
            {
                localPort = Convert.ToInt32(syncLocalPort_TXT.Text);
            }
            remoteHost = syncRemoteHost_TXT.Text;

            // remotePort is the database port on remoteHost as the SSH server resolves it, not as
            // this machine would.
            if (syncRemotePort_TXT.Text != "")
            {
                remotePort = Convert.ToInt32(syncRemotePort_TXT.Text);
            }


            dbUser = syncDbUser_TXT.Text;
            dbPassword = syncDbPassword_TXT.Text;
            dbName = syncDbName_TXT.Text;

            // Shown for the whole call and hidden again on each exit path: the no-internet return,
            // and the end of the method after the using block, whether or not an exception was
            // caught.
            pictureBox2.Visible = true;

            // Worked example: the check runs at most five times, with one maxTimeOutDelay wait
            // between consecutive checks, so four waits in all. If the first check succeeds, the
            // loop breaks with no delay.
            int maxRetries = 5; // Number of retry attempts
            int attempt = 0;

            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break; // Internet is available, exit the retry loop
                }

                // Counted only after a failed check. On the fifth failure attempt reaches 5, the
                // delay is skipped and the failure branch runs.
                attempt++;
                if (attempt < maxRetries)
                {
                    // Awaiting the delay leaves the UI thread free between checks instead of
                    // blocking it.
                    await Task.Delay(maxTimeOutDelay); // Wait before checking again
                }
                else
                {
                    // log.txt is a relative path, so it resolves against the process's current
                    // working directory, and AppendAllText creates the file if it is missing. Each
                    // entry is the message, a separator, the local time and a newline.
                    File.AppendAllText("log.txt", "No internet connection" + "   ---   " + System.DateTime.Now.ToString() + "\n");
                    ErrorStatus_TXT.AppendText("No internet connection" + "   ---   " + System.DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return;
                }

            }

            // SSH connection details

            using (var client = new Renci.SshNet.SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    // Attached before Connect because the server's host key is received during the
                    // handshake inside Connect, and CheckSshHostKey must be subscribed by then to
                    // see it.
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();

                    // Establish port forwarding

                    var portForward = new Renci.SshNet.ForwardedPortLocal("127.0.0.28", (uint)localPort, remoteHost, (uint)remotePort);

                    client.AddForwardedPort(portForward);
                    // Start needs the forward to be attached to the connected client, which is why
                    // AddForwardedPort comes first. From here the local listener accepts
                    // connections.
                    portForward.Start();

                    // MySQL connection details
                    string connStr = $"Server=127.0.0.28;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";

                    // The connection string names the same loopback address and localPort as the
                    // forward, so MySQL traffic enters the tunnel. Connect Timeout is 120 seconds.
                    using (var conn = new MySqlConnector.MySqlConnection(connStr))
                    {
                        // The blocking Open runs on a thread-pool thread. When the method was
                        // started on the UI thread, execution resumes there after the await, and
                        // the later text box and picture box updates depend on that.
                        await Task.Run(() => conn.Open());

                        // Any other quiry_type value opens and closes the connection without
                        // writing anything, and onlineQueryStatus keeps its previous value.
                        if (quiry_type == "insert")
                        {
                            // The named placeholders keep the caller's strings out of the SQL
                            // text. The column list and the VALUES list are in the same order,
                            // eleven entries each.
                            string insertQuery1 = "INSERT INTO payVoucherLog_TB (logId, payVoucherId, customerId, billRelationType, billRelationId, payVoucherNote, payVoucherPrice, createdpayVoucherDateTime, updatedpayVoucherDateTime, updatedpayVoucherByUserId, accountantPayVoucherBoxId) VALUES (@logId, @payVoucherId, @customerId, @billRelationType, @billRelationId, @payVoucherNote, @payVoucherPrice, @createdpayVoucherDateTime, @updatedpayVoucherDateTime, @updatedpayVoucherByUserId, @accountantPayVoucherBoxId)";

                            using (var cmd1 = new MySqlConnector.MySqlCommand(insertQuery1, conn))
                            {
                                cmd1.Parameters.AddWithValue("@logId", logId);
                                cmd1.Parameters.AddWithValue("@payVoucherId", payVoucherId);

                                cmd1.Parameters.AddWithValue("@customerId", customerId);
                                cmd1.Parameters.AddWithValue("@billRelationType", billRelationType);
                                cmd1.Parameters.AddWithValue("@billRelationId", billRelationId);

                                cmd1.Parameters.AddWithValue("@payVoucherNote", payVoucherNote);
                                cmd1.Parameters.AddWithValue("@payVoucherPrice", payVoucherPrice);

                                cmd1.Parameters.AddWithValue("@createdpayVoucherDateTime", createdpayVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@updatedpayVoucherDateTime", updatedpayVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@updatedpayVoucherByUserId", updatedpayVoucherByUserId);

                                cmd1.Parameters.AddWithValue("@accountantPayVoucherBoxId", accountantPayVoucherBoxId);

                                // ExecuteNonQuery blocks, so it also runs on the thread pool. A
                                // duplicate key or a value a column cannot take surfaces here as
                                // an exception and goes to the catch block.
                                await Task.Run(() => cmd1.ExecuteNonQuery());

                                // Set only after the insert returns without error, and never set
                                // to anything else here, so a "yes" left by an earlier call stays
                                // in place when this call fails.
                                onlineQueryStatus = "yes";
                            }
                        }
                        conn.Close();
                    }
                    // Stops the local listener before the SSH session closes. The using block then
                    // disposes the client.
                    portForward.Stop();
                    client.Disconnect();
                }
                catch (Exception ex)
                {
                    // Any failure from Connect through the insert lands here. The message replaces
                    // CurentStatus_TXT's text and is appended to log.txt with a timestamp. The
                    // exception is swallowed, so the caller's await completes normally.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;

                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + System.DateTime.Now.ToString() + "\n");
                }
            }
            // Reached after success and after a caught exception alike.
            pictureBox2.Visible = false;
        }

        /// <summary>
        /// Runs caller-supplied SQL text as-is through the same kind of tunnel and binds the result
        /// set to SyncDataGridView. There are no parameters, so the text must be a complete
        /// statement that fits the remote schema.
        /// </summary>
        private async Task OnlineOpinionAnswers(string query)
        {
            // Reads the same sync settings as the voucher and camera methods, so every method here
            // reaches the same server and database.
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

            // Same visibility rule as the insert methods: hidden on the no-internet return and at
            // the end of the method.
            pictureBox2.Visible = true;

            int maxRetries = 5; // Number of retry attempts
            int attempt = 0;

            // Same five-check loop. When it gives up, the grid keeps its earlier contents.
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break; // Internet is available, exit the retry loop
                }

                attempt++;
                if (attempt < maxRetries)
                {
                    await Task.Delay(maxTimeOutDelay); // Wait before checking again
                }
                else
                {
                    File.AppendAllText("log.txt", "No internet connection" + "   ---   " + System.DateTime.Now.ToString() + "\n");
                    ErrorStatus_TXT.AppendText("No internet connection" + "   ---   " + System.DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return;
                }

            }

            // SSH connection details

            using (var client = new Renci.SshNet.SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();

                    // Establish port forwarding

                    var portForward = new Renci.SshNet.ForwardedPortLocal("127.0.0.36", (uint)localPort, remoteHost, (uint)remotePort);

                    client.AddForwardedPort(portForward);
                    portForward.Start();

                    // MySQL connection details
                    string connStr = $"Server=127.0.0.36;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";

                    using (var conn = new MySqlConnector.MySqlConnection(connStr))
                    {
                        await Task.Run(() => conn.Open());

                        // An empty string skips the command entirely. The connection is opened and
                        // closed, and the grid is left as it was.
                        if (query != "")
                        {
                            using (var cmd = new MySqlConnector.MySqlCommand(query, conn))
                            {

                                DataTable dt = new DataTable();
                                // ExecuteReaderAsync streams the result, and DataTable.Load copies
                                // every row and builds columns from the reader's schema. Once the
                                // reader is disposed, dt holds the full result in memory,
                                // independent of the connection.
                                using (var reader = await cmd.ExecuteReaderAsync())
                                {
                                    dt.Load(reader);
                                }



                                // With every row already in dt, the tunnel can stop before the
                                // grid is filled. Both calls run on the thread pool so the UI
                                // thread is not held while the SSH session closes.
                                await Task.Run(() => portForward.Stop());
                                await Task.Run(() => client.Disconnect());

                                // Assigned after the awaits, back on the calling thread. The
                                // grid's columns follow whatever the query selected, and the
                                // previous data source is replaced.
                                SyncDataGridView.DataSource = dt;

                            }

                        }

                        conn.Close();
                    }
                    portForward.Stop();
                    client.Disconnect();
                }
                catch (Exception ex)
                {
                    // A query with a syntax error or an unknown column also ends here, leaving the
                    // grid showing its earlier data.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;

                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + System.DateTime.Now.ToString() + "\n");
                }
            }
            pictureBox2.Visible = false;
        }

        /// <summary>
        /// Follows the same steps as OnlinePayVoucherLog but writes to receiptVoucherLog_TB through
        /// loopback address 127.0.0.29. The eleven value arguments map one to one onto the eleven
        /// columns of the statement below.
        /// </summary>
        private async Task OnlineReceiptVoucherLog(string quiry_type, string logID, string receiptVoucherId, string customerId, string billRelationType, string billRelationId, string receiptVoucherNote, string receiptVoucherPrice, string createdReceiptVoucherDateTime, string updatedReceiptVoucherDateTime, string updatedReceiptVoucherByUserId, string accountantReceiptVoucherBoxId)
        {
            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;
            // Blank keeps the earlier sshPort, and non-numeric text throws before the try block,
            // as in the other methods.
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

            // Visible until one of the two exits below hides it again.
            pictureBox2.Visible = true;

            int maxRetries = 5; // Number of retry attempts
            int attempt = 0;

            // At most five availability checks with four waits between them. Giving up writes the
            // same "No internet connection" entries as the other methods.
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break; // Internet is available, exit the retry loop
                }

                attempt++;
                if (attempt < maxRetries)
                {
                    await Task.Delay(maxTimeOutDelay); // Wait before checking again
                }
                else
                {
                    File.AppendAllText("log.txt", "No internet connection" + "   ---   " + System.DateTime.Now.ToString() + "\n");
                    ErrorStatus_TXT.AppendText("No internet connection" + "   ---   " + System.DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return;
                }

            }

            // SSH connection details

            using (var client = new Renci.SshNet.SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();

                    // Establish port forwarding

                    var portForward = new Renci.SshNet.ForwardedPortLocal("127.0.0.29", (uint)localPort, remoteHost, (uint)remotePort);

                    client.AddForwardedPort(portForward);
                    portForward.Start();

                    // MySQL connection details
                    string connStr = $"Server=127.0.0.29;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";

                    using (var conn = new MySqlConnector.MySqlConnection(connStr))
                    {
                        await Task.Run(() => conn.Open());

                        // Only "insert" writes a row. Any other value just opens and closes the
                        // connection.
                        if (quiry_type == "insert")
                        {
                            // Column logID is bound from the logID argument, which the caller
                            // supplies.
                            string insertQuery1 = "INSERT INTO receiptVoucherLog_TB (logID, receiptVoucherId, customerId, billRelationType, billRelationId, receiptVoucherNote, receiptVoucherPrice, createdReceiptVoucherDateTime, updatedReceiptVoucherDateTime, updatedReceiptVoucherByUserId,accountantReceiptVoucherBoxId) VALUES (@logID, @receiptVoucherId, @customerId, @billRelationType, @billRelationId, @receiptVoucherNote, @receiptVoucherPrice, @createdReceiptVoucherDateTime, @updatedReceiptVoucherDateTime, @updatedReceiptVoucherByUserId, @accountantReceiptVoucherBoxId)";

                            using (var cmd1 = new MySqlConnector.MySqlCommand(insertQuery1, conn))
                            {
                                cmd1.Parameters.AddWithValue("@logID", logID);
                                cmd1.Parameters.AddWithValue("@receiptVoucherId", receiptVoucherId);

                                cmd1.Parameters.AddWithValue("@customerId", customerId);
                                cmd1.Parameters.AddWithValue("@billRelationType", billRelationType);
                                cmd1.Parameters.AddWithValue("@billRelationId", billRelationId);

                                cmd1.Parameters.AddWithValue("@receiptVoucherNote", receiptVoucherNote);
                                cmd1.Parameters.AddWithValue("@receiptVoucherPrice", receiptVoucherPrice);

                                cmd1.Parameters.AddWithValue("@createdReceiptVoucherDateTime", createdReceiptVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@updatedReceiptVoucherDateTime", updatedReceiptVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@updatedReceiptVoucherByUserId", updatedReceiptVoucherByUserId);

                                cmd1.Parameters.AddWithValue("@accountantReceiptVoucherBoxId", accountantReceiptVoucherBoxId);

                                // A constraint violation or a type conversion failure on the
                                // server throws here, skips the status update and is reported by
                                // the catch block.
                                await Task.Run(() => cmd1.ExecuteNonQuery());

                                // Left untouched when the insert throws, so the field may still
                                // hold "yes" from an earlier call.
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
                    // The connection error text is the same across methods, so neither the status
                    // box nor log.txt shows which table the failed write was for.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;

                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + System.DateTime.Now.ToString() + "\n");
                }
            }
            pictureBox2.Visible = false;
        }

        /// <summary>
        /// Writes one row of seven values into SoldBillCameraDetails_TB when quiry_type is
        /// "insert", tunnelling through loopback address 127.0.0.30. Its connection handling
        /// matches the voucher log methods.
        /// </summary>
        private async Task OnlineSoldBillCameraDetails(string quiry_type, string SoldBillCameraDetailsRowID, string SoldBillCameraID, string SoldBillCameraDetailsPackingId, string SoldBillCameraDetailsPackingThatPrice, string SoldBillCameraPlaceId, string SoldBillCameraDateTimeWork, string SoldBillCameraDetailsDateTime)
        {
            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;
            // A blank box keeps sshPort from an earlier call, so the first call needs a value here
            // unless the field already holds one.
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

            // Hidden again on the no-internet return and once the using block finishes.
            pictureBox2.Visible = true;

            int maxRetries = 5; // Number of retry attempts
            int attempt = 0;

            // Worked example: if the link returns during the third check, two waits of
            // maxTimeOutDelay have passed and the method carries on normally.
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break; // Internet is available, exit the retry loop
                }

                attempt++;
                if (attempt < maxRetries)
                {
                    await Task.Delay(maxTimeOutDelay); // Wait before checking again
                }
                else
                {
                    File.AppendAllText("log.txt", "No internet connection" + "   ---   " + System.DateTime.Now.ToString() + "\n");
                    ErrorStatus_TXT.AppendText("No internet connection" + "   ---   " + System.DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return;
                }

            }

            // SSH connection details

            using (var client = new Renci.SshNet.SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();

                    // Establish port forwarding

                    var portForward = new Renci.SshNet.ForwardedPortLocal("127.0.0.30", (uint)localPort, remoteHost, (uint)remotePort);

                    client.AddForwardedPort(portForward);
                    portForward.Start();

                    // MySQL connection details
                    string connStr = $"Server=127.0.0.30;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";

                    using (var conn = new MySqlConnector.MySqlConnection(connStr))
                    {
                        // Open goes through the tunnel just started. If the database rejects the
                        // credentials, the exception comes from here.
                        await Task.Run(() => conn.Open());

                        if (quiry_type == "insert")
                        {
                            // Seven columns, seven placeholders, in the same order as the
                            // parameters bound below.
                            string insertQuery1 = "INSERT INTO SoldBillCameraDetails_TB (SoldBillCameraDetailsRowID, SoldBillCameraID, SoldBillCameraDetailsPackingId, SoldBillCameraDetailsPackingThatPrice, SoldBillCameraPlaceId, SoldBillCameraDateTimeWork, SoldBillCameraDetailsDateTime) VALUES (@SoldBillCameraDetailsRowID, @SoldBillCameraID, @SoldBillCameraDetailsPackingId, @SoldBillCameraDetailsPackingThatPrice, @SoldBillCameraPlaceId, @SoldBillCameraDateTimeWork, @SoldBillCameraDetailsDateTime)";

                            using (var cmd1 = new MySqlConnector.MySqlCommand(insertQuery1, conn))
                            {
                                cmd1.Parameters.AddWithValue("@SoldBillCameraDetailsRowID", SoldBillCameraDetailsRowID);
                                cmd1.Parameters.AddWithValue("@SoldBillCameraID", SoldBillCameraID);
                                cmd1.Parameters.AddWithValue("@SoldBillCameraDetailsPackingId", SoldBillCameraDetailsPackingId);

                                cmd1.Parameters.AddWithValue("@SoldBillCameraDetailsPackingThatPrice", SoldBillCameraDetailsPackingThatPrice);
                                cmd1.Parameters.AddWithValue("@SoldBillCameraPlaceId", SoldBillCameraPlaceId);
                                cmd1.Parameters.AddWithValue("@SoldBillCameraDateTimeWork", SoldBillCameraDateTimeWork);
                                cmd1.Parameters.AddWithValue("@SoldBillCameraDetailsDateTime", SoldBillCameraDetailsDateTime);

                                // Executed once per call, so each call writes at most one row.
                                await Task.Run(() => cmd1.ExecuteNonQuery());

                                // Marks success for the caller and is never reset here.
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
                    // Connection, forwarding and SQL errors are all reported here, and the method
                    // still returns normally.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;

                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + System.DateTime.Now.ToString() + "\n");
                }
            }
            pictureBox2.Visible = false;
        }

        /// <summary>
        /// Writes one row of seven values into SoldBillCameraDetailsProducts_TB when quiry_type is
        /// "insert", through loopback address 127.0.0.31. Like SoldBillCameraDetails_TB, this table
        /// receives a SoldBillCameraID value from the caller.
        /// </summary>
        private async Task OnlineSoldBillCameraDetailsProducts(string quiry_type, string SoldBillCameraDetailsProductsRowID, string SoldBillCameraID, string SoldBillCameraDetailsProductsPackingId, string SoldBillCameraDetailsProductsProductId, string SoldBillCameraDetailsProductsQuantity, string SoldBillCameraDetailsProductsDateTime, string SoldBillCameraDetailsProductsManufacturingCost)
        {
            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;
            // As in the other methods, the port fields change only when their boxes are non-empty.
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

            int maxRetries = 5; // Number of retry attempts
            int attempt = 0;

            // Same check-and-wait loop. Returning early here means no SSH connection is attempted
            // at all.
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break; // Internet is available, exit the retry loop
                }

                attempt++;
                if (attempt < maxRetries)
                {
                    await Task.Delay(maxTimeOutDelay); // Wait before checking again
                }
                else
                {
                    File.AppendAllText("log.txt", "No internet connection" + "   ---   " + System.DateTime.Now.ToString() + "\n");
                    ErrorStatus_TXT.AppendText("No internet connection" + "   ---   " + System.DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return;
                }

            }

            // SSH connection details

            using (var client = new Renci.SshNet.SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();

                    // Establish port forwarding

                    var portForward = new Renci.SshNet.ForwardedPortLocal("127.0.0.31", (uint)localPort, remoteHost, (uint)remotePort);

                    client.AddForwardedPort(portForward);
                    portForward.Start();

                    // MySQL connection details
                    string connStr = $"Server=127.0.0.31;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";

                    using (var conn = new MySqlConnector.MySqlConnection(connStr))
                    {
                        await Task.Run(() => conn.Open());

                        if (quiry_type == "insert")
                        {
                            // Quantity and ManufacturingCost arrive as strings like every other
                            // value, and the server converts them to the column types on insert.
                            string insertQuery1 = "INSERT INTO SoldBillCameraDetailsProducts_TB (SoldBillCameraDetailsProductsRowID, SoldBillCameraID, SoldBillCameraDetailsProductsPackingId, SoldBillCameraDetailsProductsProductId, SoldBillCameraDetailsProductsQuantity, SoldBillCameraDetailsProductsDateTime, SoldBillCameraDetailsProductsManufacturingCost) VALUES (@SoldBillCameraDetailsProductsRowID, @SoldBillCameraID, @SoldBillCameraDetailsProductsPackingId, @SoldBillCameraDetailsProductsProductId, @SoldBillCameraDetailsProductsQuantity, @SoldBillCameraDetailsProductsDateTime, @SoldBillCameraDetailsProductsManufacturingCost)";

                            using (var cmd1 = new MySqlConnector.MySqlCommand(insertQuery1, conn))
                            {
                                cmd1.Parameters.AddWithValue("@SoldBillCameraDetailsProductsRowID", SoldBillCameraDetailsProductsRowID);
                                cmd1.Parameters.AddWithValue("@SoldBillCameraID", SoldBillCameraID);
                                cmd1.Parameters.AddWithValue("@SoldBillCameraDetailsProductsPackingId", SoldBillCameraDetailsProductsPackingId);

                                cmd1.Parameters.AddWithValue("@SoldBillCameraDetailsProductsProductId", SoldBillCameraDetailsProductsProductId);
                                cmd1.Parameters.AddWithValue("@SoldBillCameraDetailsProductsQuantity", SoldBillCameraDetailsProductsQuantity);
                                cmd1.Parameters.AddWithValue("@SoldBillCameraDetailsProductsDateTime", SoldBillCameraDetailsProductsDateTime);
                                cmd1.Parameters.AddWithValue("@SoldBillCameraDetailsProductsManufacturingCost", SoldBillCameraDetailsProductsManufacturingCost);

                                // Runs on the thread pool. A failure here skips the status update
                                // and goes to the catch block.
                                await Task.Run(() => cmd1.ExecuteNonQuery());

                                // Set only on a successful insert, matching the other insert
                                // methods.
                                onlineQueryStatus = "yes";
                            }
                        }
                        conn.Close();
                    }
                    // Closes the listener, then the SSH session, before the client is disposed.
                    portForward.Stop();
                    client.Disconnect();
                }
                catch (Exception ex)
                {
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;

                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + System.DateTime.Now.ToString() + "\n");
                }
            }
            // Hides pictureBox2 after success or a handled error, so it does not stay on after the
            // call.
            pictureBox2.Visible = false;
        }
    }
}
