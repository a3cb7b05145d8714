/*
 * Pushes one accountant-box transfer, buy bill, buy bill detail row or buy bill log row from this
 * form to a remote MySQL database reached through an SSH tunnel. Each of the four methods follows
 * the same path. It copies the sync settings from the text boxes into shared form fields and polls
 * for connectivity up to five times. It then opens an SSH client with a local port forward, opens
 * a MySqlConnection over that forward, and runs a parameterized INSERT or UPDATE chosen by
 * quiry_type. Success shows only as the shared onlineQueryStatus field being set to "yes";
 * failures go to log.txt and status text boxes instead of being thrown. pictureBox2 is shown while
 * each call works.
 */
using System;
using System.Windows.Forms;
using Renci.SshNet;
using MySqlConnector;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Threading;
using System.IO;


namespace MibeRio
{
    public partial class Form1 : Form
    {
        #region /*  Sync BUY account Functions   */

        /// <summary>
        /// Sends one accountant-box transfer row to the remote accountantBoxesTransfer_TB table. It
        /// runs an INSERT when quiry_type is "insert" and an UPDATE keyed on
        /// AccountantBoxTransferId when it is "update". Any other quiry_type still opens the tunnel
        /// and connection but runs no command, so onlineQueryStatus keeps its previous value. Every
        /// column value arrives as a string and is bound as a string parameter, so any conversion
        /// to the column types happens on the server side.
        /// </summary>
        private async Task OnlineAccountantBoxesTransfer(string quiry_type, string AccountantBoxTransferId, string fromAccountantBoxId, string toAccountantBoxId, string accountantBoxTransferValue, string accountantBoxTransferNote, string createdAccountantBoxTransferDateTime, string createdAccountantBoxTransferUserId, string updatedAccountantBoxTransferDateTime, string updatedAccountantBoxTransferByUserId, string deletedAccountantBoxTransferDateTime, string deletedAccountantBoxTransferByUserId, string realCreatedAccountantBoxTransferDateTime)
        {
            // The settings are re-read from the sync text boxes on every call and stored in
            // form-level fields. Edits to those boxes therefore take effect on the next sync, and
            // all four methods here see the same values.
            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;
            // An empty port box keeps whatever sshPort already holds, from an earlier call or its
            // initial value. Non-empty text that is not an integer makes Convert.ToInt32 throw a
            // FormatException before the try block, so that exception reaches whoever awaits the
            // returned Task instead of being logged.
            if (syncSshPort_TXT.Text != "")
            {
                sshPort = Convert.ToInt32(syncSshPort_TXT.Text);
            }

            localdbHost = syncLocaldbHost_TXT.Text;
            if (syncLocalPort_TXT.Text != "")
            {
                localPort = Convert.ToInt32(syncLocalPort_TXT.Text);
            }

            // remoteHost and remotePort name the database endpoint as seen from the SSH server,
            // not from this machine; the forward below connects to them from the far side of the
            // tunnel.
            remoteHost = syncRemoteHost_TXT.Text;
            if (syncRemotePort_TXT.Text != "")
            {
                remotePort = Convert.ToInt32(syncRemotePort_TXT.Text);
            }

            dbUser = syncDbUser_TXT.Text;
            dbPassword = syncDbPassword_TXT.Text;
            dbName = syncDbName_TXT.Text;

            // pictureBox2 acts as a busy indicator. It is hidden again on the no-connection return
            // and after the SSH block, including when the catch has run.
            pictureBox2.Visible = true;

            // With maxRetries = 5 the check runs at most five times, with a wait of
            // maxTimeOutDelay between failures. A machine that stays offline therefore sleeps four
            // times before giving up, because the fifth failure returns without a final delay.
            int maxRetries = 5;
            int attempt = 0;
            while (attempt < maxRetries)
            {
                // A success on any attempt breaks out at once, so a reachable network adds no
                // delay.
                if (IsInternetAvailable())
                {
                    break;
                }
                // attempt counts failed checks, not checks made.
                attempt++;
                // For a lasting outage, attempt goes 1, 2, 3, 4 with a delay after each. The fifth
                // failed check makes it 5, this test is true, and the method logs and returns
                // without touching the remote database or onlineQueryStatus.
                if (attempt >= maxRetries)
                {
                    // log.txt is a relative path, so it is created or appended in the process's
                    // current working directory, which need not be the executable's folder.
                    File.AppendAllText("log.txt", "No internet connection   ---   " + DateTime.Now.ToString() + "\n");
                    // The no-connection message is appended to ErrorStatus_TXT, while connection
                    // errors further down replace the text of CurentStatus_TXT, so the two boxes
                    // accumulate differently.
                    ErrorStatus_TXT.AppendText("No internet connection   ---   " + DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return; // Exit the method if no internet connection after max retries
                }
                // Task.Delay yields instead of blocking, so the form stays responsive between
                // checks. When the method is called from the UI thread, the code after the await
                // resumes there, which lets the controls be touched afterwards.
                await Task.Delay(maxTimeOutDelay); // Wait before retrying
            }


            // Connect to the SSH server (jump server)
            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                // Everything from the SSH connect to query execution sits in one try. Any failure
                // along the way, such as authentication, port binding, database login or an SQL
                // error, ends in the single catch below, and the method then completes normally.
                try
                {
                    // The host key is offered during the handshake inside Connect, so the handler
                    // must be attached first or it would never see the key.
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();
                    var portForward = new ForwardedPortLocal("127.0.0.4", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    // Start comes after Connect and AddForwardedPort. It opens the local listener,
                    // and only then can the MySQL connection below reach the tunnel.
                    portForward.Start();


                    // Connect to the remote database
                    string connStr = $"Server=127.0.0.4;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";
                    // The connection string targets the same loopback address and localPort as the
                    // forward, so the database traffic enters the tunnel. Connect Timeout=120
                    // gives the open up to 120 seconds.
                    using (var conn = new MySqlConnection(connStr))
                    {
                        // Open and ExecuteNonQuery are synchronous calls moved onto the thread
                        // pool with Task.Run, so the calling thread is not blocked while the
                        // tunnel carries them.
                        await Task.Run(() => conn.Open());


                            // quiry_type is compared case-sensitively, so "Insert" or "INSERT"
                            // matches neither branch.
                            if (quiry_type == "insert")
                            {
                                // The column list and the VALUES list have twelve entries each in
                                // the same order. A column added to one must be added to the other
                                // and given a matching AddWithValue call below.
                                string insertQuery1 = "INSERT INTO accountantBoxesTransfer_TB (AccountantBoxTransferId, fromAccountantBoxId, toAccountantBoxId, accountantBoxTransferValue, accountantBoxTransferNote, createdAccountantBoxTransferDateTime,createdAccountantBoxTransferUserId, updatedAccountantBoxTransferDateTime, updatedAccountantBoxTransferByUserId, deletedAccountantBoxTransferDateTime,deletedAccountantBoxTransferByUserId,realCreatedAccountantBoxTransferDateTime) VALUES (@AccountantBoxTransferId, @fromAccountantBoxId, @toAccountantBoxId, @accountantBoxTransferValue, @accountantBoxTransferNote, @createdAccountantBoxTransferDateTime,@createdAccountantBoxTransferUserId, @updatedAccountantBoxTransferDateTime, @updatedAccountantBoxTransferByUserId, @deletedAccountantBoxTransferDateTime,@deletedAccountantBoxTransferByUserId,@realCreatedAccountantBoxTransferDateTime)";
                                using (var cmd1 = new MySqlCommand(insertQuery1, conn))
                                {

                                    // Parameters are matched by name, not by position, so these
                                    // AddWithValue calls need not follow the column order of the
                                    // SQL.
                                    cmd1.Parameters.AddWithValue("@AccountantBoxTransferId", AccountantBoxTransferId);
                                    cmd1.Parameters.AddWithValue("@fromAccountantBoxId", fromAccountantBoxId);
                                    cmd1.Parameters.AddWithValue("@toAccountantBoxId", toAccountantBoxId);
                                    cmd1.Parameters.AddWithValue("@accountantBoxTransferValue", accountantBoxTransferValue);
                                    cmd1.Parameters.AddWithValue("@accountantBoxTransferNote", accountantBoxTransferNote);
                                    cmd1.Parameters.AddWithValue("@createdAccountantBoxTransferDateTime", createdAccountantBoxTransferDateTime);
                                    cmd1.Parameters.AddWithValue("@createdAccountantBoxTransferUserId", createdAccountantBoxTransferUserId);
                                    cmd1.Parameters.AddWithValue("@updatedAccountantBoxTransferDateTime", updatedAccountantBoxTransferDateTime);
                                    cmd1.Parameters.AddWithValue("@updatedAccountantBoxTransferByUserId", updatedAccountantBoxTransferByUserId);
                                    cmd1.Parameters.AddWithValue("@deletedAccountantBoxTransferDateTime", deletedAccountantBoxTransferDateTime);
                                    cmd1.Parameters.AddWithValue("@deletedAccountantBoxTransferByUserId", deletedAccountantBoxTransferByUserId);
                                    cmd1.Parameters.AddWithValue("@realCreatedAccountantBoxTransferDateTime", realCreatedAccountantBoxTransferDateTime);


                                    // The affected-row count from ExecuteNonQuery is discarded, so
                                    // success here means only that the server accepted the
                                    // statement.
                                    await Task.Run(() => cmd1.ExecuteNonQuery());
                                    // onlineQueryStatus becomes "yes" only once the statement
                                    // returns without throwing. Nothing in these methods sets it
                                    // back, so a "yes" from an earlier call is still there when a
                                    // later call fails or skips the query.
                                    onlineQueryStatus = "yes";
                                }
                            }
                            else if (quiry_type == "update")
                            {
                                // The UPDATE rewrites every column except the key, including the
                                // created and deleted fields. The caller must therefore pass the
                                // full current row, and an empty string sent for a field
                                // overwrites the stored value.
                                string updateQuery = "UPDATE accountantBoxesTransfer_TB SET fromAccountantBoxId = @fromAccountantBoxId, toAccountantBoxId = @toAccountantBoxId, accountantBoxTransferValue = @accountantBoxTransferValue, accountantBoxTransferNote = @accountantBoxTransferNote, createdAccountantBoxTransferDateTime = @createdAccountantBoxTransferDateTime,createdAccountantBoxTransferUserId = @createdAccountantBoxTransferUserId, updatedAccountantBoxTransferDateTime = @updatedAccountantBoxTransferDateTime, updatedAccountantBoxTransferByUserId = @updatedAccountantBoxTransferByUserId, deletedAccountantBoxTransferDateTime = @deletedAccountantBoxTransferDateTime,deletedAccountantBoxTransferByUserId = @deletedAccountantBoxTransferByUserId,realCreatedAccountantBoxTransferDateTime = @realCreatedAccountantBoxTransferDateTime WHERE AccountantBoxTransferId = @AccountantBoxTransferId";
                                using (var cmd1 = new MySqlCommand(updateQuery, conn))
                                {
                                    cmd1.Parameters.AddWithValue("@fromAccountantBoxId", fromAccountantBoxId);
                                    cmd1.Parameters.AddWithValue("@toAccountantBoxId", toAccountantBoxId);
                                    cmd1.Parameters.AddWithValue("@accountantBoxTransferValue", accountantBoxTransferValue);
                                    cmd1.Parameters.AddWithValue("@accountantBoxTransferNote", accountantBoxTransferNote);
                                    cmd1.Parameters.AddWithValue("@createdAccountantBoxTransferDateTime", createdAccountantBoxTransferDateTime);
                                    cmd1.Parameters.AddWithValue("@createdAccountantBoxTransferUserId", createdAccountantBoxTransferUserId);
                                    cmd1.Parameters.AddWithValue("@updatedAccountantBoxTransferDateTime", updatedAccountantBoxTransferDateTime);
                                    cmd1.Parameters.AddWithValue("@updatedAccountantBoxTransferByUserId", updatedAccountantBoxTransferByUserId);
                                    cmd1.Parameters.AddWithValue("@deletedAccountantBoxTransferDateTime", deletedAccountantBoxTransferDateTime);
                                    cmd1.Parameters.AddWithValue("@deletedAccountantBoxTransferByUserId", deletedAccountantBoxTransferByUserId);
                                    cmd1.Parameters.AddWithValue("@realCreatedAccountantBoxTransferDateTime", realCreatedAccountantBoxTransferDateTime);

                                    // The key parameter is added last but, matched by name, still
                                    // fills the WHERE clause. If no row has this
                                    // AccountantBoxTransferId, the update matches zero rows
                                    // without an error and onlineQueryStatus is still set to
                                    // "yes".
                                    cmd1.Parameters.AddWithValue("@AccountantBoxTransferId", AccountantBoxTransferId);
                                    await Task.Run(() => cmd1.ExecuteNonQuery());
                                    onlineQueryStatus = "yes";
                                }
                            }

                            // Closing here releases the database session while the forward is
                            // still running, before the tunnel is torn down below.
                            conn.Close();
                    }
                    // Stop and Disconnect run only on the success path. If anything above throws
                    // they are skipped, and cleanup relies on leaving the using blocks, which
                    // dispose the connection and the SshClient.
                    portForward.Stop();
                    client.Disconnect();

                }

                catch (Exception ex)
                {
                    // The exception message replaces the text of CurentStatus_TXT and is logged
                    // with a timestamp. The exception is swallowed, so the returned Task completes
                    // successfully, and a caller can tell this failure only by onlineQueryStatus,
                    // which this path leaves unchanged.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now.ToString() + "\n");
                }
            }


            // Runs after both the success path and the catch, so the busy indicator is cleared in
            // either case.
            pictureBox2.Visible = false;

        }

        private async Task OnlineBuyBill(string quiry_type, string BuyBill_ID, string instrumentId, string BuyBill_Note, string BuyBillCustomerId, string BuyBillPayStatus, string BuyBillTotalDiscount, string BuyBillTotalAmount, string createdBuyBillDateTime, string createdBuyBillByUserId, string updatedBuyBillDateTime, string updatedBuyBillByUserId, string deletedBuyBillDateTime, string deletedBuyBillByUserId, string realCreatedBuyBillDateTime, string accountantBuyBillBoxId)
        {
            // Re-reads the shared connection settings exactly as the transfer sync does. A change
            // to how these boxes are parsed has to be repeated in all four methods.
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

            // Same budget as the transfer sync: at most five connectivity checks and four waits of
            // maxTimeOutDelay before giving up.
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
                    File.AppendAllText("log.txt", "No internet connection   ---   " + DateTime.Now.ToString() + "\n");
                    ErrorStatus_TXT.AppendText("No internet connection   ---   " + DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return; // Exit the method if no internet connection after max retries
                }
                await Task.Delay(maxTimeOutDelay); // Wait before retrying
            }


            // Connect to the SSH server (jump server)
            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();
                    var portForward = new ForwardedPortLocal("127.0.0.5", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();


                    // Connect to the remote database
                    string connStr = $"Server=127.0.0.5;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";
                    using (var conn = new MySqlConnection(connStr))
                    {
                        await Task.Run(() => conn.Open());


                            if (quiry_type == "insert")
                            {
                                // Fifteen columns match fifteen placeholders, ending with
                                // accountantBuyBillBoxId. BuyBillTotalDiscount and
                                // BuyBillTotalAmount are sent as strings, so their number format
                                // must be one the server can convert.
                                string insertQuery1 = "INSERT INTO BuyBill_TB (BuyBill_ID, instrumentId, BuyBill_Note, BuyBillCustomerId, BuyBillPayStatus, BuyBillTotalDiscount, BuyBillTotalAmount, createdBuyBillDateTime, createdBuyBillByUserId, updatedBuyBillDateTime, updatedBuyBillByUserId, deletedBuyBillDateTime, deletedBuyBillByUserId, realCreatedBuyBillDateTime, accountantBuyBillBoxId) VALUES (@BuyBill_ID, @instrumentId, @BuyBill_Note, @BuyBillCustomerId, @BuyBillPayStatus, @BuyBillTotalDiscount, @BuyBillTotalAmount, @createdBuyBillDateTime, @createdBuyBillByUserId, @updatedBuyBillDateTime, @updatedBuyBillByUserId, @deletedBuyBillDateTime, @deletedBuyBillByUserId, @realCreatedBuyBillDateTime, @accountantBuyBillBoxId)";
                                using (var cmd1 = new MySqlCommand(insertQuery1, conn))
                                {

                                    cmd1.Parameters.AddWithValue("@BuyBill_ID", BuyBill_ID);
                                    cmd1.Parameters.AddWithValue("@instrumentId", instrumentId);
                                    cmd1.Parameters.AddWithValue("@BuyBill_Note", BuyBill_Note);
                                    cmd1.Parameters.AddWithValue("@BuyBillCustomerId", BuyBillCustomerId);
                                    cmd1.Parameters.AddWithValue("@BuyBillPayStatus", BuyBillPayStatus);
                                    cmd1.Parameters.AddWithValue("@BuyBillTotalDiscount", BuyBillTotalDiscount);
                                    cmd1.Parameters.AddWithValue("@BuyBillTotalAmount", BuyBillTotalAmount);
                                    cmd1.Parameters.AddWithValue("@createdBuyBillDateTime", createdBuyBillDateTime);
                                    cmd1.Parameters.AddWithValue("@createdBuyBillByUserId", createdBuyBillByUserId);
                                    cmd1.Parameters.AddWithValue("@updatedBuyBillDateTime", updatedBuyBillDateTime);
                                    cmd1.Parameters.AddWithValue("@updatedBuyBillByUserId", updatedBuyBillByUserId);
                                    cmd1.Parameters.AddWithValue("@deletedBuyBillDateTime", deletedBuyBillDateTime);
                                    cmd1.Parameters.AddWithValue("@deletedBuyBillByUserId", deletedBuyBillByUserId);
                                    cmd1.Parameters.AddWithValue("@realCreatedBuyBillDateTime", realCreatedBuyBillDateTime);
                                    cmd1.Parameters.AddWithValue("@accountantBuyBillBoxId", accountantBuyBillBoxId);


                                    // If the server rejects the insert, the call throws into the
                                    // catch and onlineQueryStatus stays unchanged.
                                    await Task.Run(() => cmd1.ExecuteNonQuery());
                                    onlineQueryStatus = "yes";
                                }
                            }
                            else if (quiry_type == "update")
                            {
                                // Every column but BuyBill_ID is overwritten, so this also sets
                                // deletedBuyBillDateTime and deletedBuyBillByUserId to whatever
                                // the caller passes.
                                string updateQuery = "UPDATE BuyBill_TB SET instrumentId = @instrumentId, BuyBill_Note = @BuyBill_Note, BuyBillCustomerId = @BuyBillCustomerId, BuyBillPayStatus = @BuyBillPayStatus, BuyBillTotalDiscount = @BuyBillTotalDiscount, BuyBillTotalAmount = @BuyBillTotalAmount, createdBuyBillDateTime = @createdBuyBillDateTime, createdBuyBillByUserId = @createdBuyBillByUserId, updatedBuyBillDateTime = @updatedBuyBillDateTime, updatedBuyBillByUserId = @updatedBuyBillByUserId, deletedBuyBillDateTime = @deletedBuyBillDateTime, deletedBuyBillByUserId = @deletedBuyBillByUserId, realCreatedBuyBillDateTime = @realCreatedBuyBillDateTime, accountantBuyBillBoxId = @accountantBuyBillBoxId WHERE BuyBill_ID = @BuyBill_ID";
                                using (var cmd1 = new MySqlCommand(updateQuery, conn))
                                {
                                    cmd1.Parameters.AddWithValue("@instrumentId", instrumentId);
                                    cmd1.Parameters.AddWithValue("@BuyBill_Note", BuyBill_Note);
                                    cmd1.Parameters.AddWithValue("@BuyBillCustomerId", BuyBillCustomerId);
                                    cmd1.Parameters.AddWithValue("@BuyBillPayStatus", BuyBillPayStatus);
                                    cmd1.Parameters.AddWithValue("@BuyBillTotalDiscount", BuyBillTotalDiscount);
                                    cmd1.Parameters.AddWithValue("@BuyBillTotalAmount", BuyBillTotalAmount);
                                    cmd1.Parameters.AddWithValue("@createdBuyBillDateTime", createdBuyBillDateTime);
                                    cmd1.Parameters.AddWithValue("@createdBuyBillByUserId", createdBuyBillByUserId);
                                    cmd1.Parameters.AddWithValue("@updatedBuyBillDateTime", updatedBuyBillDateTime);
                                    cmd1.Parameters.AddWithValue("@updatedBuyBillByUserId", updatedBuyBillByUserId);
                                    cmd1.Parameters.AddWithValue("@deletedBuyBillDateTime", deletedBuyBillDateTime);
                                    cmd1.Parameters.AddWithValue("@deletedBuyBillByUserId", deletedBuyBillByUserId);
                                    cmd1.Parameters.AddWithValue("@realCreatedBuyBillDateTime", realCreatedBuyBillDateTime);
                                    cmd1.Parameters.AddWithValue("@accountantBuyBillBoxId", accountantBuyBillBoxId);
                                    // BuyBill_ID feeds only the WHERE clause. A BuyBill_ID with no
                                    // stored row makes the update affect zero rows, the discarded
                                    // result hides this, and the status still becomes "yes".
                                    cmd1.Parameters.AddWithValue("@BuyBill_ID", BuyBill_ID);

                                    await Task.Run(() => cmd1.ExecuteNonQuery());
                                    onlineQueryStatus = "yes";
                                }
                            }

                            conn.Close();
                    }
                    // Same teardown order as the transfer sync: database connection first, then
                    // the forward, then the SSH session.
                    portForward.Stop();
                    client.Disconnect();

                }

                catch (Exception ex)
                {
                    // Same reporting as the transfer sync: the message replaces the text of
                    // CurentStatus_TXT, a timestamped line goes to log.txt, and the Task completes
                    // without error.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now.ToString() + "\n");
                }
            }


