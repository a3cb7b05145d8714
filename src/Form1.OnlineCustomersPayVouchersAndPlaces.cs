/*
 * Mirrors one inserted or updated record to a remote MySQL database, with one method per table and
 * the same steps in each. Every call copies the SSH and database settings from the sync text boxes
 * into shared form fields and waits for an internet connection. It then opens an SSH session,
 * forwards a loopback port to the database host, and runs a single parameterized INSERT or UPDATE
 * through that tunnel. A successful statement sets the shared onlineQueryStatus field to "yes".
 * Connection and query errors are shown in status text boxes and appended to log.txt instead of
 * being thrown, and pictureBox2 is visible while a call runs.
 */
using MySqlConnector;
using Renci.SshNet;
using System;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MibeRio
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Sends one camManNot_TB row to the remote database. "insert" adds a row with all eight
        /// values, and "update" rewrites the seven other columns of the row whose rowId matches.
        /// Any other quiry_type opens and closes the connection without running a statement. Every
        /// value arrives as a string and is bound as a string parameter, so the server converts it
        /// to the column type.
        /// </summary>
        private async Task OnlineCamManNot(string quiry_type, string rowId, string billType, string billId, string createdDateTime, string userId, string isComplated, string deletedDateTime, string camManCost)
        {
            // Settings are read from the text boxes again on every call, so edits to the sync
            // settings apply to the next sync. The values go into form-wide fields that the other
            // methods in this file share.
            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;
            // A port field is overwritten only when its box has text, so an empty box keeps
            // whatever an earlier call or initialization stored. Non-numeric text makes
            // Convert.ToInt32 throw here, before the try block. The returned task then faults with
            // nothing logged, and because this happens before pictureBox2 is shown, the indicator
            // stays hidden.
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
            // Hidden again on every exit below: the early return after the retries run out, and
            // the end of the method after success or a caught error.
            pictureBox2.Visible = true;
            // Allows up to five connectivity checks with maxTimeOutDelay between them. Trace:
            // checks one to four fail, each followed by a wait. The fifth failure raises attempt
            // to 5, which logs and returns without another wait, so the worst case is five checks
            // and four delays.
            int maxRetries = 5;
            int attempt = 0;
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break; // Exit the loop if the connection is successful
                }

                attempt++;
                if (attempt >= maxRetries)
                {
                    // log.txt is a relative path, so it resolves against the process's current
                    // directory.
                    System.IO.File.AppendAllText("log.txt", "No internet connection" + "   ---   " + DateTime.Now.ToString() + "\n");
                    ErrorStatus_TXT.AppendText("No internet connection" + "   ---   " + DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return; // Exit the method if the connection fails after max retries
                }
                // Awaiting Task.Delay yields the UI thread instead of blocking it, so the form
                // stays responsive during the wait.
                await Task.Delay(maxTimeOutDelay);
            }
            // The using block disposes the SSH client even when the catch below handles an
            // exception and the explicit Stop and Disconnect calls are skipped.
            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    // Attached before Connect because the host key arrives during the handshake,
                    // and CheckSshHostKey decides there whether the connection may go on.
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();
                    var portForward = new ForwardedPortLocal("127.0.0.8", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();

                    // Points MySQL at the local end of the tunnel, so the address and port must
                    // match the forward above. Connect Timeout is in seconds.
                    string connStr = $"Server=127.0.0.8;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";

                    using (var conn = new MySqlConnection(connStr))
                    {
                        // Open and ExecuteNonQuery are synchronous calls moved to the thread pool.
                        // The awaits resume on the UI thread, which is why the code after them can
                        // touch form controls.
                        await Task.Run(() => conn.Open());

                        // The comparison is exact and case-sensitive, so "Insert" matches neither
                        // branch.
                        if (quiry_type == "insert")
                        {
                            // If the server rejects the row, for instance over a duplicate key,
                            // ExecuteNonQuery throws. The status write below is then skipped and
                            // the error goes to the catch.
                            string insertQuery1 = "INSERT INTO camManNot_TB (rowId, billType, billId, createdDateTime, userId, isComplated, deletedDateTime, camManCost) VALUES (@rowId, @billType, @billId, @createdDateTime, @userId, @isComplated, @deletedDateTime, @camManCost)";
                            using (var cmd1 = new MySqlCommand(insertQuery1, conn))
                            {
                                cmd1.Parameters.AddWithValue("@rowId", rowId);
                                cmd1.Parameters.AddWithValue("@billType", billType);
                                cmd1.Parameters.AddWithValue("@billId", billId);
                                cmd1.Parameters.AddWithValue("@createdDateTime", createdDateTime);
                                cmd1.Parameters.AddWithValue("@userId", userId);
                                cmd1.Parameters.AddWithValue("@isComplated", isComplated);
                                cmd1.Parameters.AddWithValue("@deletedDateTime", deletedDateTime);
                                cmd1.Parameters.AddWithValue("@camManCost", camManCost);

                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                // Written only after the statement returns without error. These
                                // methods only ever write "yes" and never reset it before a new
                                // attempt.
                                onlineQueryStatus = "yes";
                            }
                        }
                        else if (quiry_type == "update")
                        {
                            // rowId is the only column missing from the SET list because it
                            // selects the row. The affected-row count is ignored, so an update
                            // that matches no row still reaches the success write below.
                            string updateQuery = "UPDATE camManNot_TB SET billType = @billType, billId = @billId , createdDateTime = @createdDateTime , userId = @userId, isComplated = @isComplated , deletedDateTime = @deletedDateTime , camManCost = @camManCost WHERE rowId = @rowId";
                            using (var cmd1 = new MySqlCommand(updateQuery, conn))
                            {
                                cmd1.Parameters.AddWithValue("@billType", billType);
                                cmd1.Parameters.AddWithValue("@billId", billId);
                                cmd1.Parameters.AddWithValue("@createdDateTime", createdDateTime);
                                cmd1.Parameters.AddWithValue("@userId", userId);
                                cmd1.Parameters.AddWithValue("@isComplated", isComplated);
                                cmd1.Parameters.AddWithValue("@deletedDateTime", deletedDateTime);
                                cmd1.Parameters.AddWithValue("@camManCost", camManCost);
                                // Parameters bind by name, so adding the key last only mirrors the
                                // SQL text and the order has no effect.
                                cmd1.Parameters.AddWithValue("@rowId", rowId);
                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";
                            }
                        }
                        // Closes the connection before leaving the block. The using would also
                        // dispose it.
                        conn.Close();
                    }

                    // Stops the listener and ends the session on the success path only. An
                    // exception jumps past both to the catch.
                    portForward.Stop();
                    client.Disconnect();
                }
                catch (Exception ex)
                {
                    // Any error from connect, forwarding, open or execute ends up here. It is
                    // shown and logged but not rethrown, so the caller's await completes normally
                    // either way.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    System.IO.File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now.ToString() + "\n");
                }
            }
            pictureBox2.Visible = false;
        }

        /// <summary>
        /// Sends one customers_TB row keyed by id, using the same settings, retry and tunnel
        /// sequence as the camManNot_TB method. Insert writes all nine columns, and update
        /// overwrites the eight others on the row whose id matches.
        /// </summary>
        private async Task OnlineCustomers(string quiry_type, string id, string customerName, string secondCustomerName, string customerPhone, string secondcustomerPhone, string customerAddress, string customerNote, string deletedDateTime, string customerType)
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
            // Same retry budget as the other methods: at most five checks and four waits of
            // maxTimeOutDelay.
            int maxRetries = 5;
            int attempt = 0;
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break; // Exit the loop if the connection is successful
                }

                attempt++;
                if (attempt >= maxRetries)
                {
                    System.IO.File.AppendAllText("log.txt", "No internet connection" + "   ---   " + DateTime.Now.ToString() + "\n");
                    ErrorStatus_TXT.AppendText("No internet connection" + "   ---   " + DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return; // Exit the method if the connection fails after max retries
                }
                await Task.Delay(maxTimeOutDelay);
            }

            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();
                    var portForward = new ForwardedPortLocal("127.0.0.9", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();

                    // Must name the same loopback address and port as the forward above, or MySQL
                    // would not go through this tunnel.
                    string connStr = $"Server=127.0.0.9;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";

                    using (var conn = new MySqlConnection(connStr))
                    {
                        await Task.Run(() => conn.Open());

                        if (quiry_type == "insert")
                        {
                            // Both name columns and both phone columns are sent as given, so an
                            // empty argument is stored as empty text rather than NULL.
                            string insertQuery1 = "INSERT INTO customers_TB (id, customerName, secondCustomerName, customerPhone, secondcustomerPhone, customerAddress, customerNote, deletedDateTime, customerType) VALUES (@id, @customerName, @secondCustomerName, @customerPhone, @secondcustomerPhone, @customerAddress, @customerNote, @deletedDateTime, @customerType)";
                            using (var cmd1 = new MySqlCommand(insertQuery1, conn))
                            {
                                cmd1.Parameters.AddWithValue("@id", id);
                                cmd1.Parameters.AddWithValue("@customerName", customerName);
                                cmd1.Parameters.AddWithValue("@secondCustomerName", secondCustomerName);
                                cmd1.Parameters.AddWithValue("@customerPhone", customerPhone);
                                cmd1.Parameters.AddWithValue("@secondcustomerPhone", secondcustomerPhone);
                                cmd1.Parameters.AddWithValue("@customerAddress", customerAddress);
                                cmd1.Parameters.AddWithValue("@customerNote", customerNote);
                                cmd1.Parameters.AddWithValue("@deletedDateTime", deletedDateTime);
                                cmd1.Parameters.AddWithValue("@customerType", customerType);

                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";
                            }
                        }
                        else if (quiry_type == "update")
                        {
                            // Every non-key column is overwritten from the arguments, so an
                            // argument passed empty replaces the stored value instead of leaving
                            // it unchanged.
                            string updateQuery = "UPDATE customers_TB SET customerName = @customerName, secondCustomerName = @secondCustomerName, customerPhone = @customerPhone, secondcustomerPhone = @secondcustomerPhone, customerAddress = @customerAddress, customerNote = @customerNote, deletedDateTime = @deletedDateTime, customerType = @customerType WHERE id = @id";
                            using (var cmd1 = new MySqlCommand(updateQuery, conn))
                            {
                                cmd1.Parameters.AddWithValue("@customerName", customerName);
                                cmd1.Parameters.AddWithValue("@secondCustomerName", secondCustomerName);
                                cmd1.Parameters.AddWithValue("@customerPhone", customerPhone);
                                cmd1.Parameters.AddWithValue("@secondcustomerPhone", secondcustomerPhone);
                                cmd1.Parameters.AddWithValue("@customerAddress", customerAddress);
                                cmd1.Parameters.AddWithValue("@customerNote", customerNote);
                                cmd1.Parameters.AddWithValue("@deletedDateTime", deletedDateTime);
                                cmd1.Parameters.AddWithValue("@customerType", customerType);
                                // The key is bound by name like the others. Its position in the
                                // parameter list does not matter.
                                cmd1.Parameters.AddWithValue("@id", id);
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
                    // The message replaces whatever CurentStatus_TXT held. The no-internet case
                    // instead appends to ErrorStatus_TXT, so the two kinds of failure show up in
                    // different boxes.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    System.IO.File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now.ToString() + "\n");
                }
            }
            // Reached after both success and a caught error, so the indicator clears once the SSH
            // client has been disposed.
            pictureBox2.Visible = false;
        }

        /// <summary>
        /// Sends one payVoucher_TB row keyed by payVoucherId, carrying fourteen text values
        /// including the creation, update and deletion stamps with their user ids. It follows the
        /// same sequence as the other methods: settings, retry loop, tunnel, then one statement.
        /// </summary>
        private async Task OnlinePayVoucher(string quiry_type, string payVoucherId, string customerId, string billRelationType, string billRelationId, string payVoucherNote, string payVoucherPrice, string createdpayVoucherDateTime, string createdpayVoucherByUserId, string updatedpayVoucherDateTime, string updatedpayVoucherByUserId, string deletedpayVoucherDateTime, string deletedpayVoucherByUserId, string realCreatedPayVoucherDateTime, string accountantPayVoucherBoxId)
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
            // The no-internet path below returns before any SSH work, so onlineQueryStatus is left
            // as it was.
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
                    System.IO.File.AppendAllText("log.txt", "No internet connection" + "   ---   " + DateTime.Now.ToString() + "\n");
                    ErrorStatus_TXT.AppendText("No internet connection" + "   ---   " + DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return;
                }
                await Task.Delay(maxTimeOutDelay);
            }
            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();
                    var portForward = new ForwardedPortLocal("127.0.0.10", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();

                    // The password and user come straight from the sync text boxes read at the top
                    // of this call.
                    string connStr = $"Server=127.0.0.10;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";

                    using (var conn = new MySqlConnection(connStr))
                    {
                        await Task.Run(() => conn.Open());

                        if (quiry_type == "insert")
                        {
                            // The column list and the VALUES list must stay in the same order,
                            // since they are matched by position. The parameters themselves bind
                            // by name.
                            string insertQuery1 = "INSERT INTO payVoucher_TB (payVoucherId, customerId, billRelationType, billRelationId, payVoucherNote, payVoucherPrice, createdpayVoucherDateTime, createdpayVoucherByUserId, updatedpayVoucherDateTime, updatedpayVoucherByUserId, deletedpayVoucherDateTime, deletedpayVoucherByUserId, realCreatedPayVoucherDateTime, accountantPayVoucherBoxId) VALUES (@payVoucherId, @customerId, @billRelationType, @billRelationId, @payVoucherNote, @payVoucherPrice, @createdpayVoucherDateTime, @createdpayVoucherByUserId, @updatedpayVoucherDateTime, @updatedpayVoucherByUserId, @deletedpayVoucherDateTime, @deletedpayVoucherByUserId, @realCreatedPayVoucherDateTime, @accountantPayVoucherBoxId)";
                            using (var cmd1 = new MySqlCommand(insertQuery1, conn))
                            {
                                cmd1.Parameters.AddWithValue("@payVoucherId", payVoucherId);
                                cmd1.Parameters.AddWithValue("@customerId", customerId);
                                cmd1.Parameters.AddWithValue("@billRelationType", billRelationType);
                                cmd1.Parameters.AddWithValue("@billRelationId", billRelationId);
                                cmd1.Parameters.AddWithValue("@payVoucherNote", payVoucherNote);
                                cmd1.Parameters.AddWithValue("@payVoucherPrice", payVoucherPrice);
                                cmd1.Parameters.AddWithValue("@createdpayVoucherDateTime", createdpayVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@createdpayVoucherByUserId", createdpayVoucherByUserId);
                                cmd1.Parameters.AddWithValue("@updatedpayVoucherDateTime", updatedpayVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@updatedpayVoucherByUserId", updatedpayVoucherByUserId);
                                cmd1.Parameters.AddWithValue("@deletedpayVoucherDateTime", deletedpayVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@deletedpayVoucherByUserId", deletedpayVoucherByUserId);
                                cmd1.Parameters.AddWithValue("@realCreatedPayVoucherDateTime", realCreatedPayVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@accountantPayVoucherBoxId", accountantPayVoucherBoxId);

                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                // Reached only when the insert ran without an exception.
                                onlineQueryStatus = "yes";
                            }
                        }
                        else if (quiry_type == "update")
                        {
                            // The update also rewrites the creation stamps and
                            // realCreatedPayVoucherDateTime. The remote row therefore becomes an
                            // exact copy of the arguments rather than a merge with what was
                            // stored.
                            string updateQuery = "UPDATE payVoucher_TB SET customerId = @customerId, billRelationType = @billRelationType, billRelationId = @billRelationId, payVoucherNote = @payVoucherNote, payVoucherPrice = @payVoucherPrice, createdpayVoucherDateTime = @createdpayVoucherDateTime, createdpayVoucherByUserId = @createdpayVoucherByUserId, updatedpayVoucherDateTime = @updatedpayVoucherDateTime, updatedpayVoucherByUserId = @updatedpayVoucherByUserId, deletedpayVoucherDateTime = @deletedpayVoucherDateTime, deletedpayVoucherByUserId = @deletedpayVoucherByUserId, realCreatedPayVoucherDateTime = @realCreatedPayVoucherDateTime, accountantPayVoucherBoxId = @accountantPayVoucherBoxId WHERE payVoucherId = @payVoucherId";
                            using (var cmd1 = new MySqlCommand(updateQuery, conn))
                            {
                                cmd1.Parameters.AddWithValue("@customerId", customerId);
                                cmd1.Parameters.AddWithValue("@billRelationType", billRelationType);
                                cmd1.Parameters.AddWithValue("@billRelationId", billRelationId);
                                cmd1.Parameters.AddWithValue("@payVoucherNote", payVoucherNote);
                                cmd1.Parameters.AddWithValue("@payVoucherPrice", payVoucherPrice);
                                cmd1.Parameters.AddWithValue("@createdpayVoucherDateTime", createdpayVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@createdpayVoucherByUserId", createdpayVoucherByUserId);
                                cmd1.Parameters.AddWithValue("@updatedpayVoucherDateTime", updatedpayVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@updatedpayVoucherByUserId", updatedpayVoucherByUserId);
                                cmd1.Parameters.AddWithValue("@deletedpayVoucherDateTime", deletedpayVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@deletedpayVoucherByUserId", deletedpayVoucherByUserId);
                                cmd1.Parameters.AddWithValue("@realCreatedPayVoucherDateTime", realCreatedPayVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@accountantPayVoucherBoxId", accountantPayVoucherBoxId);
                                cmd1.Parameters.AddWithValue("@payVoucherId", payVoucherId);

                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                // As with insert, an update matching no payVoucherId still sets
                                // the status, because the affected-row count is not checked.
                                onlineQueryStatus = "yes";
                            }
                        }
                        conn.Close();
                    }

                    portForward.Stop();
                    // Skipped when anything above throws. Disposal by the enclosing using still
                    // runs.
                    client.Disconnect();
                }
                catch (Exception ex)
                {
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    // Only the exception message is logged, with a timestamp from the local clock.
                    System.IO.File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now.ToString() + "\n");
                }
            }
            pictureBox2.Visible = false;
        }

        /// <summary>
        /// Sends one places_TB row keyed by placeId, with four columns. Neither branch issues
        /// DELETE: deletedDateTime and deletedByUserId are ordinary values written by insert or
        /// update.
        /// </summary>
        private async Task OnlinePlaces(string quiry_type, string placeId, string placeName, string deletedDateTime, string deletedByUserId)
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
            // Retry loop identical to the one in the other methods, and it shares the
            // maxTimeOutDelay field with them.
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break; // Exit the loop if the connection is successful
                }

                attempt++;
                if (attempt >= maxRetries)
                {
                    System.IO.File.AppendAllText("log.txt", "No internet connection" + "   ---   " + DateTime.Now.ToString() + "\n");
                    ErrorStatus_TXT.AppendText("No internet connection" + "   ---   " + DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return;
                }
                await Task.Delay(maxTimeOutDelay);
            }

            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();
                    var portForward = new ForwardedPortLocal("127.0.0.11", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();

                    string connStr = $"Server=127.0.0.11;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";

                    using (var conn = new MySqlConnection(connStr))
                    {
                        await Task.Run(() => conn.Open());

                        if (quiry_type == "insert")
                        {
                            // All four values are bound as strings, including the deletion fields,
                            // which callers may pass empty.
                            string insertQuery1 = "INSERT INTO places_TB (placeId, placeName, deletedDateTime, deletedByUserId) VALUES (@placeId, @placeName, @deletedDateTime, @deletedByUserId)";
                            using (var cmd1 = new MySqlCommand(insertQuery1, conn))
                            {
                                cmd1.Parameters.AddWithValue("@placeId", placeId);
                                cmd1.Parameters.AddWithValue("@placeName", placeName);
                                cmd1.Parameters.AddWithValue("@deletedDateTime", deletedDateTime);
                                cmd1.Parameters.AddWithValue("@deletedByUserId", deletedByUserId);

                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";
                            }
                        }
                        else if (quiry_type == "update")
                        {
                            // placeName and both deletion fields are replaced together, so an
                            // update sent only to rename a place also overwrites the deletion
                            // fields.
                            string updateQuery = "UPDATE places_TB SET placeName = @placeName, deletedDateTime = @deletedDateTime, deletedByUserId = @deletedByUserId WHERE placeId = @placeId";
                            using (var cmd1 = new MySqlCommand(updateQuery, conn))
                            {
                                cmd1.Parameters.AddWithValue("@placeName", placeName);
                                cmd1.Parameters.AddWithValue("@deletedDateTime", deletedDateTime);
                                cmd1.Parameters.AddWithValue("@deletedByUserId", deletedByUserId);
                                cmd1.Parameters.AddWithValue("@placeId", placeId);
                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                // Marks success for the caller through the shared field, which the
                                // other methods in this file also write.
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
                    System.IO.File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now.ToString() + "\n");
                }
            }
            // Hides the indicator shared by all these methods. If another one is still running,
            // its indicator disappears too.
            pictureBox2.Visible = false;
        }

        /// <summary>
        /// Sends one productsPacking_TB row keyed by id, holding groupId, productId, quantity and
        /// deletedDateTime. quantity is passed as text like everything else, so the server converts
        /// it to the column's type.
        /// </summary>
        private async Task OnlineProductsPacking(string quiry_type, string id, string groupId, string productId, string quantity, string deletedDateTime)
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
            // At most five connectivity checks before the method gives up and returns without
            // touching the database.
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break; // Exit the loop if the connection is successful
                }

                attempt++;
                if (attempt >= maxRetries)
                {
                    System.IO.File.AppendAllText("log.txt", "No internet connection" + "   ---   " + DateTime.Now.ToString() + "\n");
                    ErrorStatus_TXT.AppendText("No internet connection" + "   ---   " + DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return;
                }
                await Task.Delay(maxTimeOutDelay);
            }
            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    client.HostKeyReceived += CheckSshHostKey;
                    client.Connect();
                    var portForward = new ForwardedPortLocal("127.0.0.12", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();

                    // Must match the forward above. The 120-second connect timeout bounds how long
                    // Open can wait on a slow tunnel.
                    string connStr = $"Server=127.0.0.12;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";

                    using (var conn = new MySqlConnection(connStr))
                    {
                        await Task.Run(() => conn.Open());

                        if (quiry_type == "insert")
                        {
                            // The key id is supplied by the caller, not generated by the server.
                            string insertQuery1 = "INSERT INTO productsPacking_TB (id, groupId, productId, quantity, deletedDateTime) VALUES (@id, @groupId, @productId, @quantity, @deletedDateTime)";
                            using (var cmd1 = new MySqlCommand(insertQuery1, conn))
                            {
                                cmd1.Parameters.AddWithValue("@id", id);
                                cmd1.Parameters.AddWithValue("@groupId", groupId);
                                cmd1.Parameters.AddWithValue("@productId", productId);
                                cmd1.Parameters.AddWithValue("@quantity", quantity);
                                cmd1.Parameters.AddWithValue("@deletedDateTime", deletedDateTime);

                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";
                            }
                        }
                        else if (quiry_type == "update")
                        {
                            // groupId and productId are part of the SET list, so an update can
                            // move a row to another group or product while keeping its id.
                            string updateQuery = "UPDATE productsPacking_TB SET groupId = @groupId, productId = @productId, quantity = @quantity, deletedDateTime = @deletedDateTime WHERE id = @id";
                            using (var cmd1 = new MySqlCommand(updateQuery, conn))
                            {
                                cmd1.Parameters.AddWithValue("@groupId", groupId);
                                cmd1.Parameters.AddWithValue("@productId", productId);
                                cmd1.Parameters.AddWithValue("@quantity", quantity);
                                cmd1.Parameters.AddWithValue("@deletedDateTime", deletedDateTime);
                                cmd1.Parameters.AddWithValue("@id", id);
                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";
                            }
                        }
                        conn.Close();
                    }

                    portForward.Stop();
                    // Closes the tunnel before the using disposes the client.
                    client.Disconnect();
                }
                catch (Exception ex)
                {
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    System.IO.File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now.ToString() + "\n");
                }
            }
            // Final step on the normal and caught-error paths. The early return hides the
            // indicator itself.
            pictureBox2.Visible = false;
        }

    }
}
