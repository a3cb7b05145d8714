/*
 * Pushes one row of raw-material, product-to-raw-material detail or receipt-voucher data to a
 * remote MySQL database through an SSH tunnel, as an insert or an update chosen by the first
 * argument. The three methods follow the same path. Each copies connection settings from the sync
 * text boxes into shared form fields, shows pictureBox2 and polls IsInternetAvailable. It then
 * opens an SSH client, forwards a loopback port to the database, runs one parameterized command
 * and stops the tunnel. The only success signal is the shared onlineQueryStatus field being set to
 * "yes". Failures are written to log.txt and a status box rather than thrown.
 */
using MySqlConnector;
using Renci.SshNet;
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MibeRio
{
    public partial class Form1 : Form
    {

        //async TASK operations ---------------------------------------- START

        //async TASK productsRawMaterials_TB ---------------------------------------- START

        private async Task OnlineProductsRawMaterials(string quiry_type, string id, string rawName, string rawCartonPrice, string rawSinglePrice, string rawFactoryPrice, string rawPriceType, string deletedDateTime, string deletedByUserId)
        {
            // Every connection setting is reread from the sync text boxes on each call and stored
            // in form fields shared with the other two methods, so a change made in the boxes
            // applies to the next sync.
            sshHost = syncSshHost_TXT.Text;
            sshUsername = syncSshUsername_TXT.Text;
            sshPassword = syncSshPassword_TXT.Text;
            // An empty port box leaves sshPort at whatever it last held, from an earlier call or
            // its initializer. Non-numeric text makes Convert.ToInt32 throw a FormatException, and
            // because this runs before the try block, that exception faults the returned task
            // instead of being logged.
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

            // pictureBox2 acts as a busy indicator; both the early return below and the normal end
            // of the method hide it again.
            pictureBox2.Visible = true;

            int maxRetries = 5; // Maximum number of retries
            int attempt = 0;    // Current attempt count

            // With maxRetries at 5, the check runs at most five times with a maxTimeOutDelay wait
            // between checks. If all five fail, attempt reaches 5 after the fifth check and the
            // method logs and returns, having waited four times. A success on any check leaves the
            // loop at once with no wait.
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break; // Exit the loop if the internet is available
                }

                attempt++;
                // The give-up test sits before the delay, so the last failed check returns
                // immediately instead of sleeping one more interval first.
                if (attempt >= maxRetries)
                {
                    File.AppendAllText("log.txt", "No internet connection   ---   " + DateTime.Now.ToString() + "\n");
                    // The no-internet case appends to ErrorStatus_TXT, keeping earlier entries,
                    // while connection errors further down replace the text of CurentStatus_TXT.
                    ErrorStatus_TXT.AppendText("No internet connection   ---   " + DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return;
                }

                // Task.Delay yields the UI thread during the wait, so the form stays responsive
                // while the check is retried.
                await Task.Delay(maxTimeOutDelay); // Wait before the next attempt
            }


            // The using block disposes the SSH client on every path out of it, which still runs
            // when an exception skips the Stop and Disconnect calls at the end of the try.
            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    // The handler is attached before Connect because SSH.NET raises
                    // HostKeyReceived during the handshake. A handler that sets CanTrust to false
                    // makes Connect throw into the catch below.
                    client.HostKeyReceived += CheckSshHostKey;
                    // Connect to the SSH server
                    client.Connect();

                    // Set up port forwarding
                    var portForward = new ForwardedPortLocal("127.0.0.13", (uint)localPort, remoteHost, (uint)remotePort);
                    // The tunnel listens on a loopback address at localPort and relays each
                    // connection through the SSH session to remoteHost:remotePort as resolved by
                    // the SSH server. Each method binds a different 127.0.0.x address, so two of
                    // them running at once can share one localPort without the second bind
                    // failing.
                    client.AddForwardedPort(portForward);
                    // Start has to follow AddForwardedPort, since a forwarded port must belong to
                    // a connected client before it can begin listening.
                    portForward.Start();

                    // Database connection string
                    string connStr = $"Server=127.0.0.13;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";

                    // The connection string targets the same loopback address and port the tunnel
                    // listens on. Connect Timeout is in seconds, so opening through the tunnel may
                    // take up to two minutes before it throws into the catch.
                    using (var conn = new MySqlConnection(connStr))
                    {
                        // Open and ExecuteNonQuery are blocking calls moved to the thread pool
                        // with Task.Run so the UI thread is not blocked. The awaits resume on the
                        // UI thread, which keeps the later control updates on the thread that owns
                        // them.
                        await Task.Run(() => conn.Open());

                        // quiry_type is compared case-sensitively. Any other value, such as
                        // "Insert" or "delete", opens and closes the connection without running a
                        // command and leaves onlineQueryStatus untouched.
                        if (quiry_type == "insert")
                        {
                            // Insert Query
                            string insertQuery1 = "INSERT INTO productsRawMaterials_TB (id, rawName, rawCartonPrice, rawSinglePrice, rawFactoryPrice, rawPriceType, deletedDateTime, deletedByUserId) " +
                                                 "VALUES (@id, @rawName, @rawCartonPrice, @rawSinglePrice, @rawFactoryPrice, @rawPriceType, @deletedDateTime, @deletedByUserId)";
                            // Every value, ids and prices included, is bound as a string, so
                            // conversion to the column types happens in MySQL. A row the table
                            // rejects, for example one with a duplicate key, throws into the catch
                            // before the status flag is set.
                            using (var cmd1 = new MySqlCommand(insertQuery1, conn))
                            {
                                // Add parameters to the command
                                cmd1.Parameters.AddWithValue("@id", id);
                                cmd1.Parameters.AddWithValue("@rawName", rawName);
                                cmd1.Parameters.AddWithValue("@rawCartonPrice", rawCartonPrice);
                                cmd1.Parameters.AddWithValue("@rawSinglePrice", rawSinglePrice);
                                cmd1.Parameters.AddWithValue("@rawFactoryPrice", rawFactoryPrice);
                                cmd1.Parameters.AddWithValue("@rawPriceType", rawPriceType);
                                cmd1.Parameters.AddWithValue("@deletedDateTime", deletedDateTime);
                                cmd1.Parameters.AddWithValue("@deletedByUserId", deletedByUserId);
                                // Execute the insert query
                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                // These methods only ever set the flag to "yes" and never clear
                                // it, so a caller that wants to detect a failed sync must reset it
                                // before the call.
                                onlineQueryStatus = "yes";
                            }
                        }
                        else if (quiry_type == "update")
                        {
                            // Update Query
                            string updateQuery = "UPDATE productsRawMaterials_TB SET rawName = @rawName, rawCartonPrice = @rawCartonPrice, rawSinglePrice = @rawSinglePrice, rawFactoryPrice = @rawFactoryPrice, rawPriceType = @rawPriceType, deletedDateTime = @deletedDateTime, deletedByUserId = @deletedByUserId WHERE id = @id";
                            // The WHERE clause matches on id alone and the affected-row count is
                            // ignored, so an update that matches no row still sets the flag to
                            // "yes".
                            using (var cmd1 = new MySqlCommand(updateQuery, conn))
                            {
                                // Add parameters to the command
                                cmd1.Parameters.AddWithValue("@rawName", rawName);
                                cmd1.Parameters.AddWithValue("@rawCartonPrice", rawCartonPrice);
                                cmd1.Parameters.AddWithValue("@rawSinglePrice", rawSinglePrice);
                                cmd1.Parameters.AddWithValue("@rawFactoryPrice", rawFactoryPrice);
                                cmd1.Parameters.AddWithValue("@rawPriceType", rawPriceType);
                                cmd1.Parameters.AddWithValue("@deletedDateTime", deletedDateTime);
                                cmd1.Parameters.AddWithValue("@deletedByUserId", deletedByUserId);
                                // Parameters are matched by name, so binding @id last, after the
                                // SET values, does not change the statement.
                                cmd1.Parameters.AddWithValue("@id", id);
                                // Execute the update query
                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";
                            }
                        }
                        // Closing here, before portForward.Stop, ends the database session while
                        // the tunnel can still carry it.
                        conn.Close();
                    }

                    // Cleanup
                    portForward.Stop();
                    // On success the tunnel stops before the client disconnects; when an exception
                    // reaches the catch, both steps are skipped and only disposal of the client
                    // remains.
                    client.Disconnect();
                }
                catch (Exception ex)
                {
                    // The exception is swallowed here, so the caller's await completes normally,
                    // and the missing "yes" flag is the only sign of failure.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    // log.txt is a relative path, resolved against the process's current directory
                    // and created on the first append.
                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now.ToString() + "\n");
                }
            }

            // The busy indicator is hidden after both success and a caught failure.
            pictureBox2.Visible = false;
        }

        //async TASK productsRawMaterials_TB ---------------------------------------- END


        //async TASK productsRawMaterialsDetails_TB ---------------------------------------- START

        private async Task OnlineProductsRawMaterialsDetails(string quiry_type, string id, string productId, string rawMaterialId, string rawMaterialCount, string deletedDateTime)
        {
            // This repeats the settings read of OnlineProductsRawMaterials, so both tables use the
            // same tunnel and database settings.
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

            // pictureBox2 is shared with the other two methods, so if two syncs overlap, the first
            // to finish hides it while the other is still running.
            pictureBox2.Visible = true;

            int maxRetries = 5; // Maximum number of retries
            int attempt = 0;    // Current attempt count

            // The same five-check pattern applies: at most five IsInternetAvailable checks with
            // four waits between them before giving up.
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break; // Exit the loop if the internet is available
                }

                attempt++;
                if (attempt >= maxRetries)
                {
                    File.AppendAllText("log.txt", "No internet connection   ---   " + DateTime.Now.ToString() + "\n");
                    ErrorStatus_TXT.AppendText("No internet connection   ---   " + DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return;
                }

                await Task.Delay(maxTimeOutDelay); // Wait before the next attempt
            }


            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    // The same CheckSshHostKey handler is attached here, so every table goes
                    // through one host-key check.
                    client.HostKeyReceived += CheckSshHostKey;
                    // Connect to the SSH server
                    client.Connect();

                    // Set up port forwarding
                    var portForward = new ForwardedPortLocal("127.0.0.14", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();

                    // Database connection string
                    string connStr = $"Server=127.0.0.14;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";

                    using (var conn = new MySqlConnection(connStr))
                    {
                        // If Open fails or times out, the exception passes to the catch, and the
                        // detail row is neither inserted nor updated.
                        await Task.Run(() => conn.Open());

                        // The insert sends all five columns, id included, so ids are chosen by the
                        // caller and not generated by the server.
                        if (quiry_type == "insert")
                        {
                            // Insert Query
                            string insertQuery1 = "INSERT INTO productsRawMaterialsDetails_TB (id, productId, rawMaterialId, rawMaterialCount, deletedDateTime) " +
                                                 "VALUES (@id, @productId, @rawMaterialId, @rawMaterialCount, @deletedDateTime)";
                            // rawMaterialCount is bound as a string like the other values, so a
                            // count such as "2.5" is passed as text and converted by MySQL.
                            using (var cmd1 = new MySqlCommand(insertQuery1, conn))
                            {
                                // Add parameters to the command
                                cmd1.Parameters.AddWithValue("@id", id);
                                cmd1.Parameters.AddWithValue("@productId", productId);
                                cmd1.Parameters.AddWithValue("@rawMaterialId", rawMaterialId);
                                cmd1.Parameters.AddWithValue("@rawMaterialCount", rawMaterialCount);
                                cmd1.Parameters.AddWithValue("@deletedDateTime", deletedDateTime);
                                // Execute the insert query
                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                // The flag is set only after ExecuteNonQuery returns without
                                // throwing.
                                onlineQueryStatus = "yes";
                            }
                        }
                        else if (quiry_type == "update")
                        {
                            // Update Query
                            string updateQuery = "UPDATE productsRawMaterialsDetails_TB SET productId = @productId, rawMaterialId = @rawMaterialId, rawMaterialCount = @rawMaterialCount, deletedDateTime = @deletedDateTime WHERE id = @id";
                            // The update rewrites every column except id, so the caller must pass
                            // the full current row and not only the changed fields, or the others
                            // are overwritten.
                            using (var cmd1 = new MySqlCommand(updateQuery, conn))
                            {
                                // Add parameters to the command
                                cmd1.Parameters.AddWithValue("@productId", productId);
                                cmd1.Parameters.AddWithValue("@rawMaterialId", rawMaterialId);
                                cmd1.Parameters.AddWithValue("@rawMaterialCount", rawMaterialCount);
                                cmd1.Parameters.AddWithValue("@deletedDateTime", deletedDateTime);
                                cmd1.Parameters.AddWithValue("@id", id);
                                // Execute the update query
                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                // A zero-row update also reaches this line, because the row count
                                // is not checked.
                                onlineQueryStatus = "yes";
                            }
                        }
                        // The connection closes before the tunnel it depends on is stopped.
                        conn.Close();
                    }

                    // Cleanup
                    portForward.Stop();
                    // These cleanup calls run only when no exception occurred; otherwise disposal
                    // of the client is left to the using block.
                    client.Disconnect();
                }
                catch (Exception ex)
                {
                    // The error message goes to the status box and log.txt, and the method returns
                    // normally.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now.ToString() + "\n");
                }
            }

            // The busy indicator is hidden at the end of both the success and the caught-error
            // paths.
            pictureBox2.Visible = false;
        }

        //async TASK productsRawMaterialsDetails_TB ---------------------------------------- END


        //async TASK receiptVoucher_TB ---------------------------------------- START

        private async Task OnlineReceiptVoucher(string quiry_type, string receiptVoucherId, string customerId, string billRelationType, string billRelationId, string receiptVoucherNote, string receiptVoucherPrice, string createdReceiptVoucherDateTime, string createdReceiptVoucherByUserId, string updatedReceiptVoucherDateTime, string updatedReceiptVoucherByUserId, string deletedReceiptVoucherDateTime, string deletedReceiptVoucherByUserId, string realCreatedReceiptVoucherDateTime, string accountantReceiptVoucherBoxId)
        {
            // Receipt vouchers use the same shared settings fields, refreshed from the sync boxes
            // on this call.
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

            // The busy indicator stays visible for the whole retry loop and tunnel session.
            pictureBox2.Visible = true;

            int maxRetries = 5; // Maximum number of retries
            int attempt = 0;    // Current attempt count

            // Five checks at most, four maxTimeOutDelay waits between them, then the method logs
            // and returns without touching the database.
            while (attempt < maxRetries)
            {
                if (IsInternetAvailable())
                {
                    break; // Exit the loop if the internet is available
                }

                attempt++;
                if (attempt >= maxRetries)
                {
                    File.AppendAllText("log.txt", "No internet connection   ---   " + DateTime.Now.ToString() + "\n");
                    ErrorStatus_TXT.AppendText("No internet connection   ---   " + DateTime.Now.ToString() + Environment.NewLine);
                    pictureBox2.Visible = false;
                    return;
                }

                await Task.Delay(maxTimeOutDelay); // Wait before the next attempt
            }


            // The SshClient constructor runs outside the try, so an exception it raises is not
            // logged here.
            using (var client = new SshClient(sshHost, sshPort, sshUsername, sshPassword))
            {
                try
                {
                    client.HostKeyReceived += CheckSshHostKey;
                    // Connect to the SSH server
                    client.Connect();

                    // Set up port forwarding
                    var portForward = new ForwardedPortLocal("127.0.0.15", (uint)localPort, remoteHost, (uint)remotePort);
                    client.AddForwardedPort(portForward);
                    portForward.Start();

                    // Database connection string
                    string connStr = $"Server=127.0.0.15;Port={localPort};Database={dbName};User Id={dbUser};Password={dbPassword};SslMode=None ;Connect Timeout=120";

                    using (var conn = new MySqlConnection(connStr))
                    {
                        // Through the tunnel, Open may wait up to the 120-second Connect Timeout
                        // before failing into the catch.
                        await Task.Run(() => conn.Open());

                        // The insert sends all fourteen columns, with receiptVoucherId supplied by
                        // the caller as the key.
                        if (quiry_type == "insert")
                        {
                            // Insert Query
                            string insertQuery1 = "INSERT INTO receiptVoucher_TB (receiptVoucherId, customerId, billRelationType, billRelationId, receiptVoucherNote, receiptVoucherPrice, createdReceiptVoucherDateTime, createdReceiptVoucherByUserId, updatedReceiptVoucherDateTime, updatedReceiptVoucherByUserId, deletedReceiptVoucherDateTime, deletedReceiptVoucherByUserId, realCreatedReceiptVoucherDateTime, accountantReceiptVoucherBoxId) " +
                                                 "VALUES (@receiptVoucherId, @customerId, @billRelationType, @billRelationId, @receiptVoucherNote, @receiptVoucherPrice, @createdReceiptVoucherDateTime, @createdReceiptVoucherByUserId, @updatedReceiptVoucherDateTime, @updatedReceiptVoucherByUserId, @deletedReceiptVoucherDateTime, @deletedReceiptVoucherByUserId, @realCreatedReceiptVoucherDateTime, @accountantReceiptVoucherBoxId)";
                            using (var cmd1 = new MySqlCommand(insertQuery1, conn))
                            {
                                // Add parameters to the command
                                cmd1.Parameters.AddWithValue("@receiptVoucherId", receiptVoucherId);
                                cmd1.Parameters.AddWithValue("@customerId", customerId);
                                cmd1.Parameters.AddWithValue("@billRelationType", billRelationType);
                                cmd1.Parameters.AddWithValue("@billRelationId", billRelationId);
                                cmd1.Parameters.AddWithValue("@receiptVoucherNote", receiptVoucherNote);
                                // The price is bound as a string, so a value such as "12.50"
                                // reaches MySQL as text and is converted to the column's type
                                // there.
                                cmd1.Parameters.AddWithValue("@receiptVoucherPrice", receiptVoucherPrice);
                                cmd1.Parameters.AddWithValue("@createdReceiptVoucherDateTime", createdReceiptVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@createdReceiptVoucherByUserId", createdReceiptVoucherByUserId);
                                cmd1.Parameters.AddWithValue("@updatedReceiptVoucherDateTime", updatedReceiptVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@updatedReceiptVoucherByUserId", updatedReceiptVoucherByUserId);
                                cmd1.Parameters.AddWithValue("@deletedReceiptVoucherDateTime", deletedReceiptVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@deletedReceiptVoucherByUserId", deletedReceiptVoucherByUserId);
                                cmd1.Parameters.AddWithValue("@realCreatedReceiptVoucherDateTime", realCreatedReceiptVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@accountantReceiptVoucherBoxId", accountantReceiptVoucherBoxId);
                                // Execute the insert query
                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                // A "yes" here means only that the insert ran without an
                                // exception.
                                onlineQueryStatus = "yes";
                            }
                        }
                        else if (quiry_type == "update")
                        {
                            // Update Query
                            string updateQuery = "UPDATE receiptVoucher_TB SET customerId = @customerId, billRelationType = @billRelationType, billRelationId = @billRelationId, receiptVoucherNote = @receiptVoucherNote, receiptVoucherPrice = @receiptVoucherPrice, createdReceiptVoucherDateTime = @createdReceiptVoucherDateTime, createdReceiptVoucherByUserId = @createdReceiptVoucherByUserId, updatedReceiptVoucherDateTime = @updatedReceiptVoucherDateTime, updatedReceiptVoucherByUserId = @updatedReceiptVoucherByUserId, deletedReceiptVoucherDateTime = @deletedReceiptVoucherDateTime, deletedReceiptVoucherByUserId = @deletedReceiptVoucherByUserId, realCreatedReceiptVoucherDateTime = @realCreatedReceiptVoucherDateTime, accountantReceiptVoucherBoxId = @accountantReceiptVoucherBoxId WHERE receiptVoucherId = @receiptVoucherId";
                            // The update overwrites all thirteen non-key columns, including the
                            // created and real-created date and user fields, so the caller must
                            // pass the full stored values to keep them unchanged.
                            using (var cmd1 = new MySqlCommand(updateQuery, conn))
                            {
                                // Add parameters to the command
                                cmd1.Parameters.AddWithValue("@customerId", customerId);
                                cmd1.Parameters.AddWithValue("@billRelationType", billRelationType);
                                cmd1.Parameters.AddWithValue("@billRelationId", billRelationId);
                                cmd1.Parameters.AddWithValue("@receiptVoucherNote", receiptVoucherNote);
                                cmd1.Parameters.AddWithValue("@receiptVoucherPrice", receiptVoucherPrice);
                                cmd1.Parameters.AddWithValue("@createdReceiptVoucherDateTime", createdReceiptVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@createdReceiptVoucherByUserId", createdReceiptVoucherByUserId);
                                cmd1.Parameters.AddWithValue("@updatedReceiptVoucherDateTime", updatedReceiptVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@updatedReceiptVoucherByUserId", updatedReceiptVoucherByUserId);
                                cmd1.Parameters.AddWithValue("@deletedReceiptVoucherDateTime", deletedReceiptVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@deletedReceiptVoucherByUserId", deletedReceiptVoucherByUserId);
                                cmd1.Parameters.AddWithValue("@realCreatedReceiptVoucherDateTime", realCreatedReceiptVoucherDateTime);
                                cmd1.Parameters.AddWithValue("@accountantReceiptVoucherBoxId", accountantReceiptVoucherBoxId);
                                // The key is bound last; named matching links it to the WHERE
                                // clause regardless of order.
                                cmd1.Parameters.AddWithValue("@receiptVoucherId", receiptVoucherId);
                                // Execute the update query
                                await Task.Run(() => cmd1.ExecuteNonQuery());
                                onlineQueryStatus = "yes";
                            }
                        }
                        // The database session ends while the forwarded port is still running.
                        conn.Close();
                    }

                    // Cleanup
                    portForward.Stop();
                    // On the success path this closes the SSH session; after an exception,
                    // disposal of the client closes it instead.
                    client.Disconnect();
                }
                catch (Exception ex)
                {
                    // This replaces any earlier text in CurentStatus_TXT, so only the latest
                    // connection error stays visible there.
                    CurentStatus_TXT.Text = "Online server connection error: " + ex.Message;
                    File.AppendAllText("log.txt", "Online server connection error: " + ex.Message + "   ---   " + DateTime.Now.ToString() + "\n");
                }
            }

            // The busy indicator is hidden here after both success and a caught failure.
            pictureBox2.Visible = false;
        }

        //async TASK receiptVoucher_TB ---------------------------------------- END

        //async TASK operations ---------------------------------------- END



    }
}