            pictureBox2.Visible = false;

        }

        /// <summary>
        /// Sends one buy bill detail line to BuyBillDetails_TB through a forward on 127.0.0.6. Only
        /// "insert" is handled. An "update" or any other quiry_type opens the tunnel and database
        /// connection, then closes them without running a statement, leaving onlineQueryStatus as
        /// it was.
        /// </summary>
        private async Task OnlineBuyBillDetails(string quiry_type, string BuyBillDetailsRowID, string BuyBillID, string BuyBillDetailsProductID, string BuyBillDetailsProductThatQuantity, string BuyBillDetailsProductThatPrice, string AddUpdateBuyBillDateTime)
        {
            // Each call, and so each detail row sent, makes its own SSH connection and database
            // login after these settings are read.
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
                    File.AppendAllText("log.txt", "No internet connection   ---   " + DateTime.Now.ToString() + "\n");
                    ErrorStatus_TXT.AppendText("No internet connection   ---   " + DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return; // Exit the method if no internet connection after max retries
                }
                await Task.Delay(maxTimeOutDelay); // Wait before retrying
            }


            // Connect to the SSH server (jump server)
            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();
                    var portForward = new ForwardedPortLocal("127.0.0.6", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();


                    // Connect to the remote database
                    string connStr = $"Server=127.0.0.6;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";
                    using (var conn = new MySqlConnection(connStr))
                    {
                        await Task.Run(() => conn.Open());


                            if (quiry_type == "insert")
                            {
                                // The six columns tie the detail row to its bill through
                                // BuyBillID. Quantity and price reach the server as strings, and
                                // AddUpdateBuyBillDateTime is the only timestamp stored for the
                                // line.
                                string insertQuery1 = "INSERT INTO BuyBillDetails_TB (BuyBillDetailsRowID, BuyBillID, BuyBillDetailsProductID, BuyBillDetailsProductThatQuantity, BuyBillDetailsProductThatPrice, AddUpdateBuyBillDateTime) VALUES (@BuyBillDetailsRowID, @BuyBillID, @BuyBillDetailsProductID, @BuyBillDetailsProductThatQuantity, @BuyBillDetailsProductThatPrice, @AddUpdateBuyBillDateTime)";
                                using (var cmd1 = new MySqlCommand(insertQuery1, conn))
                                {

                                    cmd1.Parameters.AddWithValue("@BuyBillDetailsRowID", BuyBillDetailsRowID);
                                    cmd1.Parameters.AddWithValue("@BuyBillID", BuyBillID);
                                    cmd1.Parameters.AddWithValue("@BuyBillDetailsProductID", BuyBillDetailsProductID);
                                    cmd1.Parameters.AddWithValue("@BuyBillDetailsProductThatQuantity", BuyBillDetailsProductThatQuantity);
                                    cmd1.Parameters.AddWithValue("@BuyBillDetailsProductThatPrice", BuyBillDetailsProductThatPrice);
                                    cmd1.Parameters.AddWithValue("@AddUpdateBuyBillDateTime", AddUpdateBuyBillDateTime);



                                    // As with the other inserts, only the absence of an exception
                                    // is checked before onlineQueryStatus is set.
                                    await Task.Run(() => cmd1.ExecuteNonQuery());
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
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now.ToString() + "\n");
                }
            }


            pictureBox2.Visible = false;

        }

        /// <summary>
        /// Sends one buy bill log row to BuyBillLog_TB through a forward on 127.0.0.7. The row is
        /// keyed by its own logID, while BuyBill_ID points back at the bill. Like the detail sync,
        /// it handles only "insert", and it carries no created-by user and no deleted fields, only
        /// the updated time and user.
        /// </summary>
        private async Task OnlineBuyBillLog(string quiry_type, string logID, string BuyBill_ID, string instrumentId, string BuyBill_Note, string BuyBillCustomerId, string BuyBillPayStatus, string BuyBillTotalDiscount, string BuyBillTotalAmount, string createdBuyBillDateTime, string updatedBuyBillDateTime, string updatedBuyBillByUserId, string accountantBuyBillBoxId)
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
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break;
                }
                attempt++;
                if (attempt >= maxRetries)
                {
                    File.AppendAllText("log.txt", "No internet connection   ---   " + DateTime.Now.ToString() + "\n");
                    ErrorStatus_TXT.AppendText("No internet connection   ---   " + DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return; // Exit the method if no internet connection after max retries
                }
                await Task.Delay(maxTimeOutDelay); // Wait before retrying
            }


            // Connect to the SSH server (jump server)
            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();
                    var portForward = new ForwardedPortLocal("127.0.0.7", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();


                    // Connect to the remote database
                    string connStr = $"Server=127.0.0.7;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";
                    using (var conn = new MySqlConnection(connStr))
                    {
                        await Task.Run(() => conn.Open());


                            // Any quiry_type other than "insert" falls through to Close without
                            // running a statement.
                            if (quiry_type == "insert")
                            {
                                // Twelve columns match twelve placeholders. createdBuyBillDateTime
                                // and updatedBuyBillDateTime are stored as given, so each log row
                                // records the times passed in by the caller, not a time taken
                                // here.
                                string insertQuery1 = "INSERT INTO BuyBillLog_TB (logID, BuyBill_ID, instrumentId, BuyBill_Note, BuyBillCustomerId, BuyBillPayStatus, BuyBillTotalDiscount, BuyBillTotalAmount, createdBuyBillDateTime, updatedBuyBillDateTime, updatedBuyBillByUserId, accountantBuyBillBoxId) VALUES (@logID, @BuyBill_ID, @instrumentId, @BuyBill_Note, @BuyBillCustomerId, @BuyBillPayStatus, @BuyBillTotalDiscount, @BuyBillTotalAmount, @createdBuyBillDateTime, @updatedBuyBillDateTime, @updatedBuyBillByUserId, @accountantBuyBillBoxId)";
                                using (var cmd1 = new MySqlCommand(insertQuery1, conn))
                                {

                                    cmd1.Parameters.AddWithValue("@logID", logID);
                                    cmd1.Parameters.AddWithValue("@BuyBill_ID", BuyBill_ID);
                                    cmd1.Parameters.AddWithValue("@instrumentId", instrumentId);
                                    cmd1.Parameters.AddWithValue("@BuyBill_Note", BuyBill_Note);
                                    cmd1.Parameters.AddWithValue("@BuyBillCustomerId", BuyBillCustomerId);
                                    cmd1.Parameters.AddWithValue("@BuyBillPayStatus", BuyBillPayStatus);
                                    cmd1.Parameters.AddWithValue("@BuyBillTotalDiscount", BuyBillTotalDiscount);
                                    cmd1.Parameters.AddWithValue("@BuyBillTotalAmount", BuyBillTotalAmount);
                                    cmd1.Parameters.AddWithValue("@createdBuyBillDateTime", createdBuyBillDateTime);
                                    cmd1.Parameters.AddWithValue("@updatedBuyBillDateTime", updatedBuyBillDateTime);
                                    cmd1.Parameters.AddWithValue("@updatedBuyBillByUserId", updatedBuyBillByUserId);
                                    cmd1.Parameters.AddWithValue("@accountantBuyBillBoxId", accountantBuyBillBoxId);


                                    // A log row is written only when this call gets through. A
                                    // failed attempt is recorded in log.txt, and this method does
                                    // not queue it anywhere.
                                    await Task.Run(() => cmd1.ExecuteNonQuery());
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
                    // The exception is swallowed like the others, so a failed log upload shows
                    // only in log.txt, in CurentStatus_TXT and in the unchanged onlineQueryStatus.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now.ToString() + "\n");
                }
            }


            // pictureBox2 is shared by all four methods. If two calls overlap, the first to finish
            // hides it while the other is still working.
            pictureBox2.Visible = false;

        }
        #endregion


    }


}
